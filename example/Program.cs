/*
 * Builds the three scenes in code: Main registers the builders by name and starts at the menu, and
 * the player runs a builder whenever its scene loads. Each builder makes a camera carrying the
 * scene script, then its objects, and stores some of them in the script's fields; the rest are
 * found later by name.
 */
using System;
using UnityEngine;

public static class Program {
	static Type R=typeof(Renderer), C=typeof(Collider2D), S=typeof(MSprite);

	public static void Main() {
		Player.scenes=new() { ["Menu"]=menu, ["Levels"]=levels, ["Game"]=game };
		Player.Run("Menu");
	}

	/// <summary>
	/// The position is set before parenting, and SetParent keeps the world position, so x and y are
	/// world coordinates even for children.
	/// </summary>
	static GameObject make(string name, float x, float y, GameObject parent, params Type[] types) {
		var g=new GameObject(name, types);
		g.transform.position=new(x, y, 0);
		g.transform.SetParent(parent?.transform);
		return g;
	}
	static T camera<T>() => make("Main Camera", 0, 0, null, typeof(Camera), typeof(T)).GetComponent<T>();
	static MButton button(string name, float x, float y, GameObject parent=null) => make(name, x, y, parent, R, C, typeof(MButton)).GetComponent<MButton>();
	static MLabel label(string name, float x, float y, GameObject parent) => make(name, x, y, parent, R, typeof(TextMesh), typeof(MLabel)).GetComponent<MLabel>();
	static MSound sound(string name, Type type=null) => make(name, 0, 0, null, typeof(AudioSource), type ?? typeof(MSound)).GetComponent<MSound>();
	static void sounds() { sound("UpSnd"); sound("DownSnd"); }

	static void menu() {
		var m=camera<Menu>();
		label("Title", 0, 2, null);
		m.Logo=make("Logo", 0, 2, null, R, S).GetComponent<MSprite>();
		button("PlayBtn", 0, 0);
		button("SettingsBtn", 0, -1.5f);
		sounds();
		m.music=(MMusic)sound("Music", typeof(MMusic));
	}

	static void levels() {
		var l=camera<Levels>();
		button("BackBtn", -3.5f, 2.5f);
		button("ButtonBoy", 0, 2.5f);
		button("ButtonGirl", 2, 2.5f);
		sounds();
		// The tile waits off screen at x 9 with a label and the hidden Star1 to Star3 children,
		// which are the names SetStars looks up.
		l.tile=make("Tile", 9, 0, null, R, C, typeof(MLevelButton));
		label("Label", 9, 0, l.tile);
		for(int k=1; k<=3; k++)
			make("Star"+k, 9, 0, l.tile, R, S).renderer.enabled=false;
	}

	// Ailment k takes tool ((k-1) mod 3)+1; the pause panel lies on top.
	static void game() {
		var g=camera<Game>();
		g.gameObject.AddComponent(typeof(FullScreenBanner));
		var pauseBtn=button("PauseBtn", -3.5f, 2.5f);
		sounds();
		sound("Win");
		var treat=sound("TreatSnd");
		for(int k=1; k<=3; k++)
			make("Tool"+k+"Btn", k-4, -2.5f, null, R, C, typeof(BtnScript)).GetComponent<BtnScript>().tool=make("Tool"+k, 5+k, -2.5f, null, R, C);
		var boy=make("BoySprite", -2, 1, null, R, S);
		var girl=make("GirlSprite", 1.5f, .5f, null, R, S);
		make("ButtonTabBoy", -1, 2.5f, null, R, S);
		make("ButtonTabGirl", 1, 2.5f, null, R, S);
		// Ailments 0 to 10 are the boy's (k 1 to 11) and 11 to 13 the girl's (k 1 to 3), laid out
		// in rows of seven: m 11 sits at x 0.5, y 0.5.
		for(int m=0; m<14; m++) {
			int k=m<11 ? m+1 : m-10;
			var d=make((m<11 ? "Boy" : "Girl")+k, m%7-3.5f, 1.5f-m/7, m<11 ? boy : girl, R, C, typeof(Delete)).GetComponent<Delete>();
			d.disease=d.gameObject;
			// This needs the tools made above; k 5 takes Tool2.
			d.tool=GameObject.Find("Tool"+((k-1)%3+1));
			d.sound=treat;
		}
		var f=make("Finish", 0, 0, null, typeof(MFinish));
		f.GetComponent<MFinish>().textLabel=label("FinishText", 0, 0, f);
		g.finish=f;
		// It is made last because a click hits the newest object under the point.
		var p=make("Pause", 0, 0, null, typeof(MPause)).GetComponent<MPause>();
		p.back=make("PauseBack", 0, 0, p.gameObject, R, S);
		p.textLabel=label("Text", 0, 1, p.gameObject);
		button("Resume", -1, -1.5f, p.gameObject);
		button("Replay", 0, -1.5f, p.gameObject);
		button("MenuButton", 1, -1.5f, p.gameObject);
		p.pause=pauseBtn;
		g.pause=p.gameObject;
	}
}
