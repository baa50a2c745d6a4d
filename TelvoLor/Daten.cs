namespace TelvoLor
{
	// Wird in Form1 vor dem Speichern eines Auftrags angelegt; Mitglieder werden nicht verwendet.
	class Daten
	{
	}
}
