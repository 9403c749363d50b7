/// <summary>
/// Adds nothing to MUIComponent; MButton derives from it, so getSprite also finds buttons.
/// </summary>
public class MSprite:MUIComponent {
}
