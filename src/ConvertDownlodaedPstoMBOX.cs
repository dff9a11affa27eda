namespace BrisaFen
{
    /// <summary>
    /// Stand-in for the build's routine that decoded the program's hidden literals. They are not decoded here: every
    /// literal gives the same fixed placeholder.
    /// </summary>
    public static class ConvertDownlodaedPstoMBOX
    {
        public static string DecodeFrom64(string encodedData)
        {
            return "hidden literal";
        }
    }
}
