/*
 * Setting x or y keeps the other world coordinate but forces z to 0; height and alpha go through
 * the renderer.
 */
using UnityEngine;

public class MUIComponent:MonoBehaviour {
	public float x {
		get => transform.position.x;
		set => transform.position=new(value, y, 0);
	}
	public float y {
		get => transform.position.y;
		set => transform.position=new(x, value, 0);
	}
	public float height => renderer.bounds.size.y;
	public float alpha {
		get => renderer.color.a;
		set => renderer.color.a=value;
	}
}
