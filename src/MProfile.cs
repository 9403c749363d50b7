/*
 * Player progress: the open level count and the stars per level; a level that was never set
 * reports 0 stars.
 */
using System.Collections.Generic;

public class MProfile {
	// How many levels are open.
	public int levels=1;
	private Dictionary<int, int> stars=new();

	public int getStars(int level) => stars.GetValueOrDefault(level);

	public void setStars(int level, int n) {
		stars[level]=n;
	}
}
