/*
 * Runs a popup with two modes: ShowMore offers other games with the yes and no buttons hidden,
 * while ShowExit asks to quit and hides the car container. The isMenu flag records the mode so
 * closing can restore that container.
 */
using UnityEngine;
using UnityEngine.UI;

public class MoreGame : MonoBehaviour {
	public static MoreGame instance;
	public Button yes;
	public Button no;
	public Button close;
	public Button game1;
	public Button game2;
    public GameObject CarContainer;
	void Awake () {
		// Sets the static instance and wires every button to its handler.
		instance = this;
		yes.onClick.AddListener (YES);
		no.onClick.AddListener (NO);
		close.onClick.AddListener (CLOSE);
		game1.onClick.AddListener (Game1);
		game2.onClick.AddListener (Game2);
    }
    private bool isMenu;
    public void Game1(){
        GameManagerA.OpenDownload(AdsIds.game1);
	}
	public void Game2(){
        GameManagerA.OpenDownload(AdsIds.game2);
	}
	public void YES(){
		Application.Quit ();
	}
	public void NO(){
        // Only the exit mode hid the container, so only that mode restores it.
        if (isMenu) {
            CarContainer.gameObject.SetActive(true);
        }
        gameObject.SetActive(false);
	}
	public void CLOSE(){
        if (isMenu)
        {
            CarContainer.gameObject.SetActive(true);
        }
        gameObject.SetActive (false);
	}
	public void ShowMore(){
        isMenu = false;
		gameObject.SetActive (true);
		yes.gameObject.SetActive (false);
		no.gameObject.SetActive (false);
	}
    public void ShowExit()
    {
        isMenu = true;
        gameObject.SetActive(true);
        CarContainer.gameObject.SetActive(false);
        yes.gameObject.SetActive(true);
        no.gameObject.SetActive(true);
    }

}
