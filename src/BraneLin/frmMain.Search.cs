/*
 * Runs the search, preview and download side of the main window. The constructor picks the
 * interface language from the saved setting or the thread culture before building controls, then
 * fills the data paths and machine ID. OnShown loads settings, creates the UI-update delegates,
 * the search provider and the threads, and runs the license and single-instance checks. A search
 * runs loadPreview on a thread, which queries the provider and posts LoadPage to the UI thread to
 * build the thumbnail tiles. Downloads run goDownload while the monitor threads poll the
 * provider's isProcessing flag and percentages; the single-video lookup runs getFileInformation on
 * a thread and fills the format list through setControl.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using SearchProviders;

namespace BraneLin
{
    public partial class frmMain : Form
    {
        #region Declare Variables
        private IContainer components = null;
        /// <summary>
        /// These name and path fields start empty and are filled by the constructor after
        /// InitializeComponent has run.
        /// </summary>
        private string OurProductName = "";
        private String FullFilePathBackUpLicense = "";
        private String CommonApplicationData = "";
        private String ApplicationDataFolder = "";
        private String MyEncryptedFileName = "";
        /// <summary>
        /// True from the end of InitializeComponent until the end of OnShown, and cleared early
        /// when a second instance is detected.
        /// </summary>
        private Boolean appIsOpening = false;
        private String ProductVersionCode = "MWSYDEv1";
        private int APP_CURRENT_EDITION = 0; //0 for Free | 4 for Full | 5 for DEMO
        private String mOldFormTitle = Properties.Resources.AppFreeEdition;
        /// <summary>
        /// Stays null until ReadSettingsFile runs. The constructor reads ProgramUILanguage right
        /// after that call, so ReadSettingsFile must assign it.
        /// </summary>
        private AppSettings mySetting = null;
        /// <summary>
        /// Holds the provider's own entry objects for the ticked preview tiles. The checkbox
        /// handler adds an entry only if IndexOf finds no equal entry, so each one appears at most
        /// once. It is cleared at the start of each new search.
        /// </summary>
        private ArrayList selectedYoutubeEntries = new ArrayList();

        private String customConvetionPrameters = "-i %1 -s 320x240 -r 14 -b 50k -ar 22050 -ab 56k -ac 1 %1.mov";
        private String singleFileVideoID = "";
        private int downloadedFormat = 4;
        private int totalDownloadInProgress = 0;
        /// <summary>
        /// Hashtable.Synchronized returns a thread-safe wrapper, so several threads can write to
        /// this table without their own locking.
        /// </summary>
        private Hashtable downloadRowOfWorker = Hashtable.Synchronized(new Hashtable());
        /// <summary>
        /// This is the form's own busy flag, separate from searchProvider.isProcessing. While it is
        /// true the form refuses to close, and the cancel button leaves the download buttons
        /// disabled.
        /// </summary>
        private Boolean isProcessing = false;
        private int defaultSaveFormat = 0;
        private bool cancelConvertion = false;

        private bool cancelSingleFileDownloadJob = false;

        /// <summary>
        /// Set by the cancel button and read between tiles in LoadPage. It is reset when a preview
        /// finishes loading and when a new search starts.
        /// </summary>
        private bool searchCanceled = false;

        private string saveSingleFileTo = "";
        private string singleFileURL = "";

        private bool goPause = false;
        private bool cancelJob = false;
        private String ComputerID = "";

        private bool convertionInProgress = false;
        private int totalConvertion = 0;
        private string currentItem = "";
        #endregion

        private ENUMDownloadType downloadingType = ENUMDownloadType.DownloadSelectedFile;

        /// <summary>
        /// The language must be settled before InitializeComponent, because designer resources are
        /// looked up through the thread's CurrentUICulture at the moment the controls are built.
        /// </summary>
        public frmMain()
        {
            //Load Settign Here -- before initialize component                        
            ReadSettingsFile();
            
            // The culture only applies when no language was saved. For example, an empty setting
            // with culture "es-MX" gives "es", while a saved "fr" is kept whatever the culture is.
            // The test uses Contains, so it matches the letters anywhere in the culture name.
            string currentlyCurrentCulture= System.Threading.Thread.CurrentThread.CurrentCulture.Name;
            if (mySetting.ProgramUILanguage == "" && currentlyCurrentCulture.Contains("fr"))
            {
                mySetting.ProgramUILanguage = "fr";
            }
            else if (mySetting.ProgramUILanguage == "" && currentlyCurrentCulture.Contains("es"))
            {
                mySetting.ProgramUILanguage = "es";
            }

            // The thread's UI culture and QUARITIX's static language are set together so resource
            // lookups and the QUARITIX code agree on one language.
            if (mySetting.ProgramUILanguage == "es")
            {
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("es");
                QUARITIX.staticValues.currentLanguage = QUARITIX.ENUMLanguageList.Spanish;
            }
            else if (mySetting.ProgramUILanguage == "fr") 
            {                
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("fr");
                QUARITIX.staticValues.currentLanguage = QUARITIX.ENUMLanguageList.French;
            }
            else
            {                 
                 // Any other value, including a still-empty setting, falls back to English.
                 System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en");
                 QUARITIX.staticValues.currentLanguage = QUARITIX.ENUMLanguageList.English;
            }

            // InitializeComponent loads the resources for the UI culture chosen above.
            InitializeComponent();
            appIsOpening = true;
            OurProductName = Application.ProductName;      
            // The license backup lives under the per-user application data folder, and the
            // encrypted file lives under the all-users one.
            FullFilePathBackUpLicense = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\VeltaRa\\" + OurProductName + "\\YoutubeDownloaderUserFileLic.dat";
            CommonApplicationData = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\VeltaRa\\";
            ApplicationDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\VeltaRa\\";
            MyEncryptedFileName = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\VeltaRa\\wsYDE.dat";
            
            // If reading the CPU ID throws, ComputerID becomes "Error", so it is never left empty
            // after construction.
            try
            {
                QUARITIX.GetComputerID myComputerID = new QUARITIX.GetComputerID();
                ComputerID = myComputerID.getCPUID();
            }
            catch (Exception)
            {
                ComputerID = "Error";
            }
        }
        
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);          
        } 
               
        /// <summary>
        /// This setup runs when the window is first shown, not in the constructor. The background
        /// threads depend on the delegates created here, so none of those threads may start before
        /// OnShown.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // MP3 is the output format until the saved settings, applied next, choose another.
            cbConvertionOutputFormat.Text = Properties.Resources.MP3;
            LoadSettings();

            // These delegates are the handles that the worker threads pass to BeginInvoke and
            // Invoke, so that control updates run on the UI thread.
            this.delegateStatusUpdate = new frmMain.updateLblStatus(this.updateLabelText);
            this.delegateGroupBoxUpdate = new frmMain.updateGroupBob(this.updateGroupBoxText);
            this.delegatePbarUpdate = new frmMain.updateProgressBar(this.updateProgressBarValue);
            this.delegateEnableButton = new frmMain.enableButton(this.buttonUpdate);
            this.delegateMakePanelVisible = new frmMain.makePanelVisibleDelegate(this.panelVisibilityUpdate);
            this.delegateMakeDropDownButtonVisible = new frmMain.makeDropDownButtonVisibleDelegate(this.dropDownButtonUpdate);
            this.delegateMakeToolProgressBarVisible = new frmMain.makeToolProgressBarVisibleDelegate(this.progressbarUpdate);
            this.delegateMakeStatusStripVisible = new frmMain.makeStausToolVisibleDelegate(this.statusStripUpdate);
            this.delegateloadPreview = new frmMain.loadPreviewDelegate(this.LoadPage);
            // The provider is created from its type name through ProviderHelper and then used only
            // through the IVideoSearch interface.
            this.searchProvider = (IVideoSearch)ProviderHelper.CreateProvider("SearchProviders.YoutubeProvider");
            // The threads are only created here; they are started later by the button handlers. A
            // Thread object cannot be restarted, which is why btnSeePreview_Click creates a new
            // preview thread when the old one has finished.
            this.workerThread = new Thread(new ParameterizedThreadStart(this.goDownload));
            this.workerThread.SetApartmentState(ApartmentState.STA);
            this.monitorThread = new Thread(new ThreadStart(this.updateDownloadStatus));
            this.previewThread = new Thread(new ThreadStart(this.loadPreview));
            this.workerThreadForMultiFileDownload = new Thread(new ThreadStart(this.downloadMultiFiles));
            this.showCurrentThread = new Thread(new ThreadStart(this.showCurrentPicture));
            this.Activate();

            // The edition checks below read APP_CURRENT_EDITION only after GetLicense has run.
            GetLicense();

            //Check for existing app instance.
            Boolean openInWindow = false;
            // Only the free edition (0) is limited to one running instance. A second copy shows
            // the message, closes, and sets openInWindow so the update check below is skipped.
            if (APP_CURRENT_EDITION == 0)
            {
                if (AppInstanceInProgress())
                {
                    appIsOpening = false;
                    ShowDemoMessage(false, Properties.Resources.MultiInstanceMSG);

                    if (APP_CURRENT_EDITION == 0)
                    {
                        openInWindow = true;
                        Close();
                    }                    
                }
            }

            appIsOpening = false;
            if (!openInWindow) checkForUpdate(false);
        }

        #region Update UI Elements...Buttons.. etc   
        /// <summary>
        /// The helpers in this region do no marshalling of their own. Background threads reach them
        /// through the delegates created in OnShown and BeginInvoke.
        /// </summary>
        private void buttonUpdate(Button button, bool value) 
        { 
            button.Enabled = value; 
        }
        
        private void toolBarButtonUpdate(ToolStripButton button, bool value) 
        {
            // Unlike the other helpers, this one marshals itself. When called off the UI thread it
            // re-invokes itself through toolStripPreviewList, so worker threads can call it
            // directly.
            if (toolStripPreviewList.InvokeRequired==true)
            {
                toolStripPreviewList.Invoke(new enableToolBarButton(toolBarButtonUpdate), new object[] { button, value });
            }
            else
            {
                button.Enabled = value;
            }
        }

        private void panelVisibilityUpdate(Panel panel, bool isVisible) 
        { 
            panel.Visible = isVisible; 
        }

        private void progressbarUpdate(ToolStripProgressBar toolStripProgressBar, bool isVisible) 
        { 
            toolStripProgressBar.Visible = isVisible; 
        }

        private void statusStripUpdate(StatusStrip statusStrip, bool isVisible) 
        { 
            statusStrip.Visible = isVisible; 
        }

        private void dropDownButtonUpdate(ToolStripDropDownButton toolStripDropDownButton, bool isVisible) 
        { 
            toolStripDropDownButton.Visible = isVisible; 
        }

        private void updateProgressBarValue(ProgressBar p, int value)
        {
            p.Value = value;
        }

        private void updateLabelText(Label lbl, string text)
        {
            lbl.Text = text;
            // Refresh repaints the label at once instead of waiting for the next paint message.
            lbl.Refresh();
        }

        private void updateGroupBoxText(GroupBox groupbox, string text)
        {
            groupbox.Text = text;
            groupbox.Refresh();
        }        
        
        #endregion

        /// <summary>
        /// Body of the monitor thread. It spins until the provider reports isProcessing, then polls
        /// every 100 ms until a cancel or the end of the job clears that flag.
        /// </summary>
        private void updateDownloadStatus()    
        {
            try
            {                
                while (searchProvider.isProcessing == false) { }
                
                while (searchProvider.isProcessing)
                {
                    #region Update Download Monitor
                    int CurrentPercentage = searchProvider.getCurrentPercentage();                    
                    int OverallPercentage = searchProvider.getOverallPercentage();

                    //Update Current Download
                    pbarCurrentStatus.BeginInvoke(this.delegatePbarUpdate, new object[] { pbarCurrentStatus, CurrentPercentage });
                    lblCurrentStatus.BeginInvoke(delegateStatusUpdate, new object[] { lblCurrentStatus, CurrentPercentage.ToString() + Properties.Resources.PercentCompleted });

                    //Update Overall Download
                    
                    pbarOverallStatus.BeginInvoke(this.delegatePbarUpdate, new object[] { pbarOverallStatus, OverallPercentage });
                    lblOverallStatus.BeginInvoke(delegateStatusUpdate, new object[] { lblOverallStatus, OverallPercentage.ToString() + Properties.Resources.PercentCompleted });
                                        

                    // Invoke is synchronous, so the finished file is added to the list before the
                    // flag is reset. This way each completion is handled once, unless the provider
                    // sets the flag again for the next file.
                    if (searchProvider.downloadCompletedForCurrentFile)
                    {
                        addDowloadedFileToListDelegate calladdDowloadedFileToList = new addDowloadedFileToListDelegate(addDowloadedFileToList);
                        this.Invoke(calladdDowloadedFileToList, new object[] { searchProvider.VideoFormats, searchProvider.savedFileFullPath});

                        searchProvider.downloadCompletedForCurrentFile = false;
                    }            
                    #endregion      

                    Thread.Sleep(100); //Add a delay for 0.1 second
                }
            }
            catch (Exception ex)
            {
                // The message box is shown from the monitor thread, and the thread ends after it
                // is closed.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Body of the picture thread. While the provider is busy, it reloads the thumbnail of the
        /// current download every 5 seconds.
        /// </summary>
        private void showCurrentPicture()
        {
            while (searchProvider.isProcessing == false) { }

            while (searchProvider.isProcessing)
            {
                // The picture box is loaded on the UI thread that owns it.
                if (!string.IsNullOrEmpty(searchProvider.currentlyDownloadingURI))
                    pbCurrentFile.Invoke(new MethodInvoker(delegate { pbCurrentFile.Load(searchProvider.currentlyDownloadingURI); }));

                Thread.Sleep(5000);
            }
        }

        /// <summary>
        /// Runs on the UI thread, posted by loadPreview through delegateloadPreview with the
        /// provider's entry list. It builds one PreviewControl tile per entry.
        /// </summary>
        private void LoadPage(ArrayList youtubeEntries)
        {
            try
            {
                // Disposing a tile also takes it out of the panel and frees its windows.
                while (previewPanel.Controls.Count > 0) previewPanel.Controls[0].Dispose();
                previewPanel.Controls.Clear();
                int controlIndex = 0;
                int videoOffSet = (int)numericUpDownStart.Value;
                PreviewControl pc;
                foreach (YoutubeFields entry in youtubeEntries)
                {
                    pc = new PreviewControl(APP_CURRENT_EDITION);
                    pc.checkBoxSelectedVideo.CheckedChanged += new EventHandler(checkBoxSelectedVideo_CheckedChanged);
                    // The tiles form a grid four tiles wide. For example, index 5 gives column 1
                    // and row 1, so the tile sits one tile width to the right and one tile height
                    // down.
                    pc.Location = new Point((controlIndex % 4) * pc.Width, (controlIndex / 4) * pc.Height);
                    pc.videoID = entry.videoID;
                    pc.uri = entry.thumbnailURI;
                    pc.caption = entry.comments;
                    pc.LoadPicture();
                    pc.controlIndex = controlIndex;
                    // The tile's index is stored in the checkbox Tag. The checkbox handler uses it
                    // to look up the entry at the same position in GetProviderEntries(), so this
                    // list's order must match the provider's order.
                    pc.checkBoxSelectedVideo.Tag = controlIndex;

                    
                    previewPanel.Controls.Add(pc);
                    previewPanel.Refresh();
                    pc.DownloadListMaxReached += new EventHandler(pc_DownloadListMaxReached);
                    pc.AddFileToDownloadList += new EventHandler(pc_AddFileToDownloadList);
                    controlIndex = controlIndex + 1;

                    // Shows how many tiles are loaded so far against the total, for example 3 of
                    // 10.
                    grpboxPreview.BeginInvoke(this.delegateGroupBoxUpdate, new object[] {grpboxPreview,
                                                 string.Format(Properties.Resources.PreviewLoaded, controlIndex,youtubeEntries.Count)});


                    // DoEvents lets a click on the cancel button run between tiles, which is how
                    // searchCanceled can become true during this loop.
                    Application.DoEvents();
                    if (searchCanceled)
                    {
                        break;
                    }
                }
                grpboxPreview.BeginInvoke(this.delegateGroupBoxUpdate, new object[] { grpboxPreview, Properties.Resources.PreviewLoadedNoParameters });                 
                btnSeePreview.BeginInvoke(this.delegateEnableButton, new object[] { btnSeePreview, true });
                
                // Download All is enabled only when the search returned at least one entry.
                // Download Selected stays off until a box is ticked.
                if (youtubeEntries.Count > 0) toolBarButtonUpdate(btnDownloadAll, true);
                else toolBarButtonUpdate(btnDownloadAll, false);                
                toolBarButtonUpdate(btnDownloadSelected, false);

                btnCancelDownload.BeginInvoke(this.delegateEnableButton, new object[] { this.btnCancelDownload, false });
                searchCanceled = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }        

        /// <summary>
        /// Keeps selectedYoutubeEntries in line with the ticked boxes by mapping the tile index in
        /// the Tag back to the provider entry at that position.
        /// </summary>
        private void checkBoxSelectedVideo_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cb = sender as CheckBox;
            int index = (int)cb.Tag;
            if (cb.Checked)
            {
                if (selectedYoutubeEntries.IndexOf(searchProvider.GetProviderEntries()[index]) == -1)
                {
                    selectedYoutubeEntries.Add(searchProvider.GetProviderEntries()[index]);                    
                }                
            }
            else
            {
                // ArrayList.Remove does nothing when the entry is absent, so unticking a box that
                // was never added is harmless.
                selectedYoutubeEntries.Remove(searchProvider.GetProviderEntries()[index]);
            }

            // The Download Selected button follows the list: it is disabled when the list is empty
            // and enabled otherwise.
            if (selectedYoutubeEntries.Count == 0)
            {
                toolBarButtonUpdate(btnDownloadSelected, false);
            }
            else
                toolBarButtonUpdate(btnDownloadSelected, true);
        }        

        /// <summary>
        /// Runs on the preview thread. The start offset, save format, result count and keywords are
        /// read through Invoke so those controls are accessed on the UI thread.
        /// </summary>
        private void loadPreview()
        {
            try
            {
                int videoOffSet = (int)this.Invoke(new getDefaultSaveFormatDelegate(this.getStartSearch));
                int defaultSaveFormat = (int)this.Invoke(new getDefaultSaveFormatDelegate(this.getDefaultSaveFormat));
                string maxResults = (string)this.Invoke(new Func<string>(delegate { return tbMaxResults.Text; }));
                // An empty box means up to 999 results, and "25" means 25. Text that is not a
                // number makes Convert throw, which the catch below reports.
                int maxResult = string.IsNullOrEmpty(maxResults)?999:Convert.ToInt32(maxResults);
                string keywords = (string)this.Invoke(new Func<string>(delegate { return tbKeywords.Text; }));
                // The preview call passes an empty save path and false, whereas goDownload passes
                // folderPath and true for the same keyword search.
                searchProvider.SearchnDownloadVideos(keywords, maxResult, string.Empty, false, defaultSaveFormat, videoOffSet);
                // Posts LoadPage to the UI thread without waiting, and the preview thread then
                // ends.
                this.BeginInvoke(this.delegateloadPreview, new object[] { searchProvider.GetProviderEntries() });
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);

                // After a failure the preview controls return to their idle state, so another
                // search can be started.
                grpboxPreview.BeginInvoke(this.delegateGroupBoxUpdate, new object[] { grpboxPreview, Properties.Resources.PreviewLoadedNoParameters });
                btnSeePreview.BeginInvoke(this.delegateEnableButton, new object[] { btnSeePreview, true });
                toolBarButtonUpdate(btnDownloadAll, true);
                toolBarButtonUpdate(btnDownloadSelected, false);

                btnCancelDownload.BeginInvoke(this.delegateEnableButton, new object[] { this.btnCancelDownload, false });
            }
        }

        /// <summary>
        /// Clears the previous results and the selection, then starts loadPreview on a fresh thread
        /// when the keyword box is not empty.
        /// </summary>
        private void btnSeePreview_Click(object sender, EventArgs e)
        {
            if (!previewThread.IsAlive)
                previewThread = new Thread(new ThreadStart(this.loadPreview));

            btnCancelDownload.Enabled = true;
            searchCanceled = false;
            //Disable Download Selected - because we are starting a new search. 
            btnDownloadSelected.Enabled = false;
            btnDownloadAll.Enabled = false;

            while (previewPanel.Controls.Count > 0) previewPanel.Controls[0].Dispose();
            previewPanel.Controls.Clear();
            // Resets the ticked-file counter kept by the multi-file controller, since the old
            // tiles are being removed.
            mutliFileDownloaderController.totalCheckedFile = 0;

            if (!string.IsNullOrEmpty(tbKeywords.Text))
            {
                // An empty result count is written back as 10 before the thread starts. Because of
                // this, the 999 fallback in loadPreview is not reached through this handler.
                if (string.IsNullOrEmpty(tbMaxResults.Text)) tbMaxResults.Text = "10";
                selectedYoutubeEntries.Clear();
                btnSeePreview.Enabled = false;
                btnDownloadAll.Enabled = false;
                btnDownloadSelected.Enabled = false;
                previewThread.Start();
                grpboxPreview.Text = Properties.Resources.LoadingPreview;
                grpboxPreview.Refresh();
            }
            else
                MessageBox.Show(this, Properties.Resources.EnterKeywords, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);            
        } 
        
        /// <summary>
        /// Body of the download thread. A non-empty ArrayList argument downloads just those
        /// entries, using up to ThreadMaxDownload parallel downloads from settings. An empty list
        /// runs the keyword search and downloads the results from the start offset.
        /// </summary>
        private void goDownload(object SelectedEntries)
        {
            try
            {
                int maxVideo = int.Parse(tbMaxResults.Text);
                string keywords = tbKeywords.Text;
                int defaultSaveFormat = (int)this.Invoke(new getDefaultSaveFormatDelegate(this.getDefaultSaveFormat));
                int videoOffSet = (int)this.Invoke(new getDefaultSaveFormatDelegate(this.getStartSearch));

                if (((ArrayList)SelectedEntries).Count > 0)
                {
                    ArrayList entriesToDownload = (ArrayList)SelectedEntries;
                    this.searchProvider.SearchnDownloadVideos(ref entriesToDownload, this.folderPath, defaultSaveFormat, this.mySetting.ThreadMaxDownload);
                }
                else
                    this.searchProvider.SearchnDownloadVideos(keywords, maxVideo, this.folderPath, true, defaultSaveFormat, videoOffSet);
                                

                // Once the provider call returns, the download buttons come back. The preview and
                // cancel buttons and the batch panel are updated through the UI delegates.
                this.toolBarButtonUpdate(this.btnDownloadAll, true);
                this.toolBarButtonUpdate(this.btnDownloadSelected, true);

                this.btnSeePreview.BeginInvoke(this.delegateEnableButton, new object[] { this.btnSeePreview, true });
                this.btnCancelDownload.BeginInvoke(this.delegateEnableButton, new object[] { this.btnCancelDownload, false });
                this.panelBatchDownloader.BeginInvoke(this.delegateMakePanelVisible, new object[] { this.panelBatchDownloader, false });


                // Invoke waits until the completion message has been shown before the thread ends.
                showMessageDelegate callDelegrate = new showMessageDelegate(showMessage);
                this.Invoke(callDelegrate, new object[] { Properties.Resources.DownloadOver, Properties.Resources.DownloadCompleted,
                                                          MessageBoxButtons.OK, MessageBoxIcon.Information });

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Read through Invoke from background threads, so the numeric control is accessed on the
        /// UI thread.
        /// </summary>
        private int getStartSearch()
        {
            int videoOffSet = (int)numericUpDownStart.Value;
            return videoOffSet;
        }

        /// <summary>
        /// Maps the combo index to an ENUMSaveAs value. Any index that matches no case, including
        /// -1 when nothing is selected, falls back to MP4HD720P.
        /// </summary>
        private int getDefaultSaveFormat()
        {
            switch (cbDefaultSaveFormat.SelectedIndex)
            {
                case (int)ENUMSaveAs.MP3:
                    return (int)ENUMSaveAs.MP3;
                case (int)ENUMSaveAs.MOV:
                    return (int)ENUMSaveAs.MOV;
                case (int)ENUMSaveAs.FLVHD360p:
                    return (int)ENUMSaveAs.FLVHD360p;
                case (int)ENUMSaveAs.FLVHD480p:
                    return (int)ENUMSaveAs.FLVHD480p;
                case (int)ENUMSaveAs.MP4HD720P:
                    return (int)ENUMSaveAs.MP4HD720P;
                case (int)ENUMSaveAs.MP4HD1080P:
                    return (int)ENUMSaveAs.MP4HD1080P;
                case (int)ENUMSaveAs.MP4iPod270p:
                    return (int)ENUMSaveAs.MP4iPod270p;
                case (int)ENUMSaveAs.FLVOldHD:
                    return (int)ENUMSaveAs.FLVOldHD;
                case (int)ENUMSaveAs.FLVOldLD:
                    return (int)ENUMSaveAs.FLVOldLD;
                default:
                    return (int)ENUMSaveAs.MP4HD720P;
            }

        }

        private void btnDownloadSelected_Click(object sender, EventArgs e)
        {
            DownloadingDispatcher(ENUMDownloadType.DownloadSelectedFile);            
        }

        /// <summary>
        /// In the free edition (0), Download All only shows the demo message; the other editions
        /// dispatch the download.
        /// </summary>
        private void btnDownloadAll_Click(object sender, EventArgs e)
        {
            if (APP_CURRENT_EDITION == 0)
            {                
                ShowDemoMessage(true, null);
            }
            else
            {
                DownloadingDispatcher(ENUMDownloadType.DownloadAllFile);
            }
        }        

        /// <summary>
        /// Clearing searchProvider.isProcessing ends both polling loops, in updateDownloadStatus
        /// and showCurrentPicture.
        /// </summary>
        private void btnCancelDownload_Click(object sender, EventArgs e)
        {
            searchCanceled = true;
            panelBatchDownloader.Visible = false;
            btnSeePreview.Enabled = true;
            btnCancelDownload.Enabled = false;

            if (searchProvider.isProcessing)
            {
                searchProvider.isProcessing = false;
                // Join blocks the UI thread until the preview thread returns. That thread's
                // pending LoadPage call is only queued with BeginInvoke, so it does not wait on
                // the UI.
                if (previewThread.IsAlive)
                    previewThread.Join();
                
                // The download buttons are re-enabled only when the form's own busy flag is off.
                if (isProcessing == false)
                {
                    btnDownloadSelected.Enabled = true;
                    btnDownloadAll.Enabled = true;
                }

                btnSeePreview.Enabled = true;

                updateProgressBarValue(this.pbarCurrentStatus, 0);
                updateProgressBarValue(this.pbarOverallStatus, 0);
                updateLabelText(lblCurrentStatus, string.Empty);
                updateLabelText(lblOverallStatus, string.Empty);
            }
        }

        //Called when our Close Button is clicked.        
        private void MyForm_FormClosing(object sender, FormClosingEventArgs e)
        {            
            try
            {
                // While the form's busy flag is set, the close is refused with a message;
                // otherwise the settings are saved. Any exception in this handler is swallowed, so
                // it never stops the window from closing.
                if (isProcessing)
                {
                    MessageBox.Show(this, Properties.Resources.CancelBeforeClose, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    e.Cancel = true;
                }
                else
                {
                    SaveSettings();
                }
            }
            catch { }
        }

        private void MyForm_Load(object sender, EventArgs e)
        {
            
        }        

        private void tbKeywords_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The Enter key in the keywords box starts the search, just like the preview button,
            // and like it does nothing while that button is disabled by a running search.
            if (e.KeyChar == '\r' && btnSeePreview.Enabled)
            {
                btnSeePreview_Click(sender, e);
            }
        }

        /// <summary>
        /// Disables the lookup controls and starts getFileInformation on a new thread, aborting any
        /// earlier lookup thread first. The controls are re-enabled by setControl or by the failure
        /// paths in getFileInformation.
        /// </summary>
        private void btnGetSingleVideoInfo_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            btnGetSingleVideoInfo.Enabled = false;
            txtSingleVideoURL.Enabled = false;
            btnPasteSinbleURL.Enabled = false;
            
            YoutubeProvider provider = new YoutubeProvider();
            singleFileVideoID = provider.getVideoID(txtSingleVideoURL.Text);            

            if (threadgetSingleFileInfo != null) threadgetSingleFileInfo.Abort();            
            threadgetSingleFileInfo = new Thread(new ThreadStart(this.getFileInformation));
            threadgetSingleFileInfo.Start();            
        }

        private void getFileInformation()
        {
            try
            {
                YoutubeProvider provider = new YoutubeProvider();
                String content = provider.getContent(txtSingleVideoURL.Text.Trim());
                // On empty or null content the method returns with only the lookup controls enabled
                // again, so another address can be tried.
                if (content == string.Empty || content == null || content == "WebClient client = new WebClient();")
                {
                    this.Invoke(new MethodInvoker(delegate { btnGetSingleVideoInfo.Enabled = txtSingleVideoURL.Enabled = btnPasteSinbleURL.Enabled = true; }));
                    return;
                }

                // getVideoFormat reads the page content and fills provider.videoFormats, which is
                // the table passed to setControl next.
                provider.getVideoFormat(ref content);

                setControlDelegate callsetControl = new setControlDelegate(setControl);
                this.Invoke(callsetControl, new object[] { provider.videoFormats });
                // The thumbnail is loaded only after the format table is shown, and both run on
                // the UI thread through Invoke.
                this.Invoke(new MethodInvoker(this.getSingleVideoImagePreview));
 
            }
            catch (Exception ex)
            {
                showMessageDelegate callDelegrate = new showMessageDelegate(showMessage);
                               
                this.Invoke(callDelegrate, new object[] { Properties.Resources.CheckURL + ex.Message, 
                                                          Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation });
                // The lookup disabled these controls; they come back so another address can be tried.
                this.Invoke(new MethodInvoker(delegate { btnGetSingleVideoInfo.Enabled = txtSingleVideoURL.Enabled = btnPasteSinbleURL.Enabled = true; }));
            }
        }       

        /// <summary>
        /// Each row of the table is one format, at the same position as its list-view row: rows 0
        /// to 8 map to Items[0] to Items[8]. A non-null column 1 marks the format as available,
        /// column 2 holds its resolution, and row 0 column 3 holds the title.
        /// </summary>
        private void setControl(string[,] videoFormats)
        {
            // singleDownloadVideoURLs refers to the provider's own table.
            singleDownloadVideoURLs = videoFormats;

            //get the file title
            lblSinbleTitle.Text = videoFormats[0, 3];
            
            // The suggested file name starts as the video title.
            txtSaveSingleFileAs.Text = lblSinbleTitle.Text;
            lblSaveFileAsSingle.Visible = true; ;
            txtSaveSingleFileAs.Visible = true;

           
            //Cleanup          
            ListViewItem item = null;
            // Clears the availability column left by the previous lookup, so only formats of the
            // current video show as available.
            for (int i = 0; i < listViewSingleVideoFileInfo.Items.Count; i++)
            {
                item = listViewSingleVideoFileInfo.Items[i];
                item.SubItems[4].Text = null; 
            }

            // The combo is rebuilt from the formats found below. A format becomes the selection
            // only when its text equals the default-save-format combo. For example, if only rows 1
            // and 3 are non-null, the list holds just the 720p and 360p entries.
            cbAvailableSingleFileFormat.Items.Clear();
                    
            //HD MP4 1080P
            if (videoFormats[0, 1] != null)
            {
                item = listViewSingleVideoFileInfo.Items[0];
                item.SubItems[3].Text = videoFormats[0, 2];//resulation
                cbAvailableSingleFileFormat.Items.Add(Properties.Resources.MP4HD1080P);
                item.SubItems[4].Text = Properties.Resources.Available;
                if (cbDefaultSaveFormat.Text == Properties.Resources.MP4HD1080P)
                    cbAvailableSingleFileFormat.Text = Properties.Resources.MP4HD1080P;                
            }
                 
            //HD MP4 720P
            if (videoFormats[1, 1] != null)
            {
                item = listViewSingleVideoFileInfo.Items[1];
                item.SubItems[3].Text = videoFormats[1, 2];//resulation
                cbAvailableSingleFileFormat.Items.Add(Properties.Resources.MP4HD720p);
                item.SubItems[4].Text = Properties.Resources.Available;
                if (cbDefaultSaveFormat.Text == Properties.Resources.MP4HD720p)
                    cbAvailableSingleFileFormat.Text = Properties.Resources.MP4HD720p;                
            }


           //FLV800480
            if (videoFormats[2, 1] != null)
            {
                item = listViewSingleVideoFileInfo.Items[2];
                item.SubItems[3].Text = videoFormats[2, 2];//resulation
                cbAvailableSingleFileFormat.Items.Add(Properties.Resources.FLVHD480p);
                item.SubItems[4].Text = Properties.Resources.Available;

                if (cbDefaultSaveFormat.Text == Properties.Resources.FLVHD480p)
                    cbAvailableSingleFileFormat.Text = Properties.Resources.FLVHD480p;                
            }

           //FLV360480
            if (videoFormats[3, 1] != null)
            {
                item = listViewSingleVideoFileInfo.Items[3];
                item.SubItems[3].Text = videoFormats[3, 2];//resulation
                cbAvailableSingleFileFormat.Items.Add(Properties.Resources.FLVHD360p);
                item.SubItems[4].Text = Properties.Resources.Available;
                if (cbDefaultSaveFormat.Text == Properties.Resources.FLVHD360p)
                    cbAvailableSingleFileFormat.Text = Properties.Resources.FLVHD360p;                
            }


            //Mob Video 176144
            if (videoFormats[4, 1] != null)
            {
                item = listViewSingleVideoFileInfo.Items[4];
                item.SubItems[3].Text = videoFormats[4, 2];//resulation
                cbAvailableSingleFileFormat.Items.Add(Properties.Resources.MP4iPod270p);
                item.SubItems[4].Text = Properties.Resources.Available;
                if (cbDefaultSaveFormat.Text == Properties.Resources.MP4iPod270p)
                    cbAvailableSingleFileFormat.Text = Properties.Resources.MP4iPod270p;                
            }

           // OLD
            if (videoFormats[5, 1] != null)
            {
                item = listViewSingleVideoFileInfo.Items[5];
                item.SubItems[3].Text = videoFormats[5, 2];//resulation
                cbAvailableSingleFileFormat.Items.Add(Properties.Resources.FLVOLDHD);
                item.SubItems[4].Text = Properties.Resources.Available;
                if (cbDefaultSaveFormat.Text == Properties.Resources.FLVOLDHD)
                    cbAvailableSingleFileFormat.Text = Properties.Resources.FLVOLDHD;
                
            }

            //OLD
            if (videoFormats[6, 1] != null)
            {
                item = listViewSingleVideoFileInfo.Items[6];
                item.SubItems[3].Text = videoFormats[6, 2];//resulation
                cbAvailableSingleFileFormat.Items.Add(Properties.Resources.FLVOLDLD);
                item.SubItems[4].Text = Properties.Resources.Available;
                if (cbDefaultSaveFormat.Text == Properties.Resources.FLVOLDLD)
                    cbAvailableSingleFileFormat.Text = Properties.Resources.FLVOLDLD;                
            }
                   
            //HMobile 176144
            if (videoFormats[7, 1] != null)
            {
                item = listViewSingleVideoFileInfo.Items[7];
                item.SubItems[3].Text = videoFormats[7, 2];//resulation
                cbAvailableSingleFileFormat.Items.Add(Properties.Resources.GP3HmobileStereo);
                item.SubItems[4].Text = Properties.Resources.Available;
                if (cbDefaultSaveFormat.Text == Properties.Resources.GP3HmobileStereo)
                    cbAvailableSingleFileFormat.Text = Properties.Resources.GP3HmobileStereo;
                
            }

            
            //mobile 176144
            if (videoFormats[8, 1] != null)
            {
                item = listViewSingleVideoFileInfo.Items[8];
                item.SubItems[3].Text = videoFormats[8, 2];//resulation
                cbAvailableSingleFileFormat.Items.Add(Properties.Resources.GPHmobilemono);
                item.SubItems[4].Text = Properties.Resources.Available;
                if (cbDefaultSaveFormat.Text == Properties.Resources.GPHmobilemono)
                    cbAvailableSingleFileFormat.Text = Properties.Resources.GPHmobilemono; 
            }

            // With no available format, both the combo and the single-file download button are
            // disabled.
            cbAvailableSingleFileFormat.Enabled = cbAvailableSingleFileFormat.Items.Count  > 0;
            btnDownloadSingleFile.Enabled = cbAvailableSingleFileFormat.Items.Count > 0;

            btnGetSingleVideoInfo.Enabled = true;
            txtSingleVideoURL.Enabled = true;
            btnPasteSinbleURL.Enabled = true;
            
        }

        /// <summary>
        /// Takes the 11 characters after "?v=" in the address as the video ID and loads the
        /// service's default thumbnail for it. For example, "watch?v=ABCDEFGHIJK" starts at the
        /// index of "?v=" plus 3. Fewer than 11 characters after the marker makes Substring throw.
        /// </summary>
        private void getSingleVideoImagePreview()
        {           
            int colenIndex = txtSingleVideoURL.Text.IndexOf("?v=");
            if ( colenIndex < 0) 
            {
                // Without "?v=" only the warning is shown, and the cursor is reset only in the
                // other branch.
                MessageBox.Show(Properties.Resources.EnterValidURl, Properties.Resources.InvalidInput,  MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                int startIndex = colenIndex + 3;
                string strID = txtSingleVideoURL.Text.Substring(startIndex, 11);
                string url = "http://img.youtube.com/vi/" + strID + "/default.jpg";

                pictureBoxSingleVideo.Load(url);
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Makes a title usable as a Windows file name. '*' is dropped and the other characters
        /// that Windows forbids in file names become '-'. For example, "a:b*c?" becomes "a-bc-".
        /// </summary>
        private String cleanFileName(String fileName)
        {
            String result = fileName.Replace(":", "-").Replace(">", "-").Replace("<", "-").Replace("|", "-")
                                    .Replace("\"", "-").Replace("*", "").Replace("?", "-").Replace("/", "-")
                                    .Replace("\\", "-");
            return result;
        }
    }
}
