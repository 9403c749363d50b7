/*
 * Holds the finish panel's label, assigned when the game scene is built.
 */
using UnityEngine;

public class MFinish:MonoBehaviour {
	public MLabel textLabel;
}
