using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Play screen view: wires button clicks to sounds and raises ViewEvent through myClick, and counts
/// the metres driven while start is true; the presenter added in Awake does the data work.
/// </summary>
public class GameView : MonoBehaviour
{
	/// <summary>
	/// Coins earned for each metre driven.
	/// </summary>
	public const float COINS_PER_METRE = 0.1f;

	public Text txt_Life;
	public Text txt_MaxDistance;
	public Text txt_Coins;
	public Text txt_CurrentDistance;
	public Text txt_Sound;

	public GameObject img_FreeLife;
	public GameObject img_Over;
	public GameObject img_Pause;

	public Button btn_Start;
	public Button btn_Restart;
	public Button btn_ToMenu;
	public Button btn_Sound;
	public Button btn_Pause;
	public Button btn_Resume;
	public Button btn_FreeLife;
	public Button btn_NoThanks;

	public bool start;
	private int distance;
	private Vector3 spawnPoint;

	public event MenuView.ViewDelegate myClick;

	void Awake()
	{
		// A run paused in the last Play scene starts unpaused.
		Time.timeScale = 1f;
		btn_Start.onClick.AddListener (OnBtnStartClick);
		btn_Restart.onClick.AddListener (delegate { OnClick (ViewEvent.GameRestart); });
		btn_ToMenu.onClick.AddListener (delegate { OnClick (ViewEvent.ToMenu); });
		btn_Sound.onClick.AddListener (delegate { OnClick (ViewEvent.SetSound); });
		btn_Pause.onClick.AddListener (OnBtnPauseClick);
		btn_Resume.onClick.AddListener (OnBtnResumeClick);
		btn_FreeLife.onClick.AddListener (OnBtnFreeLifeClick);
		btn_NoThanks.onClick.AddListener (OnBtnNoThanksClick);

		gameObject.AddComponent<GameViewPresenter> ();
	}

	void Start()
	{
		spawnPoint = GameObject.Find ("SpawnPoint").transform.position;
	}

	void Update()
	{
		if (start) {
			distance = (int)Vector3.Distance (spawnPoint, StartGame.instance.viewDic [CarViewPresenter.Vname].transform.position);
			txt_CurrentDistance.text = distance.ToString ();
		}
	}

	void OnClick(ViewEvent v)
	{
		SoundManager.Instance.PlayAudio("btn_Click");
		if (myClick != null) {
			myClick (v, null);
		}
	}

	void OnBtnStartClick()
	{
		btn_Start.gameObject.SetActive (false);
		OnClick (ViewEvent.GameStart);
	}

	void OnBtnPauseClick()
	{
		Time.timeScale = 0f;
		img_Pause.SetActive (true);
		OnClick (ViewEvent.ShowPause);
	}

	void OnBtnResumeClick()
	{
		SoundManager.Instance.PlayAudio("btn_Click");
		img_Pause.SetActive (false);
		Time.timeScale = 1f;
	}

	void OnBtnFreeLifeClick()
	{
		OnClick (ViewEvent.FreeLife);
		img_FreeLife.SetActive (false);
		if (myClick != null) {
			myClick (ViewEvent.GameStart, null);
		}
	}

	void OnBtnNoThanksClick()
	{
		SoundManager.Instance.PlayAudio("btn_Click");
		ShowOver ();
	}

	public void ShowWindow()
	{
		img_FreeLife.SetActive (true);
	}

	public void ShowOver()
	{
		img_FreeLife.SetActive (false);
		img_Over.SetActive (true);
		GameOverArgs args = new GameOverArgs ();
		args.distances = distance;
		args.coins = (int)(distance * COINS_PER_METRE);
		if (myClick != null) {
			myClick (ViewEvent.GameOver, args);
		}
	}
}
