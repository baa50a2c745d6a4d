namespace PreiseHolen.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.10.0.0")]
    internal sealed partial class Settings : global::Praxis.EinstellungenUnterMono {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string RichterBenutzername {
            get { return ((string)(this["RichterBenutzername"])); }
            set { this["RichterBenutzername"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string RichterPasswort {
            get { return ((string)(this["RichterPasswort"])); }
            set { this["RichterPasswort"] = value; }
        }
        
        // Addresses of the price list service and of the FTP fallback; another machine's can be set here
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://www2.richter-pharma.at")]
        public string RichterAdresse {
            get { return ((string)(this["RichterAdresse"])); }
            set { this["RichterAdresse"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ftp.preisquelle.example")]
        public string FTPServer {
            get { return ((string)(this["FTPServer"])); }
            set { this["FTPServer"] = value; }
        }
    }
}
