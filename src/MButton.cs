/// <summary>
/// Forwards mouse down and click to the callbacks, unless enable is false.
/// </summary>
public class MButton:MSprite {
	public System.Action<MButton> onDown, onClick;
	public bool enable=true;

	void OnMouseDown() {
		if(enable) onDown?.Invoke(this);
	}

	void OnMouseUpAsButton() {
		if(enable) onClick?.Invoke(this);
	}
}
