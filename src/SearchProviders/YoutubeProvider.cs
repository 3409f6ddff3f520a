/*
 * Searches a video feed by keywords and downloads chosen videos into a folder. The keyword
 * overload of SearchnDownloadVideos fetches Atom pages of up to 50 results and stores each entry's
 * page URL, thumbnail, title and ID in youtubeEntries. The list overload starts one
 * BackgroundWorker per entry and throttles them with a shared counter. Each worker loads the watch
 * page through a fresh instance's getContent and then getVideoFormat, picks a format row and
 * streams it into a file. Workers report through shared fields read by the percentage methods, and
 * the volatile isProcessing flag stops both the search loop and the download loops.
 */
using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Web;
using System.Windows.Forms;
using System.Xml;
using System.Text.RegularExpressions;
using System.ComponentModel;
using System.Threading;

namespace SearchProviders
{ 
  public class YoutubeProvider : IVideoSearch
  {
    #region Private Fields
    /// <summary>
    /// Holds the results of the last keyword search; it is cleared when each search starts and
    /// handed out live by GetProviderEntries.
    /// </summary>
    ArrayList youtubeEntries;
    /// <summary>
    /// fileSize and StartPosition are overwritten by whichever worker wrote last, so the
    /// percentages follow one download at a time.
    /// </summary>
    long fileSize = 0;
    long EndPosition = 0;
    long StartPosition = 0;
    int toDownload;
    int downloaded;
    /// <summary>
    /// Counts workers of the current batch that got past their read loop; it is reset to 0 when a
    /// batch ends.
    /// </summary>
    double fraction = 0;
    ArrayList SelectedEntries;
    /// <summary>
    /// Clearing this from outside stops the search between pages, a download between packets, and
    /// the final wait for workers.
    /// </summary>
    volatile bool _isProcessing = false;
    string _currentlyDownloadingURI;
    public string _savedFileFullPath;
    public int _savedFileQuality;
    bool _downloadCompletedForCurrentFile = false;
    /// <summary>
    /// Serializes keyword searches, since they share youtubeEntries and the paging counters.
    /// </summary>
    readonly object searchLock = new object();
    #endregion

    #region Constructor
    public YoutubeProvider()
    {
      youtubeEntries = new ArrayList();
      _downloadCompletedForCurrentFile = false;

      // Each of the 9 rows is a format. Column 0 is the key looked up in the page's format map,
      // column 1 the URL getVideoFormat finds, column 2 the size text and column 3 the title (row
      // 0 only). The row index is the number used by defaultSaveFormat, savedFileQuality and
      // getFileFormat.
      string[,] failureFormat = new string[9, 4];
      failureFormat[0, 0] = "37";
      failureFormat[0, 2] = "Not Available";
      failureFormat[1, 0] = "22";
      failureFormat[1, 2] = "Not Available";
      failureFormat[2, 0] = "35";
      failureFormat[2, 2] = "Not Available";
      failureFormat[3, 0] = "34";
      failureFormat[3, 2] = "Not Available";
      failureFormat[4, 0] = "18";
      failureFormat[4, 2] = "Not Available";
      failureFormat[5, 0] = "6";
      failureFormat[5, 2] = "Not Available";
      failureFormat[6, 0] = "5";
      failureFormat[6, 2] = "Not Available";
      failureFormat[7, 0] = "17";
      failureFormat[7, 2] = "Not Available";
      failureFormat[8, 0] = "13";
      failureFormat[8, 2] = "Not Available";
      videoFormats = failureFormat;
    }
    #endregion

    #region Properties
    /// <summary>
    /// Holds the thumbnail URI of the entry a worker started most recently, not the media URL.
    /// </summary>
    public string currentlyDownloadingURI
    {
      get { return _currentlyDownloadingURI; }
    }

    public int savedFileQuality
    {
      get { return _savedFileQuality; }
      set { _savedFileQuality = value; }
    }

    public bool isProcessing
    {
      get { return _isProcessing; }
      set { _isProcessing = value; }
    }

    public bool downloadCompletedForCurrentFile
    {
      get { return _downloadCompletedForCurrentFile; }
      set { _downloadCompletedForCurrentFile = value; }
    }

    public string savedFileFullPath
    {
      get { return _savedFileFullPath; }
      set { _savedFileFullPath = value; }
    }
    #endregion

