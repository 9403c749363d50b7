/*
 * Runs a play scene and removes the sprites of whichever character the current level does not use.
 * Delete scripts raise the counter i, and Update compares it with a per-level target, plays the
 * win sound once and clears playing. While playing, the pause button and Escape open or close the
 * pause overlay; after a win they return to Levels.
 */
using UnityEngine;

public class Game:MScene {

	public GameObject pause;
	public GameObject finish;
	public int i;
	private bool playing=true;

	protected override void InitGui() {
		// Both panels start hidden so that only pausing or finishing reveals them.
		pause.SetActive(false);
		finish.SetActive(false);
		base.InitGui ();

		getButton("PauseBtn").onDown=delegate(MButton a) {
			getSound("DownSnd").play();
		};
		
		getButton("PauseBtn").onClick=delegate(MButton a) {
			getSound("UpSnd").play();
			// After a win playing is false, so the same button leads back to the level list.
			if(playing)setOnPause();else Application.LoadLevel("Levels");
		};

		if (MApplication.instance.currentLevel == 1) {
			Destroy(getSprite("GirlSprite").gameObject);
			Destroy(getSprite("ButtonTabGirl").gameObject);
		}

		if (MApplication.instance.currentLevel == 2) {
			Destroy(getSprite("BoySprite").gameObject);
			Destroy(getSprite("ButtonTabBoy").gameObject);
		}

		distribToLayer();
	}

	private void setOnPause(){
		// A time scale of 0 freezes physics and scaled timers until a resume sets it back to 1.
		Time.timeScale=0;
		pause.SetActive(true);
		GameObject.Find("Text").renderer.sortingLayerName="ui";
		GetComponent<FullScreenBanner>().Show();
		getLabel("Text").renderer.sortingOrder=2;
		// The button is hidden and its collider disabled so it can't be pressed under the overlay.
		// MPause's Resume and OnBackClick turn both back on.
		getButton("PauseBtn").alpha=0;
		getButton("PauseBtn").collider2D.enabled=false;
	}

	private void Complete(bool complete, int stars){	//if false - lose
		finish.GetComponent<MFinish>().textLabel.text=Localization.getText(complete?"win":"lose");
		Time.timeScale=0;
		finish.SetActive(true);
		getButton("PauseBtn").alpha=0;
		getButton("PauseBtn").collider2D.enabled=false;
		if(complete){
			MApplication.instance.profile.setStars(MApplication.instance.currentLevel, stars);
			MApplication.instance.profile.levels++;
		}
	}
	
	void Update() {
		// Level 1 needs 11 removals and level 2 needs 3.
		if (i == 11 && MApplication.instance.currentLevel == 1) {
			// Setting playing to false makes the win sound and banner fire only once.
			if(playing){
				GameObject.Find("Win").GetComponent<MSound>().play();
				GetComponent<FullScreenBanner>().Show();
				playing=false;
			}
		} else if (i == 3 && MApplication.instance.currentLevel == 2) {
			if(playing){
				GameObject.Find("Win").GetComponent<MSound>().play();
				GetComponent<FullScreenBanner>().Show();
				playing=false;
			}
		}
		OnUpdate ();
		if (Input.GetKeyDown (KeyCode.Escape)) 
			OnBackClick ();
	}

	protected override void OnBackClick () {
		if (playing) {
			if (pause.active) {
				Time.timeScale = 1;
				pause.SetActive (false);
					getButton ("PauseBtn").alpha = 1;
					getButton ("PauseBtn").collider2D.enabled = true;
			} else
				setOnPause ();
		} else {
			base.OnBackClick ();
				Application.LoadLevel ("Levels");
		}
	}
}
