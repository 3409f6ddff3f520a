/*
 * Handles download-list events, update checks and sending files to the converter for the main
 * form. Download progress from a background worker is marshalled onto the list view through
 * Invoke, writing a status string into column 2 of the row that the worker passes as its user
 * state. The download list's menu items are enabled or disabled from its row count after removals
 * and on mouse presses. Playing a row extracts an 11-character id after "?v=" from the URL in
 * column 1. The update check reads a remote XML file and a local version file, then compares the
 * two versions numerically.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BraneLin.Properties;

namespace BraneLin
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Delegate signatures for calls that Invoke runs on the UI thread from background work;
        /// ListViewDelegate, declared further down, is used this way by
        /// backgroundDownload_ProgressChanged.
        /// </summary>
        protected delegate void setControlDelegate(string[,] videoFormats);
        protected delegate ListViewItem listItemDelegate(int itemRow);
        protected delegate void addDowloadedFileToListDelegate(string[,] DownloadedVideoURLs, string savedPath);
        protected delegate void addDowloadedFileToListFromLutiDownloadDelegate(string videoType, string videoTitle, string sound, string savedPath);
        protected delegate void addFileToDownloadingListDelegate(string videoTitle, string url, string status);
        protected delegate void downloadCompleteddelegate(bool showSuccessMessage);
        protected delegate void showMessageDelegate(string theMEssage, string windowsTitle, MessageBoxButtons msgButton, MessageBoxIcon msgIcon);
        protected delegate int getSelectedConvertionOutputFormatIndexDelegate();
        protected delegate int getDefaultSaveFormatDelegate();
        protected delegate string setDefaultDownloadDirectoryDelegate();
        private delegate void loadPreviewDelegate(System.Collections.ArrayList youtubeEntries);
        private delegate void UpdateProgessCallback(long BytesRead, long TotalBytes);
        private delegate void updateLblStatus(Label lbl, string text);
        private delegate void updateGroupBob(GroupBox groupbox, string text);
        private delegate void enableToolBarButton(ToolStripButton button, bool value);
        private delegate void updateProgressBar(ProgressBar p, int value);
        private delegate void enableButton(Button button, bool value);
        private delegate void makeToolProgressBarVisibleDelegate(ToolStripProgressBar toolStripProgressBar, bool value);
        private delegate void makeDropDownButtonVisibleDelegate(ToolStripDropDownButton toolStripDropDownButton, bool value);
        private delegate void makePanelVisibleDelegate(Panel panel, bool value);
        private delegate void makeStausToolVisibleDelegate(StatusStrip statusStrip, bool value);


        /// <summary>
        /// The worker reports the row index as UserState, so that row's column 2 gets either the
        /// completed text at exactly 100 or the formatted percentage.
        /// </summary>
        private void backgroundDownload_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            String progress = "";
            int index = (int)e.UserState;
            if (e.ProgressPercentage == 100)
                progress = Resources.DownloadCompleted;
            else
                progress = string.Format(Resources.PercentDownloaded, e.ProgressPercentage);

            // Invoke runs the listView update on the thread that owns the list view, because
            // ProgressChanged may not be raised on that thread.
            listViewFileToDownload.Invoke(new ListViewDelegate(listView), new object[] { listViewFileToDownload, index, 2, progress });
        }

        /// <summary>
        /// Remove, play and start are enabled only while the list has at least one row, so none of
        /// them can act on an empty list.
        /// </summary>
        private void desabledDownloadListMenuItems()
        {
            removeItemFromDownloadList.Enabled = listViewFileToDownload.Items.Count > 0;
            playSelectedDownloadListItem.Enabled = listViewFileToDownload.Items.Count > 0;
            startDownloadDownloadList.Enabled = listViewFileToDownload.Items.Count > 0;
        }


        private void removeItemFromDownloadList_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (ListViewItem item in listViewFileToDownload.SelectedItems)
                {
                    item.Remove();
                }
                // Menu state is recomputed after the removals so that emptying the list disables
                // the three items.
                desabledDownloadListMenuItems();
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Signature for setting one cell: the list, the row index, the column index and the new
        /// text.
        /// </summary>
        protected delegate void ListViewDelegate(ListView theListView, int itemRow, int columnID, string value);

        /// <summary>
        /// Takes the 11 characters that follow the first "?v="; for example, in
        /// "watch?v=abcdefghijk" the marker sits at index 5, so the id starts at 8. With no marker,
        /// the method warns the user and returns null. When fewer than 11 characters follow the
        /// marker, Substring throws.
        /// </summary>
        private string getVideoIDFromURL(string url)
        {
            int index = url.IndexOf("?v=");
            if (index < 0)
            {
                MessageBox.Show(Resources.URLNotValid, Resources.InvalidInput, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }
            index = index + 3;
            string id = url.Substring(index, 11);
            return id;
        }

        private void playSelectedDownloadListItem_Click(object sender, EventArgs e)
        {
            string videoID = "";
            try
            {
                if (listViewFileToDownload.Items.Count == 0)
                {
                    return;
                }
                // With nothing selected, the first row is selected so that SelectedItems[0] below
                // has a row to read.
                if (listViewFileToDownload.SelectedItems.Count == 0)
                {

                    foreach (ListViewItem item in listViewFileToDownload.Items)
                    {
                        item.Selected = true;
                        break;
                    }
                }
                // Column 1 holds the URL. An invalid URL gives a null id after its warning, and then
                // no player opens.
                videoID = getVideoIDFromURL(listViewFileToDownload.SelectedItems[0].SubItems[1].Text);
                if (videoID == null)
                    return;
            }
            catch
            {
                // Any exception while reading the row or the id leaves without opening the player.
                return;
            }

            // The player is shown modeless and owned by this form.
            dlgVideoPlayer dlg = new dlgVideoPlayer(videoID, true);
            dlg.Show(this);
        }

        /// <summary>
        /// Double-clicking follows the same path as the play menu item.
        /// </summary>
        private void listViewFileToDownload_DoubleClick(object sender, EventArgs e)
        {
            playSelectedDownloadListItem_Click(null, null);
        }

        private void cancelToolStripButton_Click(object sender, EventArgs e)
        {
            // Sets cancelJob and disables both stop controls so that the cancel request cannot be
            // issued twice.
            cancelJob = true;
            btnStoDwonloadingPreview.Enabled = false;
            cancelToolStripButton.Enabled = false;
        }

        private void listViewFileToDownload_KeyDown(object sender, KeyEventArgs e)
        {
            // The Delete key follows the same removal path as the menu item.
            if (e.KeyCode == Keys.Delete)
                removeItemFromDownloadList_Click(null, null);
        }

        private void numericUpDownStart_KeyDown(object sender, KeyEventArgs e)
        {
            // Return starts the preview only while its button is enabled, so the keyboard cannot
            // bypass a disabled preview.
            if (e.KeyCode == Keys.Return && btnSeePreview.Enabled)
                btnSeePreview_Click(sender, e);
        }

        private void linkSupportedWebSite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            openWebSiteURL(Resources.SupportedWebSites);
        }

        private void checkForUpdate(bool showNoUpdateMessage)
        {
            // Pending UI messages are processed before the blocking network request starts.
            Application.DoEvents();

            QUARITIX.AutoUpdateConfig config = new QUARITIX.AutoUpdateConfig();
            bool loaded = config.LoadConfig("http://updates.example/AppUpdaters/YoutubeDownloaderExtendedUpdateVersionv1.xml",
                                            null,
                                            null,
                                            null,
                                            false);
            // If either the remote or the local file fails to load, the method ends silently, even
            // when showNoUpdateMessage is true.
            if (loaded)
            {
                string availableVersion = config.AvailableVersion;

                String path = Application.StartupPath + "\\YoutubeDownloaderExtendedAppCurrentVersion.xml";
                bool configLoaded = config.LoadLocalConfig(path);
                if (configLoaded)
                {
                    string AppCurrentVersion = config.AppCurrentVersion;

                    // Version compares its parts numerically, so "1.2.10" is newer than "1.2.9",
                    // although a plain string comparison would rank it lower.
                    Version currentVersion = new Version(AppCurrentVersion);
                    Version availableAppVersion = new Version(availableVersion);

                    if (currentVersion < availableAppVersion)
                    {
                        if (MessageBox.Show(this, Resources.NewUpdate, Resources.NewUpdateTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                        {
                            // The download page is opened only when it is an absolute http or
                            // https address.
                            if (isWebURL(config.ManualDownloader))
                                openWebSiteURL(config.ManualDownloader);
                        }
                    }
                    else
                    {
                        // When the installed version is the same or newer, a message appears only
                        // for a check that the user requested through showNoUpdateMessage.
                        if (showNoUpdateMessage)
                            MessageBox.Show(this, Resources.NoUpdateAvailable, Resources.QUARITIXServerNotAvailableTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    }
                }
            }
        }

        /// <summary>
        /// Accepts only absolute URIs with the http or https scheme, so relative paths and schemes
        /// such as file are rejected.
        /// </summary>
        private static bool isWebURL(string url)
        {
            Uri uri;
            return Uri.TryCreate(url, UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
        }

        private void SendToConverterToolStripButton_Click(object sender, EventArgs e) 
        {
            int sendToConverterQty = 0;
            foreach (ListViewItem item in listViewDownloadedList.SelectedItems) 
            {
                int converterCount  = listBoxFileToConvert.Items.Count; 
                // The free edition allows at most one file in the converter list. For example,
                // with an empty list and three rows selected, the first row is added, the second
                // hits the limit and stops the loop, and the message reports 1.
                if (APP_CURRENT_EDITION == APP_FREE_EDITION && converterCount >= 1)
                {
                    ShowDemoMessage(false, Resources.MaximunFileToCenvertReached);
                    if (APP_CURRENT_EDITION == APP_FREE_EDITION)
                    {
                        break;
                    }
                }
                else
                {

                    // Column 5 of the downloaded list supplies the text that is added to the
                    // converter list.
                    listBoxFileToConvert.Items.Add(item.SubItems[5].Text);
                    sendToConverterQty++;
                }
            }

            MessageBox.Show(this, string.Format(Resources.SendToTransferList, sendToConverterQty), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            EnableFileToOCnvertMenuItems();
        }


        /// <summary>
        /// Refreshes whether Remove is enabled on every mouse press over the list.
        /// </summary>
        private void listViewFileToDownload_MouseDown(object sender, MouseEventArgs e)
        {
            removeItemFromDownloadList.Enabled = listViewFileToDownload.Items.Count > 0;
        }
    }
}
