#pragma warning disable 1591

namespace DokFuerKunden.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::Praxis.EinstellungenUnterMono {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Betreff {
            get {
                return ((string)(this["Betreff"]));
            }
            set {
                this["Betreff"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Nachricht {
            get {
                return ((string)(this["Nachricht"]));
            }
            set {
                this["Nachricht"] = value;
            }
        }
    }
}

#pragma warning restore 1591
