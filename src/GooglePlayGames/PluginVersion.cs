/*
 * Holds the Google Play Games plugin version as compile-time constants, along with the minimum GMS
 * Core version code it expects.
 */
namespace GooglePlayGames
{
    /// <summary>
    /// Plugin version.
    /// </summary>
    public class PluginVersion
    {
        public const int VersionInt = 2306;

        public const string VersionString = "0.9.02";

        public const long MinGmsCoreVersionCode = 4452000;

    }
}
