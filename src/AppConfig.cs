using System.Configuration;

/// <summary>
/// Settings read from the program's App.config (appSettings).
/// </summary>
public static class AppConfig
{
    private static readonly KeyValueConfigurationCollection appSettings = ConfigurationManager.OpenExeConfiguration(typeof(AppConfig).Assembly.Location).AppSettings.Settings;

    /// <summary>
    /// Joined to a driver category in the driver list requests.
    /// </summary>
    public static readonly string DriverKind = appSettings["DriverKind"].Value;

    /// <summary>
    /// Joined to the tax number in the import rules requests.
    /// </summary>
    public static readonly string ServiceSuffix = appSettings["ServiceSuffix"].Value;
}