    #region Private Support Methods
    /// <summary>
    /// This launches one BackgroundWorker per entry, keeping at most maxSimultaneousDownload
    /// running, and blocks until the workers finish or isProcessing is cleared.
    /// </summary>
    private void downloadYoutubeURI(ref ArrayList entries, string theFolderPath, int theDefaultSaveFormat, int maxSimultaneousDownload)
    {
      try
      {
        SelectedEntries = entries;
        folderPath = theFolderPath;
        defaultSaveFormat = theDefaultSaveFormat;
        // The counter is reset for each batch. Workers raise it before they start and lower it in
        // backgroundDownload_RunWorkerCompleted.
        totalDownloadInProgress = 0;
        isProcessing = true;
        _downloadCompletedForCurrentFile = false;
        foreach (YoutubeFields fields in entries)
        {
          BackgroundWorker worker = new BackgroundWorker();
          worker.WorkerSupportsCancellation = true;
          worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundDownload_RunWorkerCompleted);
          worker.DoWork += new DoWorkEventHandler(backgroundDownload_DoWork);
          // Incrementing before RunWorkerAsync lets the throttle below see the new worker at once.
          // With maxSimultaneousDownload 2, the second start makes the count 2, and the loop waits
          // until one worker completes.
          Interlocked.Increment(ref totalDownloadInProgress);
          worker.RunWorkerAsync(fields);
          while (!(totalDownloadInProgress < maxSimultaneousDownload))
          {
            System.Threading.Thread.Sleep(250);
            // When the worker was started on the UI thread, RunWorkerCompleted arrives through the
            // message loop, so DoEvents is what lets the count fall here.
            Application.DoEvents();
          }
        }
        // This wait ends when the last worker has finished, or when another caller sets
        // isProcessing false.
        while (isProcessing && totalDownloadInProgress > 0)
        {
          System.Threading.Thread.Sleep(250);
          Application.DoEvents();
        }
        System.Threading.Thread.Sleep(500);
        isProcessing = false;
      }
      catch (Exception)
      {
        throw;
      }
      finally
      {
        // fraction counts the finished files of one batch only, so it is zeroed even when starting
        // a worker throws.
        fraction = 0;
      }
    }
    #endregion
    
