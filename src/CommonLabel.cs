namespace BrisaFen
{
    public static class CommonLabel
    {
        public const string menu_home = "MBOX Converter";
        public const string menu_dropdox_upload = "Dropbox Upload";
        public const string menu_box_upload = "Box Upload";
        public const string menu_file_manager = "File Manager";
        public const string menu_status = "Status";
        public const string menu_help = "Help";
        public const string application_processing_loadingemails = "Loading emails";
    }
}
