using System.Collections;

namespace SearchProviders
{
  /// <summary>
  /// What the main form asks of a video search provider: searching, downloading a list of
  /// entries, and the progress of that work.
  /// </summary>
  public interface IVideoSearch
  {
    bool isProcessing { get; set; }
    bool downloadCompletedForCurrentFile { get; set; }
    string[,] VideoFormats { get; }
    string savedFileFullPath { get; set; }
    string currentlyDownloadingURI { get; }

    int getCurrentPercentage();
    int getOverallPercentage();
    ArrayList GetProviderEntries();
    void SearchnDownloadVideos(ref ArrayList toDownload, string folderPath, int defaultSaveFormat, int maxSimultaneousDownload);
    void SearchnDownloadVideos(string keyWords, int max, string folderPath, bool shouldDownload, int defaultSaveFormat, int startSearc);
  }

  /// <summary>
  /// One search result. A value type: the search loop reuses one variable for every entry it
  /// adds to its list, and each Add keeps its own copy.
  /// </summary>
  public struct YoutubeFields
  {
    public string youtubeURI;
    public string thumbnailURI;
    public string comments;
    public string videoID;
  }

  public static class ProviderHelper
  {
    /// <summary>
    /// Creates the provider named by its full type name, from the assembly that holds this class.
    /// </summary>
    public static object CreateProvider(string typeName)
    {
      return System.Activator.CreateInstance(typeof(ProviderHelper).Assembly.GetType(typeName, true));
    }
  }
}
