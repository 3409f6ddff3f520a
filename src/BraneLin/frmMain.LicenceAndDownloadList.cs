/*
 * Manages the product edition and the batch download queue for the main window. A license file is
 * read from one of two paths, decrypted with a key kept in settings, and parsed to set
 * APP_CURRENT_EDITION, the window title and the thread limits; the registration and transfer
 * dialogs change the same fields. An edition of 0 turns on free-edition limits: at most 15
 * results, 5 rows in the download list, and one batch at a time. DownloadingDispatcher checks the
 * request on the UI thread and then starts workerThreadForMultiFileDownload. That thread runs
 * downloadMultiFiles, which calls downloadFileGroup to start one BackgroundWorker per list row,
 * never more than ThreadMaxDownload at once, counted in totalDownloadInProgress. Each worker's row
 * index is kept in downloadRowOfWorker so the completion handler can write the row's status, and
 * the shared cancelJob flag stops the loops and the workers.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using System.Net;
using System.Web;
using System.IO;
using System.Threading;
using System.Text.RegularExpressions;
using System.Xml;

using System.Xml.Serialization;

using SearchProviders;

using System.Management;



namespace BraneLin
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Asks for confirmation with No as the default button, then hands the once-decrypted
        /// license text to the transfer dialog. Only an OK result drops the window back to the free
        /// edition: edition 0, with one download thread and one conversion thread.
        /// </summary>
        void transfertLicenseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (System.Windows.Forms.MessageBox.Show(this,
                Properties.Resources.LicenseTransferConfirm,
                Properties.Resources.LicenseTransferConfirmTitle,
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                string registeredLicenseStringForTransfert = "";
                registeredLicenseStringForTransfert = ReadLicenseFile(false);
                // An empty string covers every failure in ReadLicenseFile: no file at either path,
                // or any exception while reading or decrypting. In all those cases nothing is sent
                // to the transfer dialog.
                if (registeredLicenseStringForTransfert != "")
                {
                    QUARITIX.dlgTransferingLicense objTL = new QUARITIX.dlgTransferingLicense(
                    ComputerID, FullFilePathBackUpLicense, MyEncryptedFileName, registeredLicenseStringForTransfert,  
                    mySetting.ProxySertverUserName, mySetting.ProxySertverPassword,
                    Properties.Resources.ProductOnlineBuyPage, mySetting.UseProxyServer, mySetting.ProxyServerName);
                    if (objTL.ShowDialog() == DialogResult.OK)
                    {
                        System.Windows.Forms.MessageBox.Show(this, Properties.Resources.LicenseTransferedWithSuccess, Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        this.Text = Properties.Resources.AppFreeEdition;
                        APP_CURRENT_EDITION = 0;
                        mySetting.ThreadMaxDownload = 1;
                        mySetting.ThreadMaxConvertion = 1;
                    }
                    else
                    {
                        // Any result other than OK shows the dialog's own ErrorMessage, and the
                        // current edition and thread limits stay as they are.
                        System.Windows.Forms.MessageBox.Show(this, objTL.ErrorMessage, this.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(this, Properties.Resources.InvalidLicense, Properties.Resources.Error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                }
            }
        }
        void activateOrUpgradeTheProductToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // DoEvents lets pending window messages run before the wait cursor is set and the
            // modal registration dialog opens.
            Application.DoEvents();
            Cursor.Current = Cursors.WaitCursor;
            RegisterNow();
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Shows the registration dialog and returns true only on OK, after applying the registered
        /// edition's name and ID. The check for edition 0 must run before APP_CURRENT_EDITION is
        /// overwritten at the end; otherwise it could never see the free edition. Thread limits are
        /// raised to 5 and saved only on the step up from the free edition, so an upgrade between
        /// paid editions keeps the user's own limits.
        /// </summary>
        private bool RegisterNow()
        {
            QUARITIX.ENUMLanguageList currentLanguage = QUARITIX.ENUMLanguageList.Default;
            QUARITIX.dlgRegistration objRegistration = new QUARITIX.dlgRegistration(
                ComputerID, ProductVersionCode, CommonApplicationData, ApplicationDataFolder, 
                FullFilePathBackUpLicense, OurProductName, MyEncryptedFileName, currentLanguage,
                mySetting.ProxySertverUserName, mySetting.ProxySertverPassword,
                Properties.Resources.ProductOnlineBuyPage, mySetting.UseProxyServer,
                mySetting.ProxyServerName, global::BraneLin.Properties.Settings.Default.AppEditions);
            if (objRegistration.ShowDialog() == DialogResult.OK)
            {
                mOldFormTitle = objRegistration.RegisteredProductEditionName;
                this.Text = objRegistration.RegisteredProductEditionName;
                if (APP_CURRENT_EDITION == 0)
                {
                    mySetting.ThreadMaxConvertion = 5;
                    mySetting.ThreadMaxDownload = 5;
                    SaveSettings();
                }
                APP_CURRENT_EDITION = objRegistration.RegisteredProductEditionID;
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// Check if there is more than one instance of the application
        /// </summary>
        /// <returns>True if another instance is already running</returns>
        private bool AppInstanceInProgress()
        {
            Process curretProcess = Process.GetCurrentProcess();
            // The lookup by name includes the current process itself, so a count above 1 means at
            // least one other process has the same name. A different program that happens to share
            // the name is counted too.
            if (Process.GetProcessesByName(curretProcess.ProcessName).Length > 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Decrypts the license all the way (the second pass uses ComputerID) and reads it as XML.
        /// The first child node is the version code and the second is the edition code. A version
        /// that differs from ProductVersionCode gives the free edition and a warning. An empty read
        /// gives the free edition and limits downloads and conversions to one thread each.
        /// </summary>
        private void GetLicense()
        {
            string encryptedLicense = ReadLicenseFile(true);
            if (encryptedLicense != "")
            {
                XmlDocument lidoc = new XmlDocument();
                // Setting InnerXml parses the decrypted text. The document element needs at least
                // two child nodes for the two reads below.
                lidoc.InnerXml = encryptedLicense;
                //	Create the license
                string LicenseVersionCode = "";
                string LicenseShortCode = "";
                //First node is the ProductVersion
                LicenseVersionCode = lidoc.DocumentElement.ChildNodes[0].InnerText;
                //Second node is the Product Edition LicenseShortCode 
                LicenseShortCode = lidoc.DocumentElement.ChildNodes[1].InnerText;
                //test the product version with the license
                if (LicenseVersionCode != ProductVersionCode)
                {
                    //Not the fitting license for this edition !!!
                    mOldFormTitle = Properties.Resources.AppFreeEdition;
                    this.Text = mOldFormTitle;
                    APP_CURRENT_EDITION = 0;
                    MessageBox.Show(this, Properties.Resources.LicenseNotForProduct, System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                }
                else
                {
                    // Only one edition code is recognised. Any other code matches no case, so the
                    // title and APP_CURRENT_EDITION keep whatever values they held before this
                    // call.
                    switch (LicenseShortCode)
                    {
                        //Standard Edition
                        //This string show the right title	
                        case "MWSYDE-Stand1000":
                            mOldFormTitle = Properties.Resources.ProductEditionStandard;
                            this.Text = mOldFormTitle;
                            APP_CURRENT_EDITION = 1;
                            break;

                    }
                }
            }
            else
            {

                mOldFormTitle = Properties.Resources.AppFreeEdition;
                this.Text = mOldFormTitle;
                APP_CURRENT_EDITION = 0;
                mySetting.ThreadMaxDownload = 1;
                mySetting.ThreadMaxConvertion = 1;
            }
        }

        /// <summary>
        /// The backup path is tried before MyEncryptedFileName, and "" is returned when neither
        /// file exists. The whole file is decrypted once with the key from settings. When the flag
        /// is true, the result is decrypted again with ComputerID, which gives the XML that
        /// GetLicense parses. When it is false, the once-decrypted text is returned for the
        /// transfer dialog. Any exception along the way also returns "".
        /// </summary>
        private string ReadLicenseFile(bool returnEnscryptedString)
        {
            try
            {
                string LicenseLocation = "";
                if (System.IO.File.Exists(FullFilePathBackUpLicense)) //first we check if the config file is here...
                {
                    LicenseLocation = FullFilePathBackUpLicense;
                }
                else if (System.IO.File.Exists(MyEncryptedFileName))
                {
                    LicenseLocation = MyEncryptedFileName;
                }
                else
                {
                    return "";
                }
                string sOutPut = "";
                System.IO.StreamReader objReader = new System.IO.StreamReader(LicenseLocation);
                using (objReader)
                {
                    sOutPut = objReader.ReadToEnd();
                    string protectedContent = Properties.Settings.Default.SecretPrivateDescryptionKey;
                    // The setting starts with a BitStrength element, and this keeps everything up
                    // to the end of its closing tag, which is 14 characters long. Example: for
                    // "<BitStrength>1024</BitStrength>REST", IndexOf returns 17, and 17 + 14 = 31
                    // keeps the whole 31-character element.
                    string bitSterlenght = protectedContent.Substring(0, protectedContent.IndexOf("</BitStrength>") + 14);
                    // Cutting the element out leaves only the key text, "REST" in the example,
                    // which is passed to DecryptString.
                    protectedContent = protectedContent.Replace(bitSterlenght, "");
                    // Stripping both tags leaves the number between them. In the example that is
                    // "1024", which becomes the bit strength given to the decryptor.
                    int mBitSterlenght = Convert.ToInt32(bitSterlenght.Replace("<BitStrength>", "").Replace("</BitStrength>", ""));
                    QUARITIX.ReadProtectedLicense myCrypto = new QUARITIX.ReadProtectedLicense();
                    sOutPut = myCrypto.DecryptString(sOutPut, mBitSterlenght, protectedContent);

                    objReader.Close();
                }
                if (returnEnscryptedString)
                {
                    string EncryptionString = "";
                    // This second pass depends on ComputerID, so a file decrypted on another
                    // machine would not give the same text.
                    EncryptionString = QUARITIX.LicenseFileCrypto.Decrypt(sOutPut, ComputerID);
                    return EncryptionString;
                }
                else
                {
                    return sOutPut;
                }
            }
            catch (System.Exception)
            {
                return "";
            }
        }
        /// <summary>
        /// Shows nothing while appIsOpening is set. With showDefaultMSG false the label gets the
        /// generic feature text, and a non-null messageToShow replaces the label in either case.
        /// Registration runs only when the dialog closes with OK and its RegisterNow flag is set.
        /// </summary>
        private void ShowDemoMessage(bool showDefaultMSG, string messageToShow)
        {
            if (!appIsOpening)
            {
                QUARITIX.dlgProgramFeatureOptions objEd = new QUARITIX.dlgProgramFeatureOptions(
                Properties.Resources.ComparisonWebPage,
                Properties.Resources.ProductOnlineBuyPage,
                Properties.Resources.AppWebSite
                );
                if (showDefaultMSG == false) objEd.lblDescription.Text = Properties.Resources.FeatureAvailableOnProEdition;
                if (messageToShow != null) objEd.lblDescription.Text = messageToShow;
                if (objEd.ShowDialog(this) == DialogResult.OK)
                {
                    if (objEd.RegisterNow)
                    {
                        RegisterNow();
                    }
                }
            }

        }

        #region  Events functions
        /// <summary>
        /// Setting the value back to 15 raises ValueChanged again. Because 15 is not greater than
        /// 15, the second call does nothing, so the handler cannot loop.
        /// </summary>
        private void tbMaxResults_ValueChanged(object sender, EventArgs e)
        {
            //The free edition is limited in the number of results
            if (this.APP_CURRENT_EDITION == 0)
            {
                int NewValue = int.Parse(tbMaxResults.Value.ToString());
                // Example: in the free edition, moving the control to 20 shows the limit message
                // and resets it to 15, while 15 or less is accepted unchanged.
                if (NewValue > 15)
                {
                    //Means that we are in demo mode !
                    ShowDemoMessage(false, Properties.Resources.MaxResultMSG);
                    tbMaxResults.Value = (decimal)15;
                }
            }
        }

        private void pc_AddFileToDownloadList(object sender, EventArgs e)
        {
            // Example: with 5 rows already in the list, the count of 5 meets the limit, so a sixth
            // add shows the limit message and the list stays at 5.
            if (this.APP_CURRENT_EDITION == 0 && listViewFileToDownload.Items.Count >= 5)
            {
                //Demo has the limitation to 5 item only for the Mass downloader
                pc_DownloadListMaxReached(sender, e);
            }
            else
            {
                if (this.APP_CURRENT_EDITION == 0 && isProcessing)
                {
                    //Demo has the limitation to 1 item only being downloaded per instance of the application
                    ShowDemoMessage(false, Properties.Resources.DownloadingRestrictionAddFile);
                }
                else
                {
                    PreviewControl tmpPreviewCtrl = (sender as PreviewControl);

                    // The {0} placeholder is filled with the preview's videoID to build the watch
                    // URL stored in column 1.
                    string ytURI = "http://www.youtube.com/watch?v={0}";
                    if (isProcessing == false)
                    {
                        toolBarButtonUpdate(this.btnDownloadAll, true);
                        toolBarButtonUpdate(this.btnDownloadSelected, true);
                        toolBarButtonUpdate(this.startDownloadDownloadList, true);
                        toolBarButtonUpdate(this.cancelToolStripButton, false);
                        toolBarButtonUpdate(this.btnStoDwonloadingPreview, false);
                        toolBarButtonUpdate(this.removeItemFromDownloadList, true);
                        toolBarButtonUpdate(this.playSelectedDownloadListItem, true);
                    }
                    else
                    {
                        toolBarButtonUpdate(this.btnDownloadAll, false);
                        toolBarButtonUpdate(this.btnDownloadSelected, false);
                        toolBarButtonUpdate(this.startDownloadDownloadList, false);
                        toolBarButtonUpdate(this.cancelToolStripButton, true);
                        toolBarButtonUpdate(this.btnStoDwonloadingPreview, true);
                        toolBarButtonUpdate(this.removeItemFromDownloadList, false);
                    }
                    // Invoke runs addFileToDownloadingList on the list view's UI thread. The three
                    // strings become the title, URL and status columns.
                    listViewFileToDownload.Invoke(new addFileToDownloadingListDelegate(this.addFileToDownloadingList),
                    tmpPreviewCtrl.caption,
                    string.Format(ytURI, tmpPreviewCtrl.videoID),
                    Properties.Resources.ToDownload
                    );
                }
            }
        }
        /// <summary>
        /// Column order is title (0), URL (1), status (2). downloadFileGroup reads columns 0 and 1
        /// and compares column 2, and the completion handler writes column 2.
        /// </summary>
        private void addFileToDownloadingList(string videoTitle, string url, string status)
        {
            ListViewItem itemToAdd = new ListViewItem(new string[] { videoTitle, url, status }, -1);
            listViewFileToDownload.Items.Add(itemToAdd);
        }
        private void pc_DownloadListMaxReached(object sender, EventArgs e)
        {
            this.ShowDemoMessage(false, Properties.Resources.MaxDownloadListReached);
        }
        private void startDownloadDownloadList_Click(object sender, EventArgs e)
        {
            DownloadingDispatcher(ENUMDownloadType.DownloadFileList);
        }
        /// <summary>
        /// Checks the free-edition limits, then checks that the chosen source has something to
        /// download, setting cancelJob to abort. It then makes sure a download folder exists,
        /// asking for one if needed, and starts the worker thread. The list check uses &gt; 5 while
        /// adding stops at 5, so a free-edition list of exactly 5 rows is allowed to start.
        /// </summary>
        private void DownloadingDispatcher(ENUMDownloadType theDownloadingType)
        {
            if (this.APP_CURRENT_EDITION == 0 && this.isProcessing)
            {
                ShowDemoMessage(false, Properties.Resources.DownloadManyFileLimitation);
            }
            else if (APP_CURRENT_EDITION == 0 && listViewFileToDownload.Items.Count > 5)
            {
                ShowDemoMessage(false, Properties.Resources.DownloadListGetToMuchContact);
            }
            else
            {
                // downloadMultiFiles reads downloadingType on the worker thread, so it must be set
                // before the thread starts.
                downloadingType = theDownloadingType;
                mutliFileDownloaderController.totalCheckedFile = 0;
                // Clearing cancelJob here means a cancel from an earlier run cannot stop this one.
                // The switch below then reuses the flag to abort this request.
                cancelJob = false;

                switch (downloadingType)
                {
                    case ENUMDownloadType.DownloadAllFile:
                        #region Check if we have some items in the preview panel
                        if (grpboxPreview.Controls.Count == 0)
                        {
                            this.btnDownloadSelected.Enabled = false;
                            this.btnDownloadAll.Enabled = false;
                            System.Windows.Forms.MessageBox.Show(this,
                                Properties.Resources.DownloadListIsEmpty, Properties.Resources.TaskAborded,
                            System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                            cancelJob = true;
                        }
                        #endregion
                        break;
                    case ENUMDownloadType.DownloadFileList:
                        #region Check if we have some items in the Downloadlist
                        if (listViewFileToDownload.Items.Count == 0)
                        {
                            this.btnDownloadSelected.Enabled = false;
                            System.Windows.Forms.MessageBox.Show(this,
                            Properties.Resources.DownloadListIsEmpty, Properties.Resources.TaskAborded,
                            System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                            cancelJob = true;
                        }
                        #endregion
                        break;
                    case ENUMDownloadType.DownloadSelectedFile:
                        #region Check if we have some selected items to download or no item on the preview panel
                        // Selected downloads need both a selection and at least one control in the
                        // preview panel. With no previews left, Download All is disabled as well.
                        if (selectedYoutubeEntries.Count == 0 || this.previewPanel.Controls.Count == 0)
                        {
                            this.btnDownloadSelected.Enabled = false;
                            if (this.previewPanel.Controls.Count == 0) this.btnDownloadAll.Enabled = false;
                            System.Windows.Forms.MessageBox.Show(this,
                            Properties.Resources.DownloadFileNotSelected, Properties.Resources.TaskAborded,
                            System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                            cancelJob = true;
                        }
                        #endregion
                        break;
                }
                // When any check above set cancelJob, the method returns here and the worker
                // thread is never started.
                if (cancelJob)
                    return;
                try
                {
                    // A Thread that has finished cannot be started again. When the stored thread
                    // is not alive, a new one wrapping downloadMultiFiles replaces it.
                    if (!workerThreadForMultiFileDownload.IsAlive)
                    {
                        workerThreadForMultiFileDownload =
                            new Thread(new ThreadStart(this.downloadMultiFiles));
                    }

                    #region We create the directory if the path doesn't already exist
                    // Name of the folder path (to store the file) is entered by the User i.e. txtDefaultDownloadFolder.Text.Trim 
                    if (this.txtDefaultDownloadFolder.Text.Trim() != string.Empty 
                        && (!Directory.Exists(this.txtDefaultDownloadFolder.Text.Trim())))
                    {
                        // A failure to create the folder is ignored. The existence check below
                        // then fails and the folder dialog is shown instead.
                        try
                        {
                            Directory.CreateDirectory(this.txtDefaultDownloadFolder.Text.Trim());
                        }
                        catch (Exception)
                        {
                        }
                    }

                    #region We select the Download Folder if the folder chosen does not exist
                    // If the location path is empty or invalid, we display a browsable folders dialog i.e. FolderBrowserDialog
                    if (this.txtDefaultDownloadFolder.Text.Trim() == string.Empty
                        || (!Directory.Exists(this.txtDefaultDownloadFolder.Text.Trim())))
                    {
                        // If the user cancels the folder dialog, nothing starts and the buttons
                        // keep their current state.
                        using (FolderBrowserDialog dlg = new FolderBrowserDialog())
                        {
                            dlg.Description = Properties.Resources.SelectAFolderToSaveVideo;
                            if (dlg.ShowDialog() == DialogResult.OK)
                            {
                                //We disable all buttons.
                                this.btnDownloadSelected.Enabled = false;
                                this.btnDownloadAll.Enabled = false;
                                this.btnSeePreview.Enabled = false;
                                toolBarButtonUpdate(this.startDownloadDownloadList, false);

                                this.btnStoDwonloadingPreview.Enabled = true;
                                this.removeItemFromDownloadList.Enabled = false;
                                this.cancelToolStripButton.Enabled = true;

                                // The trailing backslash is needed because
                                // backgroundDownload_DoWork joins folderPath and the file name
                                // without a separator.
                                this.folderPath = dlg.SelectedPath + "\\";
                                this.grpboxStatus.Visible = true;
                                //Lets start the downlaoding manager !!!
                                workerThreadForMultiFileDownload.Start();
                            }
                        }
                    }
                    else //default download
                    {
                        //We disable all buttons.
                        this.btnDownloadSelected.Enabled = false;
                        this.btnDownloadAll.Enabled = false;

                        this.btnSeePreview.Enabled = true;
                        this.btnStoDwonloadingPreview.Enabled = true;

                        this.removeItemFromDownloadList.Enabled = false;
                        this.cancelToolStripButton.Enabled = true;
                        toolBarButtonUpdate(this.startDownloadDownloadList, false);
                        this.folderPath = txtDefaultDownloadFolder.Text.Trim() + "\\";
                        this.grpboxStatus.Visible = true;
                        //Lets start the downlaoding manager !!!
                        workerThreadForMultiFileDownload.Start();
                    }
                    #endregion
                    #endregion
                }
                catch (Exception ex)
                {
                    // Errors raised while setting up or starting the thread, such as a
                    // ThreadStateException from Start, are shown as a plain message box.
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                }
            }
        }
        /// <summary>
        /// Called through Invoke from the download thread so that the row is read on the UI thread.
        /// </summary>
        private ListViewItem listItem(int itemRow)
        {
            ListViewItem item = this.listViewFileToDownload.Items[itemRow];
            return item;
        }
        /// <summary>
        /// Called through Invoke to write one cell of a row. The completion handler uses it to set
        /// the status in column 2.
        /// </summary>
        private void listView(System.Windows.Forms.ListView theListView, int itemRow, int columnID, string value)
        {
            ListViewItem item = theListView.Items[itemRow];
            item.SubItems[columnID].Text = value;
        }
        /// <summary>
        /// Runs on workerThreadForMultiFileDownload. It reads the save format through Invoke,
        /// appends rows for the chosen source, and then blocks in downloadFileGroup until every
        /// worker has finished or the job is cancelled. Afterwards it clears isProcessing, restores
        /// the buttons through invoking helpers, and reports either completion or cancellation.
        /// </summary>
        private void downloadMultiFiles()
        {
            try
            {
                // This is the Main Controller download of YouTube files
                // Number of file to download at a time.
                // Note that : We want to limit the number of the simultanious file to download to not kill the system 
                // and to have a reasonable speed...
                totalDownloadInProgress = 0;
                int maxSimultaneousDownload = mySetting.ThreadMaxDownload;
                defaultSaveFormat = (int)this.Invoke(new getDefaultSaveFormatDelegate(getDefaultSaveFormat));

                // The row count is taken before any rows are appended, so only the new rows are
                // queued. Example: with 3 rows already in the list and 4 previews added, rows 3 to
                // 6 are downloaded and rows 0 to 2 are left alone.
                int startDownloadAtRowID = listViewFileToDownload.Items.Count;
                //Holds the current number of items
                if (startDownloadAtRowID == -1) startDownloadAtRowID = 0;

                string ytURI = "http://www.youtube.com/watch?v={0}";
                //Download all Files
                switch (downloadingType)
                {
                    case ENUMDownloadType.DownloadAllFile:
                        #region Process the whole preview panel
                        for (int i = 0; i < previewPanel.Controls.Count; i++)
                        {
                            PreviewControl pc = previewPanel.Controls[i] as PreviewControl;
                            if (pc != null)
                            {
                                listViewFileToDownload.Invoke(new addFileToDownloadingListDelegate(this.addFileToDownloadingList),
                                pc.caption,
                                string.Format(ytURI, pc.videoID),
                                Properties.Resources.ToDownload
                                );

                            }
                            pc = null;
                        }
                        isProcessing = true;
                        //we create a whider loop
                        downloadFileGroup(startDownloadAtRowID, maxSimultaneousDownload);
                        #endregion
                        break;

                    case ENUMDownloadType.DownloadFileList:
                        isProcessing = true;
                        // The list download starts at row 0. Rows whose status already reads
                        // DownloadCompleted are skipped inside downloadFileGroup, so only
                        // unfinished rows are fetched again.
                        downloadFileGroup(0, maxSimultaneousDownload);
                        break;

                    case ENUMDownloadType.DownloadSelectedFile:
                        #region Download Selected files and add selected files to the download list
                        // For each selected record, the comments text becomes the row title, used
                        // later as the saved file name.
                        foreach (YoutubeFields record in selectedYoutubeEntries)
                        {
                            listViewFileToDownload.Invoke(new addFileToDownloadingListDelegate(this.addFileToDownloadingList),
                            record.comments,
                            string.Format(ytURI, record.videoID),
                            Properties.Resources.ToDownload
                            );
                        }
                        isProcessing = true;
                        downloadFileGroup(startDownloadAtRowID, maxSimultaneousDownload);
                        #endregion
                        break;
                }


                //Enable or Disable Form Button here
                isProcessing = false;
                toolBarButtonUpdate(this.cancelToolStripButton, false);
                toolBarButtonUpdate(this.removeItemFromDownloadList, true);
                toolBarButtonUpdate(this.cancelToolStripButton, false);

                //Update the approriate buttons,
                toolBarButtonUpdate(this.btnDownloadAll, true);
                toolBarButtonUpdate(this.btnDownloadSelected, true);
                toolBarButtonUpdate(this.startDownloadDownloadList, true);

                //Update the Downloading preview button, Preview button and MakePanelVisible delegate
                toolBarButtonUpdate(this.btnStoDwonloadingPreview, false);
                btnSeePreview.BeginInvoke(this.delegateEnableButton, btnSeePreview, true);
                btnCancelDownload.BeginInvoke(this.delegateEnableButton, btnCancelDownload, false);
                this.panelBatchDownloader.BeginInvoke(this.delegateMakePanelVisible, this.panelBatchDownloader, false);


                // cancelJob is still set when the user stopped the job, and that decides which of
                // the two messages is shown.
                if (!cancelJob)
                {
                    this.Invoke(new showMessageDelegate(showMessage), Properties.Resources.DownloadOver,
                        Properties.Resources.DownloadCompleted, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
                else
                {
                    this.Invoke(new showMessageDelegate(showMessage), Properties.Resources.DownloadCancelled,
                        Properties.Resources.DownloadCompleted, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Walks the rows from startDownloadAtRowID and starts one BackgroundWorker for each row
        /// that is not completed. It then waits while totalDownloadInProgress is at the limit.
        /// Example with a limit of 5: after the fifth start the counter is 5, so the loop polls
        /// every 250 ms until a worker finishes and decrements it. Once every row is queued, it
        /// waits for the counter to reach zero. Rows added meanwhile are handled by a recursive
        /// call that starts at the old count.
        /// </summary>
        private void downloadFileGroup(int startDownloadAtRowID, int maxSimultaneousDownload)
        {
            //This function is called inside the worker download thread. 
            #region This functions process all the Downloading on a batch
            //We need to listen to the listViewFileToDownload count too.
            int totalTobeDownloaded = listViewFileToDownload.Items.Count;
            //We declare a counter local to this loop !!!
            int localDownloadAtRowID = startDownloadAtRowID;

            //We create a whider loop
            while (localDownloadAtRowID < listViewFileToDownload.Items.Count)
            {
                ListViewItem item = (ListViewItem)listViewFileToDownload.Invoke(new listItemDelegate(this.listItem), localDownloadAtRowID);
                // The status is compared with the exact text that the completion handler writes
                // for a finished download.
                if (item.SubItems[2].Text == Properties.Resources.DownloadCompleted)
                {
                    //We don't need to process that item on the list
                }
                else
                {
                    BackgroundWorker backgroundDownload = new BackgroundWorker();
                    backgroundDownload.WorkerReportsProgress = true;
                    backgroundDownload.WorkerSupportsCancellation = true;
                    backgroundDownload.ProgressChanged +=
                    new ProgressChangedEventHandler(backgroundDownload_ProgressChanged);
                    backgroundDownload.RunWorkerCompleted +=
                    new RunWorkerCompletedEventHandler(backgroundDownload_RunWorkerCompleted);

                    backgroundDownload.DoWork += new DoWorkEventHandler(backgroundDownload_DoWork);

                    // The counter is incremented before RunWorkerAsync so the wait below counts
                    // this worker even before it starts. Every exit path of DoWork decrements it
                    // exactly once.
                    Interlocked.Increment(ref totalDownloadInProgress);

                    YoutubeFields data = new YoutubeFields();
                    data.comments = item.SubItems[0].Text;
                    data.youtubeURI = item.SubItems[1].Text;
                    //Store the rowID of the download progress item so that we can add the completed video on the completed downloaded list...
                    data.videoID = localDownloadAtRowID.ToString();
                    // The map is keyed by the worker object. RunWorkerCompleted looks the row up
                    // there and removes the entry, so each worker's row is found without reading
                    // e.Result.
                    downloadRowOfWorker[backgroundDownload] = localDownloadAtRowID;
                    backgroundDownload.RunWorkerAsync(data);
                    //we setup the maximum simultanious downloading number here
                    while (!(totalDownloadInProgress < maxSimultaneousDownload))
                    {
                        System.Threading.Thread.Sleep(250);
                        Application.DoEvents();
                    }

                    //The backgroundDownload_RunWorkerCompleted handles how the interface is updated...
                    if (cancelJob)
                    {
                        break;
                    }

                }
                localDownloadAtRowID++;
            }
            System.Threading.Thread.Sleep(500);
            while (totalDownloadInProgress > 0)
            {
                System.Threading.Thread.Sleep(250);
                Application.DoEvents();
                if (cancelJob)
                    return;
                // Example: with a snapshot of 4 rows and the list grown to 6 during the wait, the
                // recursive call starts at row 4 and queues the two new rows.
                if (totalTobeDownloaded < listViewFileToDownload.Items.Count)
                {
                    //We have new items to process here, so we need to recall that rountine.
                    downloadFileGroup(totalTobeDownloaded, maxSimultaneousDownload);
                    if (cancelJob)
                        return;
                }
            }
            #endregion
        }


        /// <summary>
        /// This function mainly process file downloading grabbed from Youtube...
        /// It should have been rename DownloadYoutubeFile
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void backgroundDownload_DoWork(object sender, DoWorkEventArgs e)
        {
            #region File downloading from Youtube

            // returnRowID starts at 0 and is set to the real row index early, so every path can
            // set e.Result. The stream and the response are declared outside the try so the catch
            // can close them.
            int returnRowID = 0;
            string fileName;
            string extentionFormat = "flv";
            string OUTPUTFILEPATH = null;
            HttpWebResponse webResponse = null;
            FileStream outFile = null;

            try
            {
                YoutubeFields data = (YoutubeFields)e.Argument;

                HttpWebRequest webRequest;
                BackgroundWorker worker = sender as BackgroundWorker;
                string ytURI = null;
                string URI = null;

                returnRowID = int.Parse(data.videoID);

                YoutubeProvider reqObject = new YoutubeProvider();
                // getContent fetches the watch page, and getVideoFormat fills videoFormats. Below,
                // column 0 is passed to getFileFormat, column 1 is the download URL, and column 2
                // is compared with the NotAvailable text.
                ytURI = reqObject.getContent(data.youtubeURI);
                reqObject.getVideoFormat(ref ytURI);
                e.Result = returnRowID;
                int DEFAULT_OUTPUT_QUALITY = -1;
                int maxFormatTable = 8;
                string notAvailableText = Properties.Resources.NotAvailable;


                // The user's default format is used when it has a URL and is not marked
                // unavailable. Otherwise rows 0 through 8 are scanned and the first usable one
                // wins. Example: if format 3 is the default but unavailable, and 0 and 1 are also
                // unavailable while 2 is usable, format 2 is chosen.
                if (reqObject.videoFormats[defaultSaveFormat, 1] != null
                    && reqObject.videoFormats[defaultSaveFormat, 2] != notAvailableText)
                {
                    DEFAULT_OUTPUT_QUALITY = defaultSaveFormat;
                }
                else
                {
                    //The preferably user video quality are listed from HIGH (0) to LOW (maxFormatTable)
                    for (int format = 0; format <= maxFormatTable; format++)
                    {
                        if (reqObject.videoFormats[format, 1] != null
                                && reqObject.videoFormats[format, 2] != notAvailableText)
                        {
                            DEFAULT_OUTPUT_QUALITY = format;
                            break;
                        }
                    }

                    // When no format qualifies, the worker cancels and decrements the counter. The
                    // completion handler then marks the row as cancelled.
                    if (DEFAULT_OUTPUT_QUALITY == -1)
                    {
                        //No format is available for this video
                        e.Cancel = true;
                        Interlocked.Decrement(ref totalDownloadInProgress);
                        return;
                    }
                }

                ytURI = reqObject.videoFormats[DEFAULT_OUTPUT_QUALITY, 0];
                URI = reqObject.videoFormats[DEFAULT_OUTPUT_QUALITY, 1];
                extentionFormat = reqObject.getFileFormat (DEFAULT_OUTPUT_QUALITY);

                fileName = data.comments;
                //Eliminate Invalid Characters from our file name
                fileName = Regex.Replace(fileName, "[\\\\/:*?\"<>|]", " ");

                OUTPUTFILEPATH = folderPath + fileName + "." + extentionFormat;
                long nStart = 0;
                //Remove the file and create room for the new file here!!!
                if (File.Exists(OUTPUTFILEPATH))
                {
                    try
                    {
                        File.Delete(OUTPUTFILEPATH);
                    }
                    catch
                    {
                    }
                }

                outFile = new FileStream(folderPath + fileName + "." + extentionFormat, FileMode.Create);

                webRequest = (HttpWebRequest)WebRequest.Create(URI);
                webRequest.Method = "GET";
                // The 10000 ms timeout applies to waiting for the response, not to each read from
                // the response stream.
                webRequest.Timeout = 10000;

                webResponse = (HttpWebResponse)webRequest.GetResponse();

                // ContentLength is -1 when the server sends no length. All the totalFileSize > 0
                // checks then fail, and reading stops only when Read returns 0.
                long nEnd = webResponse.ContentLength;
                int nSize = 8192;
                byte[] buffer = new byte[nSize];

                Stream inStream = webResponse.GetResponseStream();

                long totalFileSize = nEnd;
                long bytesRead;
                do
                {
                    bytesRead = inStream.Read(buffer, 0, nSize);
                    // This clamp keeps the file from growing past the advertised length. Example:
                    // with a length of 10000, 8192 already written, and 8192 bytes just read, only
                    // 1808 bytes are written.
                    if (totalFileSize > 0 && nStart + bytesRead > totalFileSize)
                    {
                        bytesRead = totalFileSize - nStart;
                    }
                    // nStart always equals the bytes already written, so setting Position to it
                    // writes each chunk at the current end of the file.
                    outFile.Position = nStart;
                    outFile.Write(buffer, 0, (int)bytesRead);

                    nStart = nStart + bytesRead;

                    // cancelJob is checked after every chunk. Setting e.Cancel ends the loop, and
                    // the file is then closed but not listed as downloaded.
                    if (cancelJob)
                    {
                        e.Cancel = true;
                        // The result of cancelled work can't be read, so the completion handler
                        // takes the row from downloadRowOfWorker to mark it cancelled.
                        e.Result = returnRowID;
                        break;
                    }
                    // With a known length, the loop ends as soon as the full size is written,
                    // without waiting for a final zero-byte read.
                    if (totalFileSize > 0 && nStart >= totalFileSize)
                    {
                        break;
                    }
                    int nProgress = 0;
                    if (nEnd != 0)
                        nProgress = (int)((nStart * 100) / (nEnd));
                    worker.ReportProgress(nProgress, returnRowID);

                }
                while (bytesRead > 0);

                outFile.Close();
                // Closing the response hands its connection back; all requests share the proxy's
                // two connections, so unclosed responses stall the third download.
                webResponse.Close();

                nStart = 0;

                string SoundQuality = "";
                // The column 0 text is turned into a video quality string, and SoundQuality is
                // filled as an out value. Both go into the downloaded list.
                string VideoQuality = getFileFormat(ytURI, out SoundQuality);

                //This is a proper way to Invoke and Update a list view...
                // A stopped download's partial file is not listed as downloaded.
                if (!e.Cancel)
                {
                    listViewDownloadedList.Invoke(new addDowloadedFileToListFromLutiDownloadDelegate(this.addDowloadedFileToList),
                    VideoQuality, fileName, SoundQuality, OUTPUTFILEPATH
                        );
                }

                e.Result = returnRowID;
                // The decrement comes after the row is listed, so the final wait in
                // downloadFileGroup reaches zero only after every successful file has been added.
                Interlocked.Decrement(ref totalDownloadInProgress);

            }
            catch (Exception)
            {
                // A failed download also hands back its connection and lets go of its file.
                if (outFile != null) outFile.Close();
                if (webResponse != null) webResponse.Close();
                e.Result = returnRowID;

                // A failure is reported the same way as a stop, so the completion handler marks
                // the row as cancelled. The decrement keeps the wait loops from blocking on a
                // worker that has ended.
                e.Cancel = true;
                Interlocked.Decrement(ref totalDownloadInProgress);
            }
            #endregion
        }


        /// <summary>
        /// Adds a row only when the saved file exists, with columns for video type, extension,
        /// sound, size, title and full path. FileInfo.Extension includes the leading dot. Any
        /// exception is swallowed, so no row is added.
        /// </summary>
        private void addDowloadedFileToList(string videoType, string videoTitle, string sound, string savedPath)
        {
            #region Add the downloaded file to the downloaded list
            try
            {
                if (System.IO.File.Exists(savedPath))
                {
                    //Get the file size 
                    System.IO.FileInfo fileInfo = new FileInfo(savedPath);
                    //Get the Size in Megabyte
                    decimal size = decimal.Round(((fileInfo.Length / 10000) / (decimal)100), 2);
                    ListViewItem itemToAdd = new ListViewItem(new string[] {
				    videoType,
				    fileInfo.Extension,
				    sound, 
                    //Convert from bytes into MB...
				    string.Format (Properties.Resources.MB, size),  
				    videoTitle,
				    savedPath
				    },-1);
                    listViewDownloadedList.Items.Add(itemToAdd);
                }
            }
            catch
            {
            }
            #endregion
        }


        /// <summary>
        /// Writes the final status into column 2 of the worker's row. The row index comes from
        /// downloadRowOfWorker, and the entry is removed so the map does not keep finished workers.
        /// The write goes through Invoke because this handler is not guaranteed to run on the UI
        /// thread.
        /// </summary>
        private void backgroundDownload_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                string statusCompleted = "";
                // The row index is the one stored for this worker when it started, since e.Result
                // throws for cancelled work. The status is written into column 2 of that row.
                int rowIDtosearch = (int)downloadRowOfWorker[sender];
                downloadRowOfWorker.Remove(sender);


                // DoWork sets e.Cancel on a user stop, when no format is found, and on any
                // exception, so all three show as DownloadCancelled. Only a full, uninterrupted
                // download shows DownloadCompleted, and such rows are skipped by later runs.
                if (!(e.Cancelled))
                {
                    statusCompleted = Properties.Resources.DownloadCompleted;
                }
                else
                {
                    statusCompleted = Properties.Resources.DownloadCancelled;
                }

                // This code refer to the UI Window to update the row here
                listViewFileToDownload.Invoke(new ListViewDelegate(listView), this.listViewFileToDownload,
                rowIDtosearch, 2,
                statusCompleted);
            }
            catch (Exception)
            {

            }

        }


        #endregion
    }
}
