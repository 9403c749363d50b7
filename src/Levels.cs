/*
 * Builds the level list: back and character buttons, plus a cols by raws grid of tile clones
 * numbered from 1. A clone is unlocked only when its zero-based index is below the profile's
 * levels count. OnResize repositions the same clones with the same formula, so it relies on
 * showBtns having filled btns.
 */
using System.Collections.Generic;
using UnityEngine;

public class Levels:MScene {
	
	public GameObject tile;
	private List<GameObject> btns;
	public int cols=4, raws=4;

	protected override void InitGui() {
		base.InitGui ();

		getButton("BackBtn").onClick=delegate(MButton a) {
			getSound("UpSnd").play();
			Application.LoadLevel("Menu");
		};
		
		getButton("BackBtn").onDown=delegate(MButton a) {
			getSound("DownSnd").play();
		};

		getButton("ButtonBoy").onClick=delegate(MButton a) {
			MApplication.instance.currentLevel=1;
			Application.LoadLevel("Game");
		};

		getButton("ButtonGirl").onClick=delegate(MButton a) {
			MApplication.instance.currentLevel=2;
			Application.LoadLevel("Game");
		};

		showBtns();
		distribToLayer();
	}

	private void showBtns() {
		btns=new List<GameObject>();

		// The grid fills the area below a strip 1.1 times the back button's height. Each cell
		// centre sits half a cell in: width 8 with 4 cols gives dx 2 and the first column at x+1.
		float top=getButton("BackBtn").height*1.1f;
		float dx=MApplication.instance.worldViewArea.width/cols;
		float dy=(MApplication.instance.worldViewArea.height-top)/raws;
		
		for(int i=0; i<raws; i++)
			for(int j=0; j<cols; j++){
				float x=MApplication.instance.worldViewArea.x+dx*(j+0.5f);
				float y=MApplication.instance.worldViewArea.yMax-top-dy*(i+0.5f);
				GameObject b=Instantiate(tile, new Vector3(x, y, 0), Quaternion.identity) as GameObject;
				MLevelButton c=b.GetComponent<MLevelButton>();
				// The index is i*cols+j, so with 4 cols, row 1 column 2 is index 6 and is labelled
				// 7.
				int s=MApplication.instance.profile.getStars(i*cols+j);
				int lvl= MApplication.instance.profile.levels;
				if(i*cols+j<lvl){
					c.SetStars(s);
					
					c.onClick=delegate(MButton target) {
						getSound("UpSnd").play();
						// The level is the clone's position in btns, so the first tile sets 0.
						MApplication.instance.currentLevel=btns.IndexOf(target.gameObject);
						Application.LoadLevel("Game");
					};
					
					c.onDown=delegate(MButton a) {
						getSound("DownSnd").play();
					};
				}else c.enable=false;

				MLabel e=b.GetComponentInChildren<MLabel>();
				e.text=(i*cols+j+1).ToString();
				btns.Add(b);
			}
		// The template is removed once cloned, leaving only the grid copies.
		Destroy(tile);
	}

	protected override void OnResize () {
		base.OnResize ();
		float top=getButton("BackBtn").height*1.1f;
		float dx=MApplication.instance.worldViewArea.width/cols;
		float dy=(MApplication.instance.worldViewArea.height-top)/raws;
		
		for(int i=0; i<raws; i++)
			for(int j=0; j<cols; j++){
				GameObject a=btns[i*cols+j];
				MButton b=a.GetComponent<MButton>();
				b.x=MApplication.instance.worldViewArea.x+dx*(j+0.5f);
				b.y=MApplication.instance.worldViewArea.yMax-top-dy*(i+0.5f);
			}
	}

	protected override void OnBackClick () {
		base.OnBackClick ();
		Application.LoadLevel ("Menu");
	}
}
