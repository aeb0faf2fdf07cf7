/// <summary>
/// State shared by the windows.
/// </summary>
public static class AppState
{
    public static string CurrentCompany;
}
