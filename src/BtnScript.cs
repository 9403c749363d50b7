/*
 * Lets the player pick up a tool by pressing this object. The tool follows the cursor at z 0 while
 * dragged and snaps back to its saved spot on release.
 */
using UnityEngine;

public class BtnScript: MonoBehaviour {

	public GameObject tool;
	private Vector3 oldPosition;

	void OnMouseDown() {
		oldPosition=tool.transform.position;
		Vector3 pos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
		tool.transform.position=new Vector3(pos.x,pos.y,0);
	}
	
	void OnMouseDrag() {
		Vector3 pos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
		tool.transform.position=new Vector3(pos.x,pos.y,0);
	}

	void OnMouseUp(){
		tool.transform.position = oldPosition;
	}

}
