/*
 * Forwards text to the TextMesh on the same object, looked up on every access.
 */
using UnityEngine;

public class MLabel:MUIComponent {
	public string text {
		get => GetComponent<TextMesh>().text;
		set => GetComponent<TextMesh>().text=value;
	}
}
