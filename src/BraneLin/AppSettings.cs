using System;

namespace BraneLin
{
    /// <summary>
    /// The program's settings, kept as XML by XmlSerializer, so every member stays public. The
    /// defaults suit the controls they are loaded into.
    /// </summary>
    public class AppSettings
    {
        /// <summary>
        /// "" means no language was chosen yet; the form then takes it from the culture.
        /// </summary>
        public string ProgramUILanguage = "";
        public int DefaultSaveFormat = (int)ENUMSaveAs.MP4HD720P;
        public string DefaultDownloadFolder = "";
        public string SingleURL = "";
        public string SearchKeywords = "";
        public decimal SearchStartPage = 1;
        public decimal SearchEndPage = 10;
        public int SaveConvertedOutputFormat = 5;
        public int SaveConvertedOutputFormatExt = 0;
        public string DefaultConvertedFolder = "";
        public int ThreadMaxDownload = 1;
        public int ThreadMaxConvertion = 1;
        public bool UseProxyServer = false;
        public string ProxyServerName = "";
        public string ProxySertverUserName = "";
        public string ProxySertverPassword = "";
    }

    public enum ENUMDownloadType
    {
        DownloadSelectedFile,
        DownloadAllFile,
        DownloadFileList
    }

    /// <summary>
    /// The first seven values are both the indexes of the default save format list and the rows
    /// of the provider's format table, in the table's order.
    /// </summary>
    public enum ENUMSaveAs
    {
        MP4HD1080P = 0,
        MP4HD720P = 1,
        FLVHD480p = 2,
        FLVHD360p = 3,
        MP4iPod270p = 4,
        FLVOldHD = 5,
        FLVOldLD = 6,
        MP3,
        MOV
    }

    /// <summary>
    /// Counts the tiles ticked for a batch download, shared by every preview tile.
    /// </summary>
    public static class mutliFileDownloaderController
    {
        public static int totalCheckedFile = 0;
    }
}
