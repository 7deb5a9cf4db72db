namespace SkinControl
{
    /// <summary>
    /// Legend labels of SkinProgressBar; each is written straight before a percentage.
    /// </summary>
    internal static class LanguageRes
    {
        public static string SkinControl_Name_BOGame_Info_unload = "Not uploaded: ";
        public static string SkinControl_Name_BOGame_Info_Upload_Complete = "Upload complete: ";
    }
}
