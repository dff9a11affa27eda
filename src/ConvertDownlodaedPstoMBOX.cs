using System;
using System.Text;

namespace BrisaFen
{
    public static class ConvertDownlodaedPstoMBOX
    {
        /// <summary>
        /// Decodes the base64 text the obfuscator left in place of literals; text that is not base64 stands as it is.
        /// </summary>
        public static string DecodeFrom64(string encodedData)
        {
            try
            {
                return Encoding.UTF8.GetString(Convert.FromBase64String(encodedData));
            }
            catch (FormatException)
            {
                return encodedData;
            }
        }
    }
}
