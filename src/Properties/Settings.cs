// The program's user settings (Settings.Default), in the form Visual Studio generates for them.
namespace JALBETIX.TR8500.Properties
{
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the one shared instance so Default can be read and written from any
        /// thread.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// User-scoped values change in memory and persist per user only after Save is called.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IfUSB
        {
            get { return ((bool)(this["IfUSB"])); }
            set { this["IfUSB"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("127.0.0.1")]
        public string UDPIP
        {
            // Kept as text; nothing here checks that it parses as an address.
            get { return ((string)(this["UDPIP"])); }
            set { this["UDPIP"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5000")]
        public ushort UDPPort
        {
            // The indexer returns object; the cast unboxes, so the stored value must be a ushort
            // (0 to 65535), which the default text "5000" is converted to.
            get { return ((ushort)(this["UDPPort"])); }
            set { this["UDPPort"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Microsoft Sans Serif")]
        public string UseFont
        {
            get { return ((string)(this["UseFont"])); }
            set { this["UseFont"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int LastModel
        {
            get { return ((int)(this["LastModel"])); }
            set { this["LastModel"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int LastRange
        {
            get { return ((int)(this["LastRange"])); }
            set { this["LastRange"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BatchLastModel
        {
            get { return ((int)(this["BatchLastModel"])); }
            set { this["BatchLastModel"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string UpdatePath
        {
            get { return ((string)(this["UpdatePath"])); }
            set { this["UpdatePath"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("127.0.0.1")]
        public string UpdateIP
        {
            get { return ((string)(this["UpdateIP"])); }
            set { this["UpdateIP"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public decimal FrequencyOffset
        {
            // The default text "0" converts to decimal zero, so an unset offset reads as 0m.
            get { return ((decimal)(this["FrequencyOffset"])); }
            set { this["FrequencyOffset"] = value; }
        }
    }
}
