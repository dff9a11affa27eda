// Stand-in for the obfuscator's routine that decrypted the program's hidden strings by id. The hidden strings are
// not decoded here: every id gives the same fixed placeholder.
namespace YIi5XnKYFHcVtUl4bR
{
    public static class fC6BwtQqhGmOfbNijH
    {
        public static string iuG3QHyhFo(int id)
        {
            return "hidden string";
        }
    }
}
