/*
 * Sets up the main menu with settings and play buttons, a localized title, and background music
 * loaded from Resources and played through the music component. Back quits the application.
 */
using UnityEngine;

public class Menu:MScene {

	public MMusic music;
	private AudioClip music1;
	private MButton SettingsBtn, PlayBtn;
	private MLabel Title; 
	private MButton MoreBtn;
	private MLabel moreGamesLabel;
	public MUIComponent Logo;

	protected override void InitGui() {
		base.InitGui ();

		Title=getLabel("Title");

		getButton("SettingsBtn").onClick=delegate(MButton b) {
			getSound("UpSnd").play();
			Application.LoadLevel("Settings");
		};

		getButton("SettingsBtn").onDown=delegate(MButton b) {
			getSound("DownSnd").play();
		};

		getButton("PlayBtn").onClick=delegate(MButton b) {
			getSound("UpSnd").play();
			Application.LoadLevel("Levels");
		};

		getButton("PlayBtn").onDown=delegate(MButton b) {
			getSound("DownSnd").play();
		};

		// Language 2 shows the Logo image in place of the text title. The toggle is skipped when
		// the Title label is missing.
		if (Title != null) {
			Title.text=Localization.getText("title");

			if(Localization.instance.lang==2){
				Title.renderer.enabled=false;
				Logo.renderer.enabled=true;
			}else{
				Title.renderer.enabled=true;
				Logo.renderer.enabled=false;
			}
				
		}

		music1 = Resources.Load<AudioClip>("doctorandsurgery");
		// The clip is assigned before play so that the loaded track is the one heard.
		music.GetComponent<AudioSource> ().clip = music1;
		music.play ();
		distribToLayer();
	}

	protected override void OnBackClick () {
		base.OnBackClick ();
		Application.Quit ();
	}
}
