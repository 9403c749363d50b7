/// <summary>
/// Shows Star1 to Star n and hides the rest; n 0 hides all.
/// </summary>
public class MLevelButton:MButton {
	public void SetStars(int n) {
		for(int k=1; k<=3; k++)
			transform.Find("Star"+k).renderer.enabled=k<=n;
	}
}
