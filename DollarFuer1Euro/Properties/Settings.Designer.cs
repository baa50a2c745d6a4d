namespace DollarFuer1Euro.Properties {
    
    
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>
        /// Adresse der Referenzkurse (usd.xml) der EZB; DollarFuer1Euro.exe.config kann sie auf einen anderen Server setzen
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://www.ecb.europa.eu/stats/policy_and_exchange_rates/euro_reference_exchange_rates/html/usd.xml")]
        public string KursAdresse {
            get {
                return ((string)(this["KursAdresse"]));
            }
        }
    }
}
