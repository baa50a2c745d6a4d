/*
 * Converts text to and from Base64 through its UTF-8 bytes; DecodeString reverses EncodeString,
 * and input that is not valid Base64 makes Convert.FromBase64String throw a FormatException.
 */
using System;
using System.Text;

namespace CalveNix
{
    internal class Codieren
    {
        public string EncodeString(string strToEncode)
        {
            byte[] toEncodeAsBytes = Encoding.UTF8.GetBytes(strToEncode);
            string strReturnValue = Convert.ToBase64String(toEncodeAsBytes);
            return strReturnValue;
        }

        public string DecodeString(string strToDecode)
        {
            byte[] toDecodeAsBytes = Convert.FromBase64String(strToDecode);
            string strReturnValue = Encoding.UTF8.GetString(toDecodeAsBytes);
            return strReturnValue;
        }
    }
}
// .END
