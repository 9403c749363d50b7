/*
 * When a collider named like the tool enters this trigger, this raises the Game counter on the
 * main camera, removes the disease object and plays a sound.
 */
using UnityEngine;

public class Delete : MonoBehaviour {

	public GameObject disease;
	public GameObject tool;
	public MSound sound;

		void Awake() {
			}
		void OnTriggerEnter2D(Collider2D other){
		if (tool.name.Equals (other.name)) {
			GameObject.Find("Main Camera").GetComponent<Game>().i++;
			Debug.Log(GameObject.Find("Main Camera").GetComponent<Game>().i);
			Destroy (disease);
			sound.play();
		}

		}
}
