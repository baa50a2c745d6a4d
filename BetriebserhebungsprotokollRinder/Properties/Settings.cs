/*
 * Exposes three user-scoped true/false settings, each defaulting to False, through one shared
 * synchronized instance reached via Default. Each property reads and writes the base indexer under
 * a key equal to its own name, so getter, setter and stored entry must use the same key. Saving
 * goes through EinstellungenUnterMono.Save, which reassigns every value first so that defaults are
 * stored too.
 */
namespace BetriebserhebungsprotokollRinder.Properties {
    
    
    internal sealed partial class Settings : global::Praxis.EinstellungenUnterMono {
        
        /// <summary>
        /// Synchronized wraps the instance so that access from several threads is serialized.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Signotec {
            get {
                return ((bool)(this["Signotec"]));
            }
            set {
                this["Signotec"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool KeinZeitstempel {
            get {
                return ((bool)(this["KeinZeitstempel"]));
            }
            set {
                this["KeinZeitstempel"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool BeimDruckenZusaetzlichPDF {
            get {
                return ((bool)(this["BeimDruckenZusaetzlichPDF"]));
            }
            set {
                this["BeimDruckenZusaetzlichPDF"] = value;
            }
        }
    }
}
