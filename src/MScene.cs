/*
 * Start runs InitGui, and each Update calls OnResize when the screen size changed and OnBackClick
 * when Escape is pressed. Both InitGui and OnResize recompute MApplication's world view area from
 * Camera.main, so overrides need to call the base. The name helpers return a component of the
 * active object with that name, or null.
 */
using UnityEngine;

public class MScene:MonoBehaviour {
	public GameObject back;
	/// <summary>
	/// This is the screen size at the last view-area update. Both start at 0, so if InitGui skips
	/// the base, the first Update calls OnResize.
	/// </summary>
	private int width, height;

	void Start() {
		InitGui();
	}

	void Update() {
		OnUpdate();
		if(Input.GetKeyDown(KeyCode.Escape))
			OnBackClick();
	}

	protected virtual void InitGui() {
		setViewArea();
	}

	protected void OnUpdate() {
		if(width!=Screen.width || height!=Screen.height)
			OnResize();
	}

	protected virtual void OnResize() {
		setViewArea();
	}

	protected virtual void OnBackClick() {
	}

	public virtual void distribToLayer() {
		foreach(MUIComponent c in FindObjectsOfType<MUIComponent>())
			if(c is MButton || c is MLabel) c.renderer.sortingLayerName="ui";
	}

	protected MButton getButton(string name) => find<MButton>(name);
	protected MSound getSound(string name) => find<MSound>(name);
	protected MLabel getLabel(string name) => find<MLabel>(name);
	protected MSprite getSprite(string name) => find<MSprite>(name);

	private T find<T>(string name) where T:Component => GameObject.Find(name)?.GetComponent<T>();

	private void setViewArea() {
		width=Screen.width;
		height=Screen.height;
		// In the text player at 800 by 600 with the camera at the origin, a is (-4, -3) and b is
		// (4, 3), giving the rect (-4, -3, 8, 6).
		Vector3 a=Camera.main.ScreenToWorldPoint(new Vector3()), b=Camera.main.ScreenToWorldPoint(new Vector3(width, height, 0));
		MApplication.instance.worldViewArea=new Rect(a.x, a.y, b.x-a.x, b.y-a.y);
	}
}
