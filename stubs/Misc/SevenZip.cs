// Stand-in for SevenZipSharp's SevenZipExtractor (not to be had): the program only declares a property
// of this type (zipfile in SaveData and GMailMigration) and never calls it.
namespace SevenZip
{
    public class SevenZipExtractor
    {
    }
}
