using System.Collections.Generic;
using System.IO;

namespace BrisaFen
{
    /// <summary>
    /// The program's string table. The build encrypted these by id; the encrypted originals are lost, so each id
    /// holds the text its callers need.
    /// </summary>
    public static class Strings
    {
        private static readonly string Separator = Path.DirectorySeparatorChar.ToString();

        private static readonly Dictionary<int, string> table = new Dictionary<int, string>
        {
            { 68, Separator },
            { 74, "/" },
            { 2092, ";" },
            { 11206, ".eml" },
            { 11224, " " },
            { 11430, " : " },
            { 11442, " ..." },
            { 28760, "BrisaFen.MboxConverter" },
            { 28816, "+" },
            { 29258, "MBOX Converter" },
            { 30242, ".EML" },
            { 30254, ".EML" },
            { 33040, "Trial" },
            { 33282, " [" },
            { 33292, "]" },
            { 35460, "Files loaded." },
            { 35546, Separator + Separator },
            { 35554, "mbox" },
            { 35570, "Loading files..." },
            { 35642, "Access denied" },
            { 35672, "Loading message " },
            { 41378, CommonLabel.application_processing_loadingemails },
            { 41600, CommonLabel.application_processing_loadingemails + " (" },
            { 41634, " emails)...." },
            { 44816, "Loading files, please wait..." },
        };

        public static string StrDecrypt(int id)
        {
            string text;
            return table.TryGetValue(id, out text) ? text : "";
        }
    }
}
