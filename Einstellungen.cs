namespace Praxis
{
    // Grundlage der Properties.Settings-Klassen, die speichern: Mono schreibt Einstellungen, die noch ihren
    // Vorgabewert haben, leer in user.config; neu zugewiesen werden sie mit ihrem Wert gespeichert.
    public abstract class EinstellungenUnterMono : global::System.Configuration.ApplicationSettingsBase
    {
        public override void Save()
        {
            foreach (global::System.Configuration.SettingsPropertyValue Wert in this.PropertyValues) { Wert.PropertyValue = Wert.PropertyValue; }
            base.Save();
        }
    }
}
