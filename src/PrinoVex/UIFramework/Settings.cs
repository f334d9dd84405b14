namespace PrinoVex.UIFramework
{
    /// <summary>
    /// Reads the program's appSettings; a missing key gives null.
    /// </summary>
    public class Settings
    {
        public static string GetSettingValue(string p_strKey)
        {
            return System.Configuration.ConfigurationManager.AppSettings[p_strKey];
        }
    }
}
