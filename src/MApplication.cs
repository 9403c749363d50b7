/*
 * Shared cross-scene state in one static instance; MScene refreshes worldViewArea.
 */
using UnityEngine;

public class MApplication {
	public static MApplication instance=new();
	public int currentLevel;
	public MProfile profile=new();
	public Rect worldViewArea;
}
