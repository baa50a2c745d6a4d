/*
 * Holds a count's date and quantity, as returned by LetzteInventurHolen.
 */
using System;

namespace SyleBex
{
	public class InventurTyp
	{
		public DateTime Datum;

		public double Menge;
	}
}
