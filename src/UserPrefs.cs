/// <summary>
/// The player's saved settings that the menus and ads read
/// </summary>
public static class UserPrefs
{
    public static bool isSpecialEnd;
    public static bool ShowCategory;
    public static int currentLevel;
}
