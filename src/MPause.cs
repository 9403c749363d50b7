/*
 * Sets up the pause overlay with a half-transparent background and menu, resume and replay buttons
 * that play sounds on press and release. Every exit restores time scale 1. Resume also hides the
 * overlay and restores the pause button's visibility and collider.
 */
using UnityEngine;

public class MPause:MScene {
	public MButton pause;
	public MUIComponent textLabel;

	protected override void InitGui() {
		base.InitGui ();

		back.GetComponent<MSprite>().alpha=0.5f;
		
		getButton("MenuButton").onDown=delegate(MButton a) {
			getSound("DownSnd").play();
		};
		
		getButton("MenuButton").onClick=delegate(MButton a) {
			getSound("UpSnd").play();
			Time.timeScale=1;
			Application.LoadLevel("Menu");
		};

		getButton("Resume").onDown=delegate(MButton a) {
			getSound("DownSnd").play();
		};
		
		getButton("Resume").onClick=delegate(MButton a) {
			getSound("UpSnd").play();
			Time.timeScale=1;
			gameObject.SetActive(false);
			pause.alpha=1f;
			pause.collider2D.enabled=true;
		};

		getButton("Replay").onDown=delegate(MButton a) {
			getSound("DownSnd").play();
		};
		
		getButton("Replay").onClick=delegate(MButton a) {
			getSound("UpSnd").play();
			Time.timeScale=1;
			Application.LoadLevel("Game");
		};
		textLabel.GetComponent<MLabel>().text=Localization.getText("pause");

		distribToLayer ();
	}
	/// <summary>
	/// Replaces the base layering and only moves the title label to the ui layer.
	/// </summary>
	public override void distribToLayer(){
		textLabel.gameObject.renderer.sortingLayerName="ui";
	}
}
