namespace PersonenSuchen.Properties {
    
    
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
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SQLServerVerwenden {
            get { return ((bool)(this["SQLServerVerwenden"])); }
            set { this["SQLServerVerwenden"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AccessVerwenden {
            get { return ((bool)(this["AccessVerwenden"])); }
            set { this["AccessVerwenden"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IntegrierteSicherheit {
            get { return ((bool)(this["IntegrierteSicherheit"])); }
            set { this["IntegrierteSicherheit"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool PostfachVerwenden {
            get { return ((bool)(this["PostfachVerwenden"])); }
            set { this["PostfachVerwenden"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SQLServerAdresse {
            get { return ((string)(this["SQLServerAdresse"])); }
            set { this["SQLServerAdresse"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SQLBenutzer {
            get { return ((string)(this["SQLBenutzer"])); }
            set { this["SQLBenutzer"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SQLPasswort {
            get { return ((string)(this["SQLPasswort"])); }
            set { this["SQLPasswort"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Datenbank {
            get { return ((string)(this["Datenbank"])); }
            set { this["Datenbank"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Postfach {
            get { return ((string)(this["Postfach"])); }
            set { this["Postfach"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ftp.postfach.example")]
        public string PostfachServer {
            get { return ((string)(this["PostfachServer"])); }
            set { this["PostfachServer"] = value; }
        }
    }
}
