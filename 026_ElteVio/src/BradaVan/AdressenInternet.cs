/*
 * Checks an e-mail address loosely: it must be longer than 8 characters, its first "@" after index
 * 0 must sit at index 2 or later, and a "." must follow at least two characters after that "@".
 */
using System;

namespace BradaVan
{
	class AdressenInternet
	{
		public Boolean MailAdresseOK(String EMailAdresse)
		{
			if (EMailAdresse == null)
				return false;
			if (EMailAdresse.Length <= 8)
				return false;
			int intPosition1 = EMailAdresse.IndexOf("@", 1) + 1;
			if (intPosition1 < 3)
			{
				return false;
			}
			if (EMailAdresse.Length > intPosition1)
			{
				int intPosition2 = EMailAdresse.IndexOf(".", intPosition1 + 1);
				if (intPosition2 < intPosition1)
				{
					return false;
				}
				return true;
			}
			return false;
		}
	}
}
