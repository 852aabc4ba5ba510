/*
 * Holds compile-time constants for the plugin: a license module id, a user PIN, logging endpoints,
 * and release and naming strings.
 */
namespace Plugin.Extension
{
    /// <summary>
    /// These are const, so referencing assemblies keep old values until recompiled.
    /// </summary>
    public static class Consts
    {
        public const int PluginLicenseModuleId = 21016318;
        
        public const string IikoUserPin = "<user-pin>";
        
        public const string SentryDsn = "https://<sentry-public-key>@sentry.logging.example/49";
        
        public const string ElkUrl = "https://crm.logs.example";

        public const string ReleaseVersion = "0.5.49.4";

        public const string ReleaseType = "dev";

        public const string ProjectName = "iiko-ixtano";

        public const string SourceName = "plugin";
        
        public const string PluginName = "IxtanoPlugin";
    }
}
