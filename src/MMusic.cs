/// <summary>
/// Adds nothing to MSound; the menu's music is made with this type.
/// </summary>
public class MMusic:MSound {
}
