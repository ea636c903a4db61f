/*
 * Exposes typed per-user settings through one synchronized instance reached via Default. Each
 * property reads and writes the base class's key-based store under its own name, and the value in
 * its attribute is used until the user has a saved value. Setters change only the value in memory;
 * it is written to the user's configuration only when Save is called on Default.
 */
namespace HomePatrol_Sentinel.Properties
{
    /// <summary>
    /// The program's user settings: the user folder, the last profile and the window sizes that the
    /// forms bind to.
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Created once during static initialization and wrapped by Synchronized, so calls from
        /// several threads are serialized and every caller of Default sees the same values and
        /// changes.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// User scope makes the value per user and writable at run time, unlike application-scoped
        /// settings, which are read-only through the settings class.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SentinelFolder
        {
            // The indexer key must match a declared setting property name; a key with no matching
            // property throws SettingsPropertyNotFoundException instead of returning null.
            get { return ((string)(this["SentinelFolder"])); }
            set { this["SentinelFolder"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LastProfile
        {
            get { return ((string)(this["LastProfile"])); }
            set { this["LastProfile"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string CardFolder
        {
            get { return ((string)(this["CardFolder"])); }
            set { this["CardFolder"] = value; }
        }

        /// <summary>
        /// The default string is converted by the Size type converter, giving width 1000 and height
        /// 700; the other sizes in the class follow the same width, height order.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1000, 700")]
        public global::System.Drawing.Size MainWindow_ClientSize
        {
            get { return ((global::System.Drawing.Size)(this["MainWindow_ClientSize"])); }
            set { this["MainWindow_ClientSize"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("300")]
        public int MainPanelSpiritSize
        {
            get { return ((int)(this["MainPanelSpiritSize"])); }
            set { this["MainPanelSpiritSize"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("900, 600")]
        public global::System.Drawing.Size DiscoveryViewer_ClientSize
        {
            get { return ((global::System.Drawing.Size)(this["DiscoveryViewer_ClientSize"])); }
            set { this["DiscoveryViewer_ClientSize"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("600, 450")]
        public global::System.Drawing.Size ReviewAvoidWindow
        {
            get { return ((global::System.Drawing.Size)(this["ReviewAvoidWindow"])); }
            set { this["ReviewAvoidWindow"] = value; }
        }

        /// <summary>
        /// Holds a host name only; the code that connects to it and its protocol are chosen
        /// elsewhere.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ftp.scanner-updates.example")]
        public string UpdateServer
        {
            get { return ((string)(this["UpdateServer"])); }
            set { this["UpdateServer"] = value; }
        }
    }
}