    #region Private Support Methods
    void backgroundDownload_DoWork(object sender, DoWorkEventArgs e)
    {
      YoutubeFields fields = (YoutubeFields)e.Argument;
      HttpWebRequest request;
      HttpWebResponse response;
      Stream SourceStream;
      Stream TargetStream;
      string content = null;
      string fmt_url_uri = null;
      // A batch stopped before this worker ran skips it, but the worker still counts as completed.
      if (isProcessing == false) return;
      _currentlyDownloadingURI = fields.thumbnailURI;
      // Each worker parses its page into its own table, so parallel workers and earlier videos
      // leave no URLs in it. The table is published when the file is complete.
      YoutubeProvider page = new YoutubeProvider();
      content = page.getContent(fields.youtubeURI);
      // This must follow getContent, because it parses that method's result and fills the
      // worker's videoFormats table.
      page.getVideoFormat(ref content);
      // This local table shadows the field, which is replaced by it only after a complete
      // download.
      string[,] videoFormats = page.videoFormats;
      long packetDownloaded;
      string saveFileExt = "flv";

      // Row defaultSaveFormat is tried first, then rows 0 to 8 in order, and a row counts only if
      // it has a URL. With defaultSaveFormat 3 and no URL in rows 3 and 0 but one in row 1, row 1
      // is used with the mp4 extension. If no row has a URL, the worker returns without creating a
      // file. A defaultSaveFormat outside 0 to 8 throws here and surfaces as e.Error.
      if (videoFormats[defaultSaveFormat, 1] != null)
      {
        // savedFileQuality is shared, so with parallel workers it holds the row chosen last.
        _savedFileQuality = defaultSaveFormat;
        fmt_url_uri = videoFormats[defaultSaveFormat, 1];
        saveFileExt = getFileFormat(defaultSaveFormat);
      }
      else
      {
        if (videoFormats[0, 1] != null)
        {
          _savedFileQuality = 0;
          fmt_url_uri = videoFormats[0, 1];
          saveFileExt = getFileFormat(0);
        }
        else
        {
          if (videoFormats[1, 1] != null)
          {
            _savedFileQuality = 1;
            fmt_url_uri = videoFormats[1, 1];
            saveFileExt = getFileFormat(1);
          }
          else
          {
            if (videoFormats[2, 1] != null)
            {
              _savedFileQuality = 2;
              fmt_url_uri = videoFormats[2, 1];
              saveFileExt = getFileFormat(2);
            }
            else
            {
              if (videoFormats[3, 1] != null)
              {
                _savedFileQuality = 3;
                fmt_url_uri = videoFormats[3, 1];
                saveFileExt = getFileFormat(3);
              }
              else
              {
                if (videoFormats[4, 1] != null)
                {
                  _savedFileQuality = 4;
                  fmt_url_uri = videoFormats[4, 1];
                  saveFileExt = getFileFormat(4);
                }
                else
                {
                  if (videoFormats[5, 1] != null)
                  {
                    _savedFileQuality = 5;
                    fmt_url_uri = videoFormats[5, 1];
                    saveFileExt = getFileFormat(5);
                  }
                  else
                  {
                    if (videoFormats[6, 1] != null)
                    {
                      _savedFileQuality = 6;
                      fmt_url_uri = videoFormats[6, 1];
                      saveFileExt = getFileFormat(6);
                    }
                    else
                    {
                      if (videoFormats[7, 1] != null)
                      {
                        _savedFileQuality = 7;
                        fmt_url_uri = videoFormats[7, 1];
                        saveFileExt = getFileFormat(7);
                      }
                      else
                      {
                        if (videoFormats[8, 1] != null)
                        {
                          _savedFileQuality = 8;
                          fmt_url_uri = videoFormats[8, 1];
                          saveFileExt = getFileFormat(8);
                        }
                        else return;
                      }
                    }
                  }
                }
              }
            }
          }
        }
      }

      string outputFileComment = fields.comments;

      // The request and GetResponse sit before the try, so an HTTP failure ends the worker through
      // e.Error before any file is created.
      request = (HttpWebRequest)WebRequest.Create(fmt_url_uri);
      request.Method = "GET";
      response = (HttpWebResponse)request.GetResponse();
      TargetStream = null;
      // The file and the response are closed on errors too, so the connection is handed back.
      try
      {
        fileSize = response.ContentLength;

        const int packetSize = 8192;
        byte[] Buffer = new byte[packetSize];
        SourceStream = response.GetResponseStream();

        outputFileComment = outputFileComment + "(" + System.DateTime.Now + ")";
        // The timestamp's separators such as ':' cannot appear in a file name, so \ / : * ? " < > |
        // are replaced with spaces after it is appended.
        outputFileComment = Regex.Replace(outputFileComment, @"[\\/:*?""<>|]", " ");
        // folderPath is joined without a separator, so it must end with one.
        TargetStream = new FileStream(folderPath + outputFileComment + "." + saveFileExt, FileMode.Create);

        // Each worker keeps its own position and length; the shared fields only show progress.
        long position = 0;
        // ContentLength is -1 when the server sends no length. In that case no clamping happens,
        // the loop runs until Read returns 0, and the completion branch never sets the saved path
        // or the completed flag.
        long length = response.ContentLength;

        // The loop reads 8192-byte packets and also ends when Read returns 0 or isProcessing is
        // cleared; a stopped download leaves a partial file behind.
        do
        {
          packetDownloaded = SourceStream.Read(Buffer, 0, packetSize);
          // If the stream yields more bytes than the declared length, the packet is cut. At length
          // 10000 and position 8192, a read of 8192 bytes is cut to 1808.
          if (length > 0 && position + packetDownloaded > length)
          {
            packetDownloaded = (int)(length - position);
          }
          TargetStream.Position = position;
          TargetStream.Write(Buffer, 0, (int)packetDownloaded);
          position = position + packetDownloaded;
          // These shared writes only feed getCurrentPercentage and getOverallPercentage.
          fileSize = length;
          StartPosition = position;
          // Reaching the declared length publishes this worker's format table, the saved path and
          // the completed flag, then leaves the loop.
          if (length > 0 && position >= length)
          {
            this.videoFormats = videoFormats;
            _savedFileFullPath = folderPath + outputFileComment + "." + saveFileExt;
            _downloadCompletedForCurrentFile = true;
            break;
          }
        }
        while (packetDownloaded > 0 && isProcessing);
      }
      finally
      {
        if (TargetStream != null) TargetStream.Close();
        response.Close();
      }
      // Resetting the shared position makes the current percentage 0 until another worker writes.
      StartPosition = 0;
      // This line runs after a complete file, a stream end or a stop, but not after the early
      // returns or an exception.
      lock (SelectedEntries) fraction++;   // the variable 'fraction' is the total number of videos downloaded
    }

