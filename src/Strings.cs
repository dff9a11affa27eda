namespace BrisaFen
{
    /// <summary>
    /// Stand-in for the build's routine that decrypted the program's hidden strings by id. The hidden strings are not
    /// decoded here: every id gives the same fixed placeholder.
    /// </summary>
    public static class Strings
    {
        public static string StrDecrypt(int id)
        {
            return "hidden string";
        }
    }
}
