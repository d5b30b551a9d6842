/*
 * Holds the menu screen's widgets and turns button clicks into ViewEvent notifications on myClick,
 * which MenuViewPresenter, added in Awake, handles. Most handlers play a click sound, raise their
 * event, then change what is visible, and currentUI tracks which panel the back button acts on.
 * When browsing cars, a handler first snapshots the current stats, then raises the event so the
 * presenter overwrites them, then animates the stat bars from the old values to the new ones with
 * coroutines.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MenuView: MonoBehaviour
{
	public Text txt_CarName;
	public Text txt_CarPrice;
	public Text txt_CarMaxSpeed;
	public Text txt_CarMaxFuel;
	public Text txt_CarLife;
	public Text txt_PlayerCoins;
	public Text txt_CurrentLife;

	public Image img_MaxSpeed;
	public Image img_MaxFuel;
	public Image img_CarLife;
	public Image img_CarLevel;
	public Image img_Locked;

	public GameObject img_ToPlay;
	public GameObject img_BG;
	public GameObject img_HintWindow;
	public GameObject img_Load;
	public GameObject Text;

	public Button btn_MoreGame;
	public Button btn_Back;
	public Button btn_NextCar;
	public Button btn_LastCar;
	public Button btn_BuyCar;
	public Button btn_Play;
	public Button btn_ToMenu;
	public Button btn_BGM;
	public Button btn_Racing;
	public Button btn_Cancel;
	public Button btn_FreeCoins;
	public Button btn_ADS;
	public Button btn_FREE;
	public Button btn_Exit;

	public Transform carContainer;
	/// <summary>
	/// Car models already instantiated for the showroom, keyed by car id, so returning to a car
	/// reuses its object.
	/// </summary>
	public Dictionary<int, GameObject> carObject = new Dictionary<int, GameObject>();
	[HideInInspector]
	public	GameObject currentCar;
	/// <summary>
	/// Stats of the shown car, written by MenuViewPresenter and read back as animation endpoints
	/// when switching cars.
	/// </summary>
	[HideInInspector]
	public	float currentCarMaxSpeed;
	[HideInInspector]
	public	float currentCarMaxFuel;
	[HideInInspector]
	public	float currentCarLife;

	public Sprite[] carLevelSprite;
	/// <summary>
	/// Index 0 is used when the saved mute flag is true, index 1 otherwise.
	/// </summary>
	public Sprite[] muteUI;

	[HideInInspector]
	public GameObject	currentUI;

	public MoreGame img_Exit;

	public event ViewDelegate myClick;

	public	delegate void ViewDelegate (ViewEvent v, object o = null);

	void Awake()
	{
		currentUI = img_BG;

		btn_MoreGame.onClick.AddListener(OnBtnMoreClick);
		btn_Back.onClick.AddListener(OnBtnBackClick);
		btn_NextCar.onClick.AddListener(OnBtnNextClick);
		btn_LastCar.onClick.AddListener(OnBtnLastClick);
		btn_Play.onClick.AddListener(OnBtnPlayClick);
		btn_ToMenu.onClick.AddListener(OnBtnToMenuClick);
		btn_BGM.onClick.AddListener(OnBtnBGMClick);
		btn_Racing.onClick.AddListener(OnBtnRacingClick);
		btn_Cancel.onClick.AddListener(OnBtnCancelClick);
		btn_FreeCoins.onClick.AddListener(OnBtnFreeCoins);
		btn_BuyCar.onClick.AddListener(OnBtnBuyCarClick);
		btn_ADS.onClick.AddListener(OnBtnADSClick);
		btn_FREE.onClick.AddListener (OnBtnFreeCoins);
		btn_Exit.onClick.AddListener (OnBtnExitClick);

		// Adding the presenter here runs its Awake, which subscribes to myClick, so every later
		// click reaches it.
		gameObject.AddComponent<MenuViewPresenter> ();
	}

	void Start()
	{
		btn_BGM.GetComponent<Image>().sprite = PreviewLabs.PlayerPrefs.GetBool(Set.STR_MUTE) ? muteUI[0] : muteUI[1];
	
	}

	void OnBtnExitClick()
	{
		SoundManager.Instance.PlayAudio("btn_Click");
		if (myClick != null) {
			myClick (ViewEvent.ExitGame, null);
		}
		img_Exit.ShowExit ();
	}

	void OnBtnMoreClick()
	{
		SoundManager.Instance.PlayAudio("btn_Click");
		img_Exit.ShowMore ();
	}

	void OnBtnADSClick(){
		SoundManager.Instance.PlayAudio("btn_Click");
		Debug.Log ("弹广告,加life ,更新视图");
		if (myClick != null) {
			myClick (ViewEvent.FreeLife, null);
		}
		// Stops the ad button's scaling effect once it has been used.
		btn_ADS.GetComponent<ImageScale> ().enabled = false;
	}

	void OnBtnFreeCoins(){
		SoundManager.Instance.PlayAudio("btn_Click");
		// Car models are shown again because the hint window hides them when it opens.
		carContainer.gameObject.SetActive (true);
		if (myClick != null) {
			myClick (ViewEvent.FreeCoins, null);
		}
		HintWindow (false);
	}
	/// <summary>
	/// 购买卡车的提示窗口是否发来确认购买的消息
	/// </summary>
	void OnBtnBuyCarClick()
	{
		SoundManager.Instance.PlayAudio("btn_Click");
		if (myClick != null) {
			myClick (ViewEvent.BuyCar, null);
		}
	}

	void OnBtnCancelClick(){
		SoundManager.Instance.PlayAudio("btn_Click");
		carContainer.gameObject.SetActive (true);
		HintWindow (false);
	}
	void OnBtnRacingClick(){
		SoundManager.Instance.PlayAudio("btn_Click");
		if (myClick != null) {
			myClick (ViewEvent.Racing, null);
		}
		img_Load.SetActive (true);
	}

	void OnBtnBackClick()
	{
		SoundManager.Instance.PlayAudio("btn_Click");
		// The steps are: null shows the background; the race panel closes back to null; the
		// background stays up; any other panel closes and the sound sprite is refreshed.
		if (currentUI == null) {
			currentUI = img_BG;
			carContainer.gameObject.SetActive (false);
			currentUI.SetActive (true);
		}else if(currentUI == img_ToPlay){
			currentUI.SetActive (false);
			carContainer.gameObject.SetActive (false);
			currentUI = null;
		}else if(currentUI == img_BG){
			currentUI.SetActive (true);
             carContainer.gameObject.SetActive (false);
		}else{
			carContainer.gameObject.SetActive (false);
			currentUI.SetActive (false);
			btn_BGM.GetComponent<Image>().sprite = PreviewLabs.PlayerPrefs.GetBool(Set.STR_MUTE) ? muteUI[0] : muteUI[1];
		}
	}

	void OnBtnBGMClick()
	{
		SoundManager.Instance.PlayAudio("btn_Click");
		if (myClick != null) {
			myClick (ViewEvent.SetSound, null);
		}
		// The saved flag is read after the event, so the sprite matches the toggled setting.
		btn_BGM.GetComponent<Image>().sprite = PreviewLabs.PlayerPrefs.GetBool(Set.STR_MUTE) ? muteUI[0] : muteUI[1];
     
	}
	void OnBtnToMenuClick(){
		SoundManager.Instance.PlayAudio("btn_Click");
		if (myClick != null) {
			// The true is boxed and cast back by the presenter as a request to show the menu.
			myClick (ViewEvent.MenuActive, true);
		}
		carContainer.gameObject.SetActive (true);
		currentUI.SetActive (false);
		currentUI = null;
	}
	void OnBtnPlayClick()
	{
		SoundManager.Instance.PlayAudio("btn_Click");
		if (myClick != null) {
			myClick (ViewEvent.Play, null);
		}
	}

	void OnBtnLastClick()
	{
		SoundManager.Instance.PlayAudio("btn_Click");
		// Old stats are captured before the event because the presenter's handler overwrites the
		// current values synchronously during the call.
		float lastMaxSpeed = currentCarMaxSpeed;
		float lastMaxFuel = currentCarMaxFuel;
		float lastLife = currentCarLife;
		if (myClick != null) {
			myClick (ViewEvent.ShowLastCar, null);
		}
		float nextCarMaxSpeed = currentCarMaxSpeed;
		float nextCarMaxFuel = currentCarMaxFuel;
		float nextCarLife = currentCarLife;
		// The factors 200, 12 and 4 match the divisors the presenter uses for the static fills, so
		// animated and static bars agree.
		StartCoroutine(ChangeFillAmount (img_MaxSpeed, lastMaxSpeed, nextCarMaxSpeed, 200f));
		StartCoroutine(ChangeFillAmount (img_MaxFuel, lastMaxFuel, nextCarMaxFuel, 12f));
		StartCoroutine(ChangeFillAmount (img_CarLife, lastLife, nextCarLife, 4f));
	}

	void OnBtnNextClick()
	{
		SoundManager.Instance.PlayAudio("btn_Click");
		float lastMaxSpeed = currentCarMaxSpeed;
		float lastMaxFuel = currentCarMaxFuel;
		float lastLife = currentCarLife;
		if (myClick != null) {
			myClick (ViewEvent.ShowNextCar, null);
		}
		float nextCarMaxSpeed = currentCarMaxSpeed;
		float nextCarMaxFuel = currentCarMaxFuel;
		float nextCarLife = currentCarLife;
		StartCoroutine(ChangeFillAmount (img_MaxSpeed, lastMaxSpeed, nextCarMaxSpeed, 200f));
		StartCoroutine(ChangeFillAmount (img_MaxFuel, lastMaxFuel, nextCarMaxFuel, 12f));
		StartCoroutine(ChangeFillAmount (img_CarLife, lastLife, nextCarLife, 4f));
	}

	public void HintWindow(bool active){
		if (active) {
			img_HintWindow.SetActive (true);
		} else {
			img_HintWindow.SetActive (false);
		}
	}

	public void BGWindow(bool active){
		if (active) {
			img_BG.SetActive (true);
		} else {
			img_BG.SetActive (false);
		}
	}

	/// <summary>
	/// Records the race panel as currentUI so the back button closes it, then scales the panel up
	/// from zero.
	/// </summary>
	public void ShowRacing(){
		SoundManager.Instance.PlayAudio("btn_Click");
		currentUI = img_ToPlay;
		StartCoroutine (WindowScale (img_ToPlay, Vector3.one));
	}

	void OnDestory()
	{
		while (myClick != null)
		{
			myClick -= myClick;
		}
	}

	/// <summary>
	/// Moves the fill by one percent of factor per frame until it passes to, then snaps it to
	/// to/factor. For example, factor 200 from 120 to 160 moves 2 per frame, about 20 frames, with
	/// fill going from 0.6 to 0.8. Equal from and to leaves the image unchanged.
	/// </summary>
	IEnumerator ChangeFillAmount(Image img, float from, float to, float factor)
	{
		// 从大到小
		if (from > to)
		{
			while (true)
			{
				from -= factor * 0.01f;
				img.fillAmount = from / factor;
				yield return 1f;
				if (from <= to)
				{
					img.fillAmount = to / factor;
					break;
				}
			}
		}
		// 从小到大
		if (from < to)
		{
			while (true)
			{
				from += factor * 0.01f;
				img.fillAmount = from / factor;
				yield return 1f;
				if (from >= to)
				{
					img.fillAmount = to / factor;
					break;
				}
			}
		}
	}
	public IEnumerator WindowScale(GameObject go, Vector3 to){
		float timer = 0;
		// timer grows by five times the frame time, so the scale-up lasts about a fifth of a
		// second. Lerp clamps, so the last step lands exactly on to. Scale is set before
		// activation, so the object never appears at an old size.
		while (timer <= 1) {
			yield return 1;
			timer += Time.deltaTime * 5;
			go.transform.localScale = Vector3.Lerp (Vector3.zero, to,timer);
			if (!go.activeSelf) {
				go.SetActive (true);
			}
		}
	}
}