    void backgroundDownload_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      // Every worker ends here, whichever way it left DoWork, so the throttle always moves on.
      Interlocked.Decrement(ref totalDownloadInProgress);
      // The exception from DoWork is only shown: the entry is not retried, and the batch goes on.
      if (e.Error != null)
        MessageBox.Show(e.Error.Message);
    }

    void backgroundDownload_ProgressChanged(object sender, ProgressChangedEventArgs e)
    {

    }
    #endregion

    #region Public Methods
    /// <summary>
    /// Adds the current file's share to the finished files and divides by the batch size. With 4
    /// entries, 1 finished and 2.5 MB of a 10 MB file read, the result is (25 + 100) / 4 = 31.
    /// </summary>
    public int getOverallPercentage()
    {
      if (SelectedEntries != null && SelectedEntries.Count != 0 && fileSize != 0)
        return (int)((((double)(StartPosition * 100) / fileSize)
                     +(fraction*100))/SelectedEntries.Count);
      return 0;
    }

    /// <summary>
    /// With 4096 of 8192 bytes read, it returns 50; while fileSize is 0, it returns 0.
    /// </summary>
    public int getCurrentPercentage()
    {
      if (fileSize != 0)
        return (int)((double)(StartPosition * 100) / fileSize);
      return 0;
    }

    /// <summary>
    /// This returns the live field, so a later search clears the list the caller holds.
    /// </summary>
    public ArrayList GetProviderEntries()
    {
      return youtubeEntries;
    }

    /// <summary>
    /// Blocks until the batch ends. The entries must be YoutubeFields, because each worker casts
    /// its argument to that type.
    /// </summary>
    public void SearchnDownloadVideos(ref ArrayList toDownload, string folderPath, int defaultSaveFormat, int maxSimultaneousDownload)
    {
        downloadYoutubeURI(ref toDownload, folderPath, defaultSaveFormat, maxSimultaneousDownload);
    }

    public void SearchnDownloadVideos(string keyWords, int max, string folderPath,
                                            bool shouldDownload, int defaultSaveFormat, int startSearc)
    {
      lock (searchLock)
      {
        toDownload = max;
        downloaded = 0;
        HttpWebRequest rq;
        HttpWebResponse re;

        XmlDocument xmlDoc = new XmlDocument();

        string xpath = "//ns:entry";
        string youtubeURL = "ns:link[@type='text/html']/attribute::href";
        string youtubeThumbnail = "media:group/media:thumbnail/attribute::url";
        string comments = "ns:title";
        YoutubeFields fields = new YoutubeFields();

        try
        {
          youtubeEntries.Clear();
          isProcessing = true;

          while (isProcessing)
          {  
            // startSearc only shifts the start index of a page under 50 and of the page of 49;
            // pages of 50 start at downloaded + 1.
            if (toDownload < 50)
            {
              rq = System.Net.WebRequest.Create("http://gdata.youtube.com/feeds/api/videos?vq=" + HttpUtility.UrlEncode(keyWords) + "&start-index=" + (downloaded + startSearc) + "&max-results=" + toDownload) as HttpWebRequest;
              downloaded = downloaded + toDownload;
              toDownload = 0;
            }
            else
            {
              // After 19 pages of 50, downloaded is 950, and this page of 49 brings it to 999,
              // where the loop stops.
              if (downloaded == 950)
              {
                rq = System.Net.WebRequest.Create("http://gdata.youtube.com/feeds/api/videos?vq=" + HttpUtility.UrlEncode(keyWords) + "&start-index=" + (downloaded + startSearc) + "&max-results=49") as HttpWebRequest;
                downloaded = downloaded + 49;
              }
              else
              {
                rq = System.Net.WebRequest.Create("http://gdata.youtube.com/feeds/api/videos?vq=" + HttpUtility.UrlEncode(keyWords) + "&start-index=" + (downloaded + 1) + "&max-results=50") as HttpWebRequest;
                downloaded = downloaded + 50;
              }
              toDownload = max - downloaded;
            }

            rq.Method = "GET";

             re = rq.GetResponse() as HttpWebResponse;       

            xmlDoc.Load(new StringReader(new StreamReader(re.GetResponseStream()).ReadToEnd()));
            // Closing hands the connection back; Mono keeps it until then, and the third search
            // would wait for it.
            re.Close();
            XmlNamespaceManager nsManager = new XmlNamespaceManager(xmlDoc.NameTable);
            nsManager.AddNamespace("ns", "http://www.w3.org/2005/Atom");
            XmlNamespaceManager nsManager2 = new XmlNamespaceManager(xmlDoc.NameTable);
            nsManager2.AddNamespace("media", "http://search.yahoo.com/mrss/");
            XmlNodeList resultNodes = xmlDoc.SelectNodes(xpath, nsManager);
            // An empty page ends the search early and keeps the entries gathered so far.
            if (resultNodes.Count == 0)
            {
              break;
            }
            foreach (XmlNode node in resultNodes)
            {
              // A missing link, thumbnail or title node makes SelectSingleNode return null. The
              // resulting exception ends the search through the general catch and keeps the
              // earlier entries.
              fields.youtubeURI = node.SelectSingleNode(youtubeURL, nsManager).Value;
              fields.thumbnailURI = node.SelectSingleNode(youtubeThumbnail, nsManager2).Value;
              fields.comments = node.SelectSingleNode(comments, nsManager).InnerText;
              fields.videoID = getVideoID(fields.youtubeURI);
              youtubeEntries.Add(fields);
            }
            if ((toDownload <= 0) || (downloaded == 999))
            {
              break;
            }
          }
        }
        catch (System.TimeoutException te)
        {
          MessageBox.Show(te.Message);
        }
        catch (Exception x)
        {
          MessageBox.Show(x.Message);
        }
        // The flag is shared, so clearing it here also stops any download loop running at the same
        // time.
        isProcessing = false;
      }
    }

    /// <summary>
    /// Returns the 11 characters after the first "?v=", such as "abcdefghijk" from
    /// "watch?v=abcdefghijk&amp;x=1", or null when there is no "?v=". If fewer than 11 characters
    /// remain, Substring throws.
    /// </summary>
    public string getVideoID(string videoURL)
    {
      string userString = "?v=";
      int userPos = videoURL.IndexOf("?v=");
      if (userPos < 0)
      {
        return null;
      }
      int userStart = userPos + userString.Length;
      string videoID = videoURL.Substring(userStart, 11);
      return videoID;
    }
    #endregion

    #region Public Fields
    /// <summary>
    /// downloadYoutubeURI sets these for each batch, and every worker reads them.
    /// </summary>
    string folderPath = "";
    int defaultSaveFormat = 0;
    /// <summary>
    /// Changed only through Interlocked, by the starting loop and by the completion handler.
    /// </summary>
    int totalDownloadInProgress = 0;

    public string[,] videoFormats;

    /// <summary>
    /// Maps a row index to a file extension; any other number gets flv, the same as the worker's
    /// default.
    /// </summary>
    public string getFileFormat(int formatID)
    {
      switch (formatID)
      {
        case 0:
          return "mp4";
        case 1:
          return "mp4";
        case 2:
          return "flv";
        case 3:
          return "flv";
        case 4:
          return "mp4";
        case 5:
          return "flv";
        case 6:
          return "flv";
        case 7:
          return "3gp";
        case 8:
          return "3gp";
        default:
          return "flv";
      }
    }

    public string[,] VideoFormats
    {
      set { videoFormats = value; }
      get { return videoFormats; }
    }

    /// <summary>
    /// Fills columns 1 and 2 of the table from a format map string as returned by getContent, and
    /// removes each matched entry from the caller's string.
    /// </summary>
    public void getVideoFormat(ref string fmturl)
    {
      for (int i = 0; i < 9; i++)
      {
        int valueStart = 0;
        int valueEnd = 0;
        // An entry has the form key|url, and the URL runs to the next comma, which is why
        // getContent appends one after the last entry.
        string sWord = videoFormats[i, 0] + "|";

        string sEnd = ",";

        valueStart = fmturl.IndexOf(sWord, StringComparison.CurrentCultureIgnoreCase);

        if (valueStart >= 0)
        {
          // A failure leaves the row as far as it got. With no comma after the key, column 1 stays
          // empty; if the HEAD request fails, the URL is kept and its size stays "Not Available".
          try
          {
            valueEnd = fmturl.IndexOf(sEnd, valueStart, StringComparison.CurrentCultureIgnoreCase);
            videoFormats[i, 1] = fmturl.Substring(
              valueStart + sWord.Length,
              valueEnd - (valueStart + sWord.Length));

            // Removing the handled text keeps a later, shorter key such as "5|" from matching
            // inside "35|".
            fmturl = fmturl.Replace(sWord + videoFormats[i, 1] + ",", "");
            // A HEAD request with a 10-second timeout asks only for the length, so the size can be
            // shown before any download.
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(videoFormats[i, 1]);
            request.Method = "HEAD";
            request.Timeout = 10000;
            HttpWebResponse response = (HttpWebResponse)request.GetResponse();
            // The integer division keeps one decimal place: 5,767,168 bytes gives 57,671,680 /
            // 1,048,576 = 55, then 5.5, shown as "5.5 MB".
            float fileSizeInMegaBytes = (response.ContentLength * 10 / 1048576);
            fileSizeInMegaBytes = fileSizeInMegaBytes / 10;
            videoFormats[i, 2] = fileSizeInMegaBytes.ToString() + " MB";
            response.Close();
          }
          catch // Ignore Errors
          {
          }
        }
      }
    }

    /// <summary>
    /// Returns the URL-decoded format map with a trailing comma. If the page contains "Error:" or
    /// has no map, it returns the normalized page URL itself; an unaccepted URL ends the
    /// application.
    /// </summary>
    public string getContent(string url)
    {
      Uri uri = new Uri(url);
      if (url == string.Empty) return null;
      String result;

      string u = url;
      // Both the www host and the /v/ form are rewritten to the single watch?v= form that the
      // check below accepts.
      u = u.Replace("www.youtube.com", "youtube.com");
      if (u.IndexOf("http://youtube.com/v/") >= 0)
        u = u.Replace("http://youtube.com/v/", "http://youtube.com/watch?v=");
      if (u.IndexOf("http://youtube.com/watch?v=") < 0)
      {
        MessageBox.Show("Invalid URL");
        Application.Exit();
        return null;
      }

      try
      {
        WebClient Web = new WebClient();
        result = Web.DownloadString(u);

        // If the page contains "Error:" or has no format map, nothing is extracted and u stays the
        // normalized page URL.
        if (result.IndexOf("Error:") < 0 && result.IndexOf("fmt_url_map=", StringComparison.CurrentCultureIgnoreCase) >= 0)
        {
          int valueStart = 0;
          int valueEnd = 0;
          string sWord = "fmt_url_map=";
          string sEnd = "&csi_page_type=";

          valueStart = result.IndexOf(sWord, StringComparison.CurrentCultureIgnoreCase);
          valueEnd = result.IndexOf(sEnd, valueStart, StringComparison.CurrentCultureIgnoreCase);
          // The map runs from after "fmt_url_map=" to "&csi_page_type=". A page without that end
          // marker makes Substring throw, which is shown before the application exits.
          u = result.Substring(valueStart + sWord.Length, valueEnd - (valueStart + sWord.Length));
          u = HttpUtility.UrlDecode(u);
          u = u + ",";
          try
          {
            // 28 is the length of the searched meta title prefix, so titleStart points at the
            // first character of the title text.
            int titleStart = result.IndexOf("<meta name=\"title\" content=\"") + 28;
            int titleEnd = result.IndexOf("\">", titleStart + 1);
            string videoTitle = result.Substring(titleStart, titleEnd - titleStart);
            videoFormats[0, 3] = videoTitle;
          }
          catch
          {
          }
        }
      }
      catch (Exception ex)
      {
        // A failed page load is shown and the application exits, yet the method still returns the
        // normalized URL.
        MessageBox.Show(ex.Message);
        Application.Exit();
      }

      return u.Trim();
    }
    #endregion

  }    // Class YoutubeProvider
}      // Namespace SearchProviders
