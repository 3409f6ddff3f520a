/*
 * Downloads one video file chosen on the single-download tab and keeps the form's controls in step
 * with it. A click picks a row of singleDownloadVideoURLs and an extension. downloadSingleFile
 * builds the save path and starts Download on its own thread, passing the bytes already on disk as
 * the offset. Download streams a ranged HTTP response into that file and marshals progress and the
 * final result to the UI thread with Invoke. Pause, resume and cancel work with the worker through
 * shared fields: goPause, cancelSingleFileDownloadJob, the save path and URL, and the open
 * response and streams that the UI thread closes to break a blocked read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Net;
using System.ComponentModel;
using System.Web;
using BraneLin.Properties;
using System.Management;
using SearchProviders;

namespace BraneLin
{
    public partial class frmMain : Form
    {
        #region Download print event methods

        //downlaoding a single file.
        private void downloadSingleFile(String fileURL, string fileType)
        {
            // Starts a download of fileURL into the chosen folder, with fileType appended as the
            // extension. Any earlier download thread is aborted and cleared first, so only one
            // Download thread uses the shared stream fields.
            if (thrDownload != null)
            {
                thrDownload.Abort();
                thrDownload = null;
            }

            if ((thrDownload != null && thrDownload.ThreadState == System.Threading.ThreadState.Running))
            {
                MessageBox.Show(Properties.Resources.DownloadIsInProgress,
                    Properties.Resources.DownloadInProgress, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // The default folder box is used when it names an existing directory; otherwise
                // the folder dialog is shown. A cancelled dialog returns null, which ends the
                // method before any flag or control has changed.
                String saveFilePath = "";
                if(txtDefaultDownloadFolder.Text.Trim() != String.Empty && Directory.Exists(txtDefaultDownloadFolder.Text.Trim()))
                {
                    saveFilePath = txtDefaultDownloadFolder.Text.Trim();
                }
                else if(txtDefaultDownloadFolder.Text.Trim() == String.Empty || !Directory.Exists(txtDefaultDownloadFolder.Text.Trim()))
                {
                    saveFilePath = setDefaultDownloadDirectory();
                }
                else
                {
                    saveFilePath = setDefaultDownloadDirectory();
                }
                if (saveFilePath == null || saveFilePath == String.Empty) return;
                // get folder to save the file
                labelSinleFileDownloadPercent.Text = Properties.Resources.DownloadStarting;
                // The thread is created here but started only at the end, after the shared fields
                // it reads have been set.
                thrDownload = new Thread(new ParameterizedThreadStart(Download));

                btnPauseResume.Enabled = true;
                btnPauseResume.Text = Properties.Resources.Pause;
                
                // Without a name typed by the user, the value in column 3 of row 0 of
                // singleDownloadVideoURLs names the file. Example: folder D:\Media, name clip and
                // fileType .flv give D:\Media\clip.flv, after the name has passed through
                // cleanFileName.
                String saveFileName = "";
                if (txtSaveSingleFileAs.Text.Trim() == String.Empty)
                    saveFileName = singleDownloadVideoURLs[0, 3];
                else
                    saveFileName = txtSaveSingleFileAs.Text.Trim();
                saveFilePath = saveFilePath + "\\" + cleanFileName(saveFileName) + fileType;

                progressBarSingleDownload.Value = 0;
                singleFileDOwnloadItemVisible(true);
                enableDownloadLinkForSibleDownload(false);

                // Both flags are cleared before the thread starts, because Download's loop, catch
                // and finally read them. A flag left over from an earlier pause or cancel would
                // stop the new job or hide its result.
                cancelSingleFileDownloadJob = false;
                goPause = false;
                // Download takes only the offset as its argument and reads the target path and URL
                // from these two fields.
                saveSingleFileTo = saveFilePath;
                singleFileURL = fileURL;

                Int64 startPosition = 0;
                // An existing file with that name is treated as a partial download. Its length
                // becomes the offset, so Download asks for the rest and appends it. Example: 300
                // bytes on disk start the range at byte 300.
                if (File.Exists(saveSingleFileTo))
                {
                    startPosition = new FileInfo(saveSingleFileTo).Length;
                }
                thrDownload.Start(startPosition);
            }
        }

        /// <summary>
        /// Shows or hides the progress bar, its caption label, the percent text and the cancel
        /// button together.
        /// </summary>
        private void singleFileDOwnloadItemVisible(bool isVisible)
        {
            progressBarSingleDownload.Visible = isVisible;
            label5.Visible = isVisible;
            labelSinleFileDownloadPercent.Visible = isVisible;
            btnCancelSingleFileDownload.Visible = isVisible;
        }

        /// <summary>
        /// Locks or unlocks the URL, format, name and start controls, so no second download can be
        /// started from them while one runs. It is false during a download and true when the
        /// download ends or is cancelled.
        /// </summary>
        private void enableDownloadLinkForSibleDownload(bool isEnable)
        {
            cbAvailableSingleFileFormat.Enabled = isEnable;
            btnDownloadSingleFile.Enabled = isEnable;
            txtSingleVideoURL.Enabled = isEnable;
            btnGetSingleVideoInfo.Enabled = isEnable;
            btnPasteSinbleURL.Enabled = isEnable;
            txtSaveSingleFileAs.Enabled = isEnable;
        }

        private void btnPauseSinleDownload_Click(object sender, EventArgs e)
        {
            cancelSingleFileDownloadJob = false;
            btnCancelSingleFileDownload.Enabled = true;
        }

        private void btnCancelSingleFileDownload_Click(object sender, EventArgs e)
        {
            // The flag is set first, so the worker treats the broken read as a cancel: its catch
            // leaves badURL false, its finally deletes the partial file and it shows no message.
            cancelSingleFileDownloadJob = true;
            btnCancelSingleFileDownload.Visible = false;
            // Closing the response and file streams from the UI thread makes a Read that is
            // waiting in Download fail at once.
            if (strResponse != null)
            {
                strResponse.Close();
            }
            if (strLocal != null)
            {
                strLocal.Close();
            }
            if(thrDownload != null)
                thrDownload.Abort();
            // A paused download's thread has already ended, so its partial file is deleted here.
            if (goPause && File.Exists(saveSingleFileTo))
                File.Delete(saveSingleFileTo);

            // The worker reports nothing for a cancel, so the controls are reset here.
            progressBarSingleDownload.Value = 0;
            labelSinleFileDownloadPercent.Text = Properties.Resources.DownloadStopped;
            btnPauseResume.Enabled = false;

            singleFileDOwnloadItemVisible(false);

            enableDownloadLinkForSibleDownload(true);
        }

        /// <summary>
        /// Downloads arr[0] into arr[1] with a WebClient, creating or overwriting the file, so this
        /// path never resumes. A first request only reads the Content-Length used for progress. The
        /// cancel flag is checked after each read, and a cancel sets e.Cancel so that
        /// RunWorkerCompleted skips its message.
        /// </summary>
        private void backgroundworkerSingleDownload_DoWork(object sender, DoWorkEventArgs e)
        {
            //declare the sneder as backgroundWorker
            BackgroundWorker backgroundworkerSingleDownload = sender as BackgroundWorker;
            ArrayList arr = (ArrayList)e.Argument;
            // get the file URL value
            String fileURL = arr[0].ToString();
            //get the file path value.
            String filePath = arr[1].ToString();

            Uri remoteFileUri = new Uri(fileURL);

            HttpWebRequest webRequest = WebRequest.Create(remoteFileUri) as System.Net.HttpWebRequest;
            HttpWebResponse webResponse = (HttpWebResponse)webRequest.GetResponse();
            webResponse.Close();
            long fileLength = webResponse.ContentLength;

            long totalDownloadedByte = 0;
            using (WebClient client = new WebClient())
            {
                using (Stream source = client.OpenRead(new Uri(fileURL)))
                {
                    using (Stream target = new FileStream(filePath, FileMode.Create, FileAccess.Write, FileShare.None))
                    {
                        int bytesRead = 0;
                        // Reads in 2048-byte chunks. Progress is measured against the
                        // Content-Length, and not reported when the length is -1.
                        byte[] data = new byte[2048];

                        while ((bytesRead = source.Read(data, 0, data.Length)) > 0)
                        {
                            if (cancelSingleFileDownloadJob)
                            {
                                e.Cancel = true;
                                break;
                            }
                            target.Write(data, 0, bytesRead);
                            totalDownloadedByte = totalDownloadedByte + bytesRead;
                            double totalBytesRead = totalDownloadedByte;
                            double totalBytes = fileLength;
                            double progressD = totalBytesRead / totalBytes;
                            // The cast truncates. Example: 1,023 of 2,048 bytes gives 0.4995 and
                            // reports 49; 512,000 of 1,024,000 reports 50.
                            Int32 progress = (Int32)(progressD * 100);
                            if (fileLength > 0)
                                backgroundworkerSingleDownload.ReportProgress(progress);
                        }
                        target.Close();
                    }
                    source.Close();
                }
            }
        }

        private void backgroundworkerSingleDownload_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            isProcessing = false;
            // Success is reported only when the work ran to the end, and an error reports a
            // failure. A cancel reports nothing, as the cancel button has already reset the UI.
            if (!e.Cancelled)
                downloadCompleted(e.Error == null);
        }

        /// <summary>
        /// Ends a download on the UI thread: it hides the progress controls, unlocks the inputs,
        /// lists the file on success and shows a success or failure box. Download's finally calls
        /// it through Invoke with !badURL.
        /// </summary>
        private void downloadCompleted(bool showSuccessMessage)
        {
            singleFileDOwnloadItemVisible(false);
            enableDownloadLinkForSibleDownload(true);
            // Invoke marshals to the UI thread. This is needed when downloadCompleted is reached
            // from a thread other than the UI thread, and harmless when it is already on it. Only a
            // downloaded file is listed.
            if (showSuccessMessage)
                this.Invoke(new addDowloadedFileToListDelegate(addDowloadedFileToList), new object[] { singleDownloadVideoURLs, saveSingleFileTo });
            isProcessing = false;
            if (showSuccessMessage)
            {
                MessageBox.Show(this, Properties.Resources.FileDownloaded, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show(this, Properties.Resources.DownloadFailed, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// BackgroundWorker raises this event through the synchronization context it was started
        /// on, which on the form's thread lets the controls be set directly. Example: 42 shows
        /// (42%).
        /// </summary>
        private void backgroundworkerSingleDownload_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressBarSingleDownload.Value = e.ProgressPercentage;
            labelSinleFileDownloadPercent.Text = "(" + e.ProgressPercentage.ToString() + "%)";
        }

        #endregion

        #region Single file download

        /// <summary>
        /// The combo text picks a row of singleDownloadVideoURLs, whose column 1 holds the URL
        /// passed on, and it picks the file extension. downloadedFormat keeps that row so
        /// addDowloadedFileToList can read the format id from column 0 of the same row. Example:
        /// MP4HD720p selects row 1 and .mp4.
        /// </summary>
        private void btnDownloadSingleFile_Click(object sender, EventArgs e)
        {
          

            if (cbAvailableSingleFileFormat.Text == Properties.Resources.MP4HD1080P)
            {
                downloadedFormat = 0;
                downloadSingleFile(singleDownloadVideoURLs[0, 1], @".mp4");
            }
            else if (cbAvailableSingleFileFormat.Text == Properties.Resources.MP4HD720p)
            {
                downloadedFormat = 1;
                downloadSingleFile(singleDownloadVideoURLs[1, 1], @".mp4");
            }
            else if (cbAvailableSingleFileFormat.Text == Properties.Resources.FLVHD480p)
            {
                downloadedFormat = 2;
                downloadSingleFile(singleDownloadVideoURLs[2, 1], @".flv");
            }
            else if (cbAvailableSingleFileFormat.Text == Properties.Resources.FLVHD360p)
            {
                downloadedFormat = 3;
                downloadSingleFile(singleDownloadVideoURLs[3, 1], @".flv");
            }
            else if (cbAvailableSingleFileFormat.Text == Properties.Resources.MP4iPod270p)
            {
                downloadedFormat = 4;
                downloadSingleFile(singleDownloadVideoURLs[4, 1], @".mp4");
            }
            else if (cbAvailableSingleFileFormat.Text == Properties.Resources.FLVOLDHD)
            {
                downloadedFormat = 5;
                downloadSingleFile(singleDownloadVideoURLs[5, 1], @".flv");
            }
            else if (cbAvailableSingleFileFormat.Text == Properties.Resources.FLVOLDLD)
            {
                downloadedFormat = 6;
                downloadSingleFile(singleDownloadVideoURLs[6, 1], @".flv");
            }
            else if (cbAvailableSingleFileFormat.Text == Properties.Resources.GP3HmobileStereo)
            {
                downloadedFormat = 7;
                downloadSingleFile(singleDownloadVideoURLs[7, 1], @".3gp");
            }
            else if (cbAvailableSingleFileFormat.Text == Properties.Resources.GPHmobilemono)
            {
                downloadedFormat = 8;
                downloadSingleFile(singleDownloadVideoURLs[8, 1], @".3gp");
            }
            else
            {
                // Text that matches none of the known formats, such as an empty combo, starts
                // nothing.
                MessageBox.Show(this, Properties.Resources.selectFileFormat, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Spins until searchProvider.isProcessing turns true. Then, every 100 ms, it reads the
        /// percentage and queues updates of the single-download bar and label with BeginInvoke,
        /// which returns without waiting for the UI thread. The loop ends when the flag turns
        /// false, and any exception is shown in a message box.
        /// </summary>
        private void updateSingleDownloadStatus()
        {
            try
            {
                while (searchProvider.isProcessing == false)
                {
                    //wait until flag is ypdated
                }
                while(searchProvider.isProcessing == true)
                {
                    int perc = searchProvider.getCurrentPercentage();
                    pbarCurrentStatus.BeginInvoke(delegatePbarUpdate, new object[] { progressBarSingleDownload, perc });
                    labelSinleFileDownloadPercent.BeginInvoke(delegateStatusUpdate, new object[] { labelSinleFileDownloadPercent, perc + "% Completed" });

                    System.Threading.Thread.Sleep(100);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }
        #endregion

        //Set a default directory to which everything will be downlaoded. Users can change the default dir.
        private void btnDefaultDownloadFolder_Click(object sender, EventArgs e)
        {
                // The dialog's result is assigned directly, so cancelling the dialog leaves the
                // box empty. btnDefaultDownloadFolder_Click_1 keeps the old text instead.
                txtDefaultDownloadFolder.Text = setDefaultDownloadDirectory();
        }

        /// <summary>
        /// Shows a folder picker and returns the chosen path, or null when the dialog is not
        /// confirmed; callers treat null as no folder. The wait cursor is reset on both paths.
        /// </summary>
        private string setDefaultDownloadDirectory()
        {
            // Set the waitcursor
            Cursor.Current = Cursors.WaitCursor;
            using (FolderBrowserDialog folderDialog = new FolderBrowserDialog())
            {
                folderDialog.Description = Properties.Resources.SelectAFolder;
                if (folderDialog.ShowDialog() == DialogResult.OK)
                {
                    // DoEvents lets pending window messages, such as repaints left by the closed
                    // dialog, run before the method returns.
                    Application.DoEvents();
                    Cursor.Current = Cursors.Default;
                    return folderDialog.SelectedPath;
                }
                Cursor.Current = Cursors.Default;
                return null;
            }
        }

        //paste singel URL from clipboard to the single url textBox txtSingleVideoURL
        private void btnPasteSinbleURL_Click(object sender, EventArgs e)
        {
            if (Clipboard.ContainsText())
            {
                // Clearing the box first makes the paste replace its whole text rather than insert
                // at the caret. The resulting TextChanged updates the info button.
                txtSingleVideoURL.Text = "";
                txtSingleVideoURL.Paste();
            }
        }

        /// <summary>
        /// Runs on the UI thread through Invoke from Download. The percent uses integer division,
        /// and the label shows the counts in thousands of bytes. Example: 300,000 of 1,000,000
        /// bytes gives 30, shown with 300 and 1000.
        /// </summary>
        private void UpdateProgress(Int64 BytesRead, Int64 TotalBytes)
        {
            PercentProgress = Convert.ToInt32((BytesRead * 100) / TotalBytes);
            progressBarSingleDownload.Value = PercentProgress;
            labelSinleFileDownloadPercent.Text = String.Format(Properties.Resources.DownloadProgressionParameters3, BytesRead / 1000, TotalBytes / 1000, PercentProgress);
        }

        /// <summary>
        /// Runs on the worker thread started with the byte count already on disk. A start point
        /// above zero resumes by appending from that offset, and zero starts a fresh file. UI
        /// updates always go through Invoke. The finally block reports success only when the loop
        /// ran to the end without pause, cancel or error, and reports failure when badURL is set
        /// and the job was not paused or cancelled (their abort can land in a request's catch).
        /// </summary>
        private void Download(Object startPoint)
        {
            // badURL marks the failures that get reported: two failed requests, a file that cannot
            // be opened, or a read error that is not a pause or cancel.
            bool badURL = false;
            Int64 startAt;
            isProcessing = true;
            try
            {
                startAt = Convert.ToInt64(startPoint);

                // Before resuming, a HEAD request checks whether the file on disk already holds
                // the whole length. Example: 5,000,000 bytes on disk and a length of 5,000,000
                // return here, and the finally reports success without fetching any data. Any
                // error in this check is ignored, and the ranged request follows.
                if (startAt > 0)
                {
                    try
                    {
                        HttpWebRequest fileSizeRequest = (HttpWebRequest)WebRequest.Create(singleFileURL);
                        fileSizeRequest.Method = "HEAD";
                        fileSizeRequest.Timeout = 10000;
                        HttpWebResponse fileSizeRes = (HttpWebResponse)fileSizeRequest.GetResponse();
                        // ContentLength is -1 when the server sends no length, so the early return
                        // is then never taken.
                        Int64 length = fileSizeRes.ContentLength;
                        fileSizeRes.Close();

                        if (startAt == length)
                        {
                            return;
                        }
                    }
                    catch (Exception){}
                }

                // AddRange(startAt) asks for the bytes from that offset to the end; with 0 it
                // covers the whole file.
                webRequest = (HttpWebRequest)WebRequest.Create(singleFileURL);
                webRequest.Timeout = 10000;
                webRequest.AddRange(startAt);
                webRequest.Credentials = CredentialCache.DefaultCredentials;

                // A failed GetResponse is tried once more. If that also fails, the return leaves
                // badURL true, and the finally reports a failure.
                try
                {
                    webResponse = (HttpWebResponse)webRequest.GetResponse();
                    badURL = false;
                }
                catch
                {
                    badURL = true;
                }

                if (badURL)
                {
                    try
                    {
                        webResponse = (HttpWebResponse)webRequest.GetResponse();
                        badURL = false;
                    }
                    catch
                    {
                        return;
                    }
                }

                if (webResponse == null) return;
                // A server that ignores the range sends the whole file (200, not 206), which then
                // replaces the partial data instead of being appended to it.
                if (webResponse.StatusCode != HttpStatusCode.PartialContent) startAt = 0;

                // For a 206 response this is the length of the remaining range, not of the whole
                // file. It is -1 when no length is sent.
                Int64 fileSize = webResponse.ContentLength;

                // The response and file streams are kept in fields so that the pause and cancel
                // handlers on the UI thread can close them.
                strResponse = webResponse.GetResponseStream();

                try
                {
                    // Offset 0 creates or truncates the file; any other offset appends to the
                    // partial file.
                    if (startAt == 0)
                    {
                        strLocal = new FileStream(saveSingleFileTo, FileMode.Create,
                                                   FileAccess.Write, FileShare.None);
                    }
                    else
                    {
                        strLocal = new FileStream(saveSingleFileTo, FileMode.Append,
                                                   FileAccess.Write, FileShare.None);
                    }
                }
                catch
                {
                    // A file that cannot be opened, for example one held by another process, is
                    // reported as a failed download.
                    badURL = true;
                    return;
                }
                Int32 bytesSize = 0;
                byte[] downBuffer = new byte[2048];

                try
                {
                    // The flags are checked after each write, so setting goPause or the cancel
                    // flag stops the loop at the end of the current chunk.
                    while ((bytesSize = strResponse.Read(downBuffer, 0, downBuffer.Length)) > 0)
                    {
                        strLocal.Write(downBuffer, 0, bytesSize);
                        UpdateProgessCallback upProg = new UpdateProgessCallback(UpdateProgress);
                        // The total is fileSize + startAt because fileSize covers only the
                        // remaining range. Example: with 300 bytes already on disk and 700 sent,
                        // progress is strLocal.Length / 1000. A response without a length (-1) shows
                        // no progress.
                        if (fileSize >= 0)
                            this.Invoke(upProg, new object[] { strLocal.Length, fileSize + startAt });
                        if (goPause || cancelSingleFileDownloadJob)
                        {
                            break;
                        }
                    }
                }
                catch (Exception)
                {
                    // Pause and cancel close the streams and abort this thread, which also lands
                    // here; only other errors count as a failed download.
                    badURL = !goPause && !cancelSingleFileDownloadJob;
                }
            }
            finally
            {
                // The streams are closed however the try ended, including the early returns, which
                // also frees the file for a later resume.
                if (strResponse != null)
                {
                    strResponse.Close();
                }
                if (strLocal != null)
                {
                    strLocal.Close();
                }
                if (webResponse != null)
                {
                    webResponse.Close();
                }
                // A cancelled job's partial file is removed, while a paused job keeps its file for
                // resuming.
                if (cancelSingleFileDownloadJob && File.Exists(saveSingleFileTo))
                    File.Delete(saveSingleFileTo);
                // A paused or cancelled job reports nothing; any other end reports success unless
                // badURL is set.
                if (!goPause && !cancelSingleFileDownloadJob)
                {
                    downloadCompleteddelegate downloadCompcallBack = new downloadCompleteddelegate(downloadCompleted);
                    // Invoke runs downloadCompleted on the UI thread and blocks this thread until
                    // it returns, which includes the time its message box stays open.
                    this.Invoke(downloadCompcallBack, new object[] { !badURL });
                }
                // The flag is cleared on every exit, including pause, cancel and the early
                // returns.
                isProcessing = false;
            }
        }

        

        /// <summary>
        /// Only switches the button caption to Resume; no flag or thread is changed.
        /// </summary>
        private void SetPause()
        {
            btnPauseResume.Text = Properties.Resources.Resume;
        }

        /// <summary>
        /// The button caption holds the state: Pause means a download is running, and Resume means
        /// it is paused.
        /// </summary>
        private void btnPauseResume_Click(object sender, EventArgs e)
        {
            if (thrDownload != null)
            {
                if (btnPauseResume.Text == Properties.Resources.Pause)
                {
                    // goPause is set before the streams are closed, so the worker's catch and
                    // finally treat the broken read as a pause: no failure, no message, and the
                    // partial file is kept. The 250 ms sleep gives the loop a chance to see the
                    // flag and leave on its own first.
                    goPause = true;
                    btnPauseResume.Text = Properties.Resources.Resume;
                    Thread.Sleep(250);
                    if (webResponse != null) webResponse.Close();
                    if (strResponse != null) strResponse.Close();
                    if (strLocal != null) strLocal.Close();
                    if (thrDownload != null) thrDownload.Abort();
                }
                else
                {
                    // Resuming always starts a new thread. The file length on disk becomes the
                    // offset, so the new Download appends from where the paused one stopped.
                    goPause = false;
                    if (thrDownload != null)
                    {
                        thrDownload.Abort();
                        thrDownload = null;
                    }
                    btnPauseResume.Text = Properties.Resources.Pause;
                    long startPosition = 0;
                   
                    if (File.Exists(saveSingleFileTo))
                    {
                        startPosition = new FileInfo(saveSingleFileTo).Length;
                    }
                    else
                    {
                        // When the file is gone, the message is shown, startPosition stays 0 and
                        // Download creates the file afresh.
                        MessageBox.Show(this, Properties.Resources.FileToResumeNotExist, Properties.Resources.CouldNotResume,
                                       MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    labelSinleFileDownloadPercent.Text = Properties.Resources.DownloadResuming;
                    thrDownload = new Thread(new ParameterizedThreadStart(Download));

                    thrDownload.Start(startPosition);
                    btnPauseResume.Enabled = true;
                }
            }
            else
            {
                // Without a thread there is no download to pause or resume.
                MessageBox.Show(this, Properties.Resources.FileToResumeNotExist, Properties.Resources.CouldNotResume,
                                       MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtSingleVideoURL_TextChanged(object sender, EventArgs e)
        {
            // Blank or whitespace-only text disables the info button.
            if (txtSingleVideoURL.Text.Trim() == string.Empty)
                btnGetSingleVideoInfo.Enabled = false;
            else
                btnGetSingleVideoInfo.Enabled = true;
        }

        /// <summary>
        /// Shows a message box owned by this form, so it stays in front of the form.
        /// </summary>
        private void showMessage(string theMEssage, string windowsTitle, MessageBoxButtons msgButton, MessageBoxIcon msgIcon)
        {
            MessageBox.Show(this, theMEssage, windowsTitle, msgButton, msgIcon);
        }

        private void btnDefaultDownloadFolder_Click_1(object sender, EventArgs e)
        {
            // Unlike btnDefaultDownloadFolder_Click, a cancelled dialog here leaves the current
            // folder text unchanged.
            string selectFolder = setDefaultDownloadDirectory();
            if (selectFolder != null)
                txtDefaultDownloadFolder.Text = selectFolder;
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }
      
        private void pictureBoxSingleVideo_Click(object sender, EventArgs e)
        {
            playSingleVideo(true); //for youtube the downlaod thumbnail... is youtube video.
        }

        /// <summary>
        /// When video URLs have been fetched, the stored singleFileVideoID is played with the
        /// caller's isYoutube flag. Otherwise the box's text is checked as a URI, its id is taken
        /// with YoutubeProvider and stored in singleFileVideoID, and the player opens with true.
        /// Any exception on that path, such as a malformed URI, shows the valid-URL warning.
        /// </summary>
        private void playSingleVideo(bool isYoutube)
        {
             dlgVideoPlayer dlgVideo;
            if (singleDownloadVideoURLs != null)
            {
                dlgVideo = new dlgVideoPlayer(singleFileVideoID, isYoutube);
                dlgVideo.Show(this);
            }
            else
            {
                try
                {
                    // The Uri is built only so that a malformed address throws here and reaches
                    // the catch.
                    Uri result = new Uri(txtSingleVideoURL.Text);

                    var vidProvider = new YoutubeProvider();
                    singleFileVideoID = vidProvider.getVideoID(txtSingleVideoURL.Text);
                    dlgVideo = new dlgVideoPlayer(singleFileVideoID, true);
                    dlgVideo.Show(this);

                }
                catch (Exception)
                {
                    MessageBox.Show(this, Properties.Resources.AddValidURL, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        private void pictureBoxSingleVideo_MouseHover(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void pictureBoxSingleVideo_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        //event for youtube downlaod method clas
        private void searchProvider_DownloadCompletedforCurrentFile(object sender, EventArgs e)
        {
          
        }

        /// <summary>
        /// Adds a finished file to the downloaded list on the UI thread. Nothing is added when the
        /// file is missing, and exceptions are swallowed. The columns are clarity, extension,
        /// sound, size, the value in column 3 of row 0, and the full path, which
        /// DeleteSelectedDownloadedFile reads back as SubItems[5].
        /// </summary>
        private void addDowloadedFileToList(string[,] DownloadedVideoURLs, string savedPath)
        {
            try
            {
                if (File.Exists(savedPath))
                {
                    FileInfo info = new FileInfo(savedPath);
                    // The length is divided by 10000 in integer arithmetic before the decimal
                    // step, so the size is in millions of bytes with two decimals. Example:
                    // 25,678,901 bytes gives 2567, then 25.67.
                    decimal fileSizedec = decimal.Round((decimal)(info.Length / 10000),2) / 100;
                    string soundFormat = "";
                    // downloadedFormat, set when the download was started, picks the row whose
                    // column 0 holds the format id.
                    string videoClarity = getFileFormat(DownloadedVideoURLs[downloadedFormat, 0], out soundFormat);

                    ListViewItem item = new ListViewItem(new string[] {videoClarity, info.Extension, soundFormat, String.Format(Properties.Resources.MB, fileSizedec), DownloadedVideoURLs[0,3], savedPath}, -1);
                    listViewDownloadedList.Items.Add(item);
                }
            }
            catch { 
            }
        }

        /// <summary>
        /// Maps a format id string to a clarity resource and returns the sound resource through
        /// soundFormat. Ids 17 and 13 share the Hmobile clarity and differ only in sound. An id
        /// matching no case, including null, falls through to the HD360p and Stereo44khz pair.
        /// </summary>
        private string getFileFormat(string formatID, out string soundFormat)
        {
            switch (formatID)
            {
                case @"37": soundFormat = Properties.Resources.Stereo44khz; return Properties.Resources.HD1080P;
                case @"22": soundFormat = Properties.Resources.Stereo44khz; return Properties.Resources.HD720p;
                case @"35": soundFormat = Properties.Resources.Stereo44khz; return Properties.Resources.HD480p;
                case @"34": soundFormat = Properties.Resources.Stereo22khz; return Properties.Resources.HD360p;
                case @"18": soundFormat = Properties.Resources.Stereo44khz; return Properties.Resources.iPod270p;
                case @"6": soundFormat = Properties.Resources.Mono44khz; return Properties.Resources.OLDHD;
                case @"5": soundFormat = Properties.Resources.Mono22khz; return Properties.Resources.OLDLD;
                case @"17": soundFormat = Properties.Resources.Stereo44khz; return Properties.Resources.Hmobile;
                case @"13": soundFormat = Properties.Resources.Mono8khz; return Properties.Resources.Hmobile;
    
            }
            soundFormat = Properties.Resources.Stereo44khz; 
            return Properties.Resources.HD360p;
        }

       
        /// <summary>
        /// The Delete key removes the selected rows after confirmation, and exceptions are
        /// swallowed. The toolbar buttons are refreshed after every key and are enabled only while
        /// the list has rows.
        /// </summary>
        private void listView1_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Delete)
                {
                    DeleteSelectedDownloadedFile();
                }
            }
            catch { }
            removeDownloadFiletoolStripButton.Enabled = listViewDownloadedList.Items.Count > 0;
            playDownloadedFiletoolStripButton.Enabled = listViewDownloadedList.Items.Count > 0;
            SendToConverterToolStripButton.Enabled = listViewDownloadedList.Items.Count > 0;
        }

        private void DeleteSelectedDownloadedFile()
        {
            if (listViewDownloadedList.SelectedItems.Count > 0)
            {
                // No is the default button, so pressing Enter keeps the files on disk but still
                // removes the rows. Yes removes rows and files, and Cancel changes nothing.
                DialogResult result = MessageBox.Show(this, Properties.Resources.DeleteFile,
                    Properties.Resources.ConfirmDelete, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                switch (result)
                {
                    case DialogResult.Yes:
                        DeleteSelectedDownloadedFile(true);
                        break;

                    case DialogResult.No:
                        DeleteSelectedDownloadedFile(false);
                        break;

                    case DialogResult.Cancel:
                        break;
                }
            }
        }

        /// <summary>
        /// Removes each selected row and, when deleteFromPC is true, first deletes the file at that
        /// row's path. An exception ends the loop and is swallowed.
        /// </summary>
        private void DeleteSelectedDownloadedFile(bool deleteFromPC)
        {
            try
            {
                foreach (ListViewItem item in listViewDownloadedList.SelectedItems)
                {
                    if (deleteFromPC)
                    {
                        // Deletes the path taken from SubItems index 5.
                        if (File.Exists(item.SubItems[5].Text))
                            File.Delete(item.SubItems[5].Text);
                    }
                    item.Remove();
                }
                removeDownloadFiletoolStripButton.Enabled = listViewDownloadedList.Items.Count > 0;
                playDownloadedFiletoolStripButton.Enabled = listViewDownloadedList.Items.Count > 0;
                SendToConverterToolStripButton.Enabled = listViewDownloadedList.Items.Count > 0;
            }
            catch (Exception) { }
        }

        #region Cut Copy Paste conbtext menu stuffs

        /// <summary>
        /// Each edit command acts on the first listed control that has focus; when none of them is
        /// focused, nothing happens.
        /// </summary>
        private void undoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (txtSingleVideoURL.Focused)
                txtSingleVideoURL.Undo();
            else if (tbKeywords.Focused)
                tbKeywords.Undo();
            else if (txtConvertedFileFolder.Focused)
                txtConvertedFileFolder.Undo();
            else if (txtDefaultDownloadFolder.Focused)
                txtDefaultDownloadFolder.Undo();
        }

        /// <summary>
        /// A TextBox keeps one undo step, and a second Undo reverses the first, so this handler
        /// toggles the last edit of the focused box.
        /// </summary>
        private void redoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (txtSingleVideoURL.Focused)
                txtSingleVideoURL.Undo();
            else if (tbKeywords.Focused)
                tbKeywords.Undo();
            else if (txtConvertedFileFolder.Focused)
                txtConvertedFileFolder.Undo();
            else if (txtDefaultDownloadFolder.Focused)
                txtDefaultDownloadFolder.Undo();
        }

        private void cutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (txtSingleVideoURL.Focused)
                txtSingleVideoURL.Cut();
            else if (tbKeywords.Focused)
                tbKeywords.Cut();
            else if (txtConvertedFileFolder.Focused)
                txtConvertedFileFolder.Cut();
            else if (txtDefaultDownloadFolder.Focused)
                txtDefaultDownloadFolder.Cut();
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (txtSingleVideoURL.Focused)
                txtSingleVideoURL.Copy();
            else if (tbKeywords.Focused)
                tbKeywords.Copy();
            else if (txtConvertedFileFolder.Focused)
                txtConvertedFileFolder.Copy();
            else if (txtDefaultDownloadFolder.Focused)
                txtDefaultDownloadFolder.Copy();
        }

        private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (txtSingleVideoURL.Focused)
                txtSingleVideoURL.Paste();
            else if (tbKeywords.Focused)
                tbKeywords.Paste();
            else if (txtConvertedFileFolder.Focused)
                txtConvertedFileFolder.Paste();
            else if (txtDefaultDownloadFolder.Focused)
                txtDefaultDownloadFolder.Paste();
        }

        /// <summary>
        /// Besides clearing selected text, Delete removes the selected items from whichever list
        /// has focus, through the same handlers those lists use for their own delete actions.
        /// </summary>
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (txtSingleVideoURL.Focused)
                txtSingleVideoURL.SelectedText = "";
            else if (tbKeywords.Focused)
                tbKeywords.SelectedText = "";
            else if (txtConvertedFileFolder.Focused)
                txtConvertedFileFolder.SelectedText = "";
            else if (txtDefaultDownloadFolder.Focused)
                txtDefaultDownloadFolder.SelectedText = "";
            else if (listViewFileToDownload.Focused)
                removeItemFromDownloadList_Click(null, null);
            else if (listViewDownloadedList.Focused)
                DeleteSelectedDownloadedFile();
            else if (listBoxFileToConvert.Focused)
                removeItemsFromListToConvert();
            else if (listBoxConvertedFile.Focused)
                removeItemsFromConvertedList();

        }

        /// <summary>
        /// For the ListViews, MultiSelect is turned on first because a single-select ListView keeps
        /// only one item selected.
        /// </summary>
        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (txtSingleVideoURL.Focused)
                txtSingleVideoURL.SelectAll();
            else if (tbKeywords.Focused)
                tbKeywords.SelectAll();
            else if (txtConvertedFileFolder.Focused)
                txtConvertedFileFolder.SelectAll();
            else if (txtDefaultDownloadFolder.Focused)
                txtDefaultDownloadFolder.SelectAll();
            else if (listBoxFileToConvert.Focused)
                for (int i = 0; i < listBoxFileToConvert.Items.Count; i++)
            {
                listBoxFileToConvert.SetSelected(i, true);
            }
            else if (listViewFileToDownload.Focused)
            {
                listViewFileToDownload.MultiSelect = true;
                foreach (ListViewItem lvi in listViewFileToDownload.Items)
                {
                    lvi.Selected = true;
                }
            }
            else if (listViewDownloadedList.Focused)
            {
                listViewDownloadedList.MultiSelect = true;
                foreach (ListViewItem lvi in listViewDownloadedList.Items)
                {
                    lvi.Selected = true;
                }
            }
            else if (listBoxConvertedFile.Focused)
                for (int i = 0; i < listBoxConvertedFile.Items.Count; i++)
                {
                    listBoxConvertedFile.SetSelected(i, true);
                }
            
        }

        #endregion
    }
}
