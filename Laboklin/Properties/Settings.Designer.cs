namespace Laboklin.Properties {
    
    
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
        public string Benutzername {
            get { return ((string)(this["Benutzername"])); }
            set { this["Benutzername"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Passwort {
            get { return ((string)(this["Passwort"])); }
            set { this["Passwort"] = value; }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Testmodus {
            get { return ((bool)(this["Testmodus"])); }
            set { this["Testmodus"] = value; }
        }
        
        // Address of the report service; another machine's address (e.g. a local stand-in) can be set here
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://rest.laboklin.com/api/v1/")]
        public string Serveradresse {
            get { return ((string)(this["Serveradresse"])); }
            set { this["Serveradresse"] = value; }
        }
    }
}
