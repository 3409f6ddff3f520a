/*
 * Declares the state of the main window, a Windows Forms Form: two edition constants, the controls
 * that make up its tabs, menus, toolbars, lists and progress bars, and fields of delegate types.
 * It also keeps several Thread fields, an HTTP request and response pair and two streams, so other
 * members of the class can reach that work and those transfers after starting them. Dispose
 * releases the components container only when called with disposing true, then calls the Form base
 * class for both values of the flag. Every reference field here starts as null and the int field
 * as zero until other members of the class assign them.
 */
namespace BraneLin
{
    #region

    using System.Net;
    using System.IO;
    using System.Windows.Forms;
    using System.Management;
    using System.Threading;

    using SearchProviders;

    using System.Net.Sockets;
    using System.Web;

    #endregion

    public partial class frmMain : Form
    {
        #region Dependencies

        /// <summary>
        /// Const fields are implicitly static, and their values are copied at compile time into any
        /// code that reads them, so changing a value means rebuilding that code too.
        /// </summary>
        const int APP_FREE_EDITION = 0;
        /// <summary>
        /// The two edition values differ, 0 and 1, so a plain equality test tells them apart; a new
        /// edition needs its own distinct value.
        /// </summary>
        const int APP_STANDARD_EDITION = 1;        
                 
        /// <summary>
        /// Keeping one dialog instance in a field means a path picked in one opening stays in
        /// SelectedPath for the next opening of the same instance.
        /// </summary>
        private FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.Button btnSeePreview;

        #endregion
        #region Definitions

        /// <summary>
        /// Control fields are private, so other classes can reach them only through members of this
        /// form; each is null until created, and reading a property on it before then throws
        /// NullReferenceException.
        /// </summary>
        private System.Windows.Forms.Label lblMaxResults;
        private System.Windows.Forms.Label lblKeyWords;
        private System.Windows.Forms.Label lblCurrentFile;
        private System.Windows.Forms.Label lblOverallProgress;
        private System.Windows.Forms.ProgressBar pbarOverallStatus;
        private System.Windows.Forms.ProgressBar pbarCurrentStatus;
        private System.Windows.Forms.GroupBox grpboxPreview;
        private System.Windows.Forms.Panel previewPanel;
        private System.Windows.Forms.PictureBox pbCurrentFile;
        private System.Windows.Forms.Button btnCancelDownload;
        private System.Windows.Forms.ColumnHeader columnHeaderInfoQuality;
        private System.Windows.Forms.ListView listViewSingleVideoFileInfo;
        private System.Windows.Forms.ColumnHeader columnHeaderInfoType;
        private System.Windows.Forms.ColumnHeader columnHeaderInfoSound;
        private System.Windows.Forms.ColumnHeader columnHeaderInfoAvailability;
        private System.Windows.Forms.ColumnHeader columnHeaderInfoDownload;
        private System.Windows.Forms.TabPage tabPageSingleFile;
        private System.Windows.Forms.Button btnGetSingleVideoInfo;
        private System.Windows.Forms.Label lblSibleVideoTitle;
        private System.Windows.Forms.Button btnPasteSinbleURL;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtSingleVideoURL;
        /// <summary>
        /// Tab pages declared below (single file, search, downloaded files, conversion) hang off
        /// this control, and only the selected page's controls are visible at a time.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageSearchVideoFile;
        private System.Windows.Forms.ColumnHeader columnHeaderSound;
        private System.Windows.Forms.ColumnHeader columnHeaderQuality;
        private System.Windows.Forms.ColumnHeader columnHeaderType;
        private System.Windows.Forms.ColumnHeader columnHeaderSize;
        private System.Windows.Forms.ColumnHeader columnHeaderFileName;
        private System.Windows.Forms.ListView listViewDownloadedList;
        private System.Windows.Forms.GroupBox grpboxStatus;
        private System.Windows.Forms.Label lblCurrentStatus;
        private System.Windows.Forms.Label lblOverallStatus;
        private System.Windows.Forms.PictureBox pictureBoxSingleVideo;
        private System.Windows.Forms.TabPage tabPageDownloadedFiles;
        private System.Windows.Forms.Label lblSinbleTitle;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelSinleFileDownloadPercent;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ProgressBar progressBarSingleDownload;
        private System.Windows.Forms.Button btnCancelSingleFileDownload;
        private System.Windows.Forms.Button btnPauseResume;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblSaveFileAsSingle;
        private System.Windows.Forms.TextBox txtSaveSingleFileAs;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem languageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem englishToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem frenchToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem spanidhToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewHelpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem applicationWebSiteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutUsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem featuresRequestToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem supportRequestToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem buyNowToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        /// <summary>
        /// A ToolStripComboBox keeps its own Items list; SelectedItem is null while nothing is
        /// chosen, so code reading it must handle that case.
        /// </summary>
        private System.Windows.Forms.ToolStripComboBox cbDefaultSaveFormat;
        /// <summary>
        /// ToolStripTextBox text can be any string the user types, so a folder path read from it is
        /// not guaranteed to exist on disk.
        /// </summary>
        private System.Windows.Forms.ToolStripTextBox txtDefaultDownloadFolder;
        private System.Windows.Forms.ToolStripButton btnDefaultDownloadFolder;
        private System.Windows.Forms.Panel panelBatchDownloader;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStripMenuItem settngsToolStripMenuItem;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.LinkLabel linkSupportedWebSite;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbKeywords;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        /// <summary>
        /// NumericUpDown clamps Value to its Minimum and Maximum and returns it as decimal, so code
        /// needing an int must convert it, for example (int)numericUpDownStart.Value.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDownStart;
        /// <summary>
        /// Despite the tb prefix this is a NumericUpDown, not a TextBox, so it has no free text to
        /// parse; read its decimal Value instead.
        /// </summary>
        private System.Windows.Forms.NumericUpDown tbMaxResults;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem undoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem redoToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem cutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem selectAllToolStripMenuItem;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.ListBox listBoxConvertedFile;
        private System.Windows.Forms.Button btnConvert;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox cbConvertionOutputFormat;
        private System.Windows.Forms.ListBox listBoxFileToConvert;
        private System.Windows.Forms.Button btnConvertedFileFolder;
        private System.Windows.Forms.TextBox txtConvertedFileFolder;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel lblStatus;
        private System.Windows.Forms.ToolStripProgressBar progressBarConvertion;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.Windows.Forms.ToolStripMenuItem cancelConvertionToolStripMenuItem;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ToolStrip toolStripConvertedFiles;
        private System.Windows.Forms.ToolStripButton toolStripButton1;        
        private System.Windows.Forms.ToolStripButton toolStripButton2;        
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ComboBox cbAvailableSingleFileFormat;
        private System.Windows.Forms.Button btnDownloadSingleFile;
        private System.Windows.Forms.ToolStripButton toolStripButtonAddConvertedFiles;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem playWithDefaultPlayerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem downloadToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem addToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem removeSelectedFromTheListToolStripMenuItem;
        private System.Windows.Forms.ToolStrip toolStripDownloadedFiles;
        private System.Windows.Forms.ToolStripButton playDownloadedFiletoolStripButton;        
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripButton removeDownloadFiletoolStripButton;        
        private System.Windows.Forms.ToolStripButton loadDownloadedFilestoolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripLabel toolStripLabel4;        
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;        
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.ToolStrip toolStripFilesToConvert;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripButton playFileToConverttoolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripButton btnAddFileTOConvert;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripButton btnRemoveSelectedSourceToConvert;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cbOuputFormatQuality;
        private System.Windows.Forms.ToolStripMenuItem selectAllToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem transfertLicenseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem activateOrUpgradeTheProductToolStripMenuItem;
        /// <summary>
        /// A SplitContainer holds two panels with a movable splitter, so the size of each side can
        /// change at run time.
        /// </summary>
        private SplitContainer splitContainer1;
        private GroupBox groupBox1;
        private ListView listViewFileToDownload;
        private ColumnHeader columnHeaderTitle;
        private ColumnHeader columnHeaderURL;
        private ToolStrip downloadlingListToolStrip;
        private ToolStripButton playSelectedDownloadListItem;
        private ToolStripButton startDownloadDownloadList;
        private ToolStripButton removeItemFromDownloadList;
        private LinkLabel linkLabel1;
        private ColumnHeader columnHeaderStatus;
        private ToolStripButton cancelToolStripButton;
        private ToolStrip toolStripPreviewList;
        private ToolStripButton btnDownloadSelected;
        private ToolStripButton btnDownloadAll;
        private ToolStripButton btnStoDwonloadingPreview;
        private ColumnHeader columnHeaderVideoTitle;
        private ToolStripButton SendToConverterToolStripButton;
        private ToolStripSeparator toolStripSeparator15;

        #endregion

        #region Delegates Declarations
        #region Delegators
        /// <summary>
        /// Fields of delegate types; each is null until assigned, and calling a null delegate
        /// throws NullReferenceException, so every one must be set before use. WinForms controls
        /// may only be changed on the thread that created them, so code on the worker threads below
        /// must reach the controls through Control.Invoke or BeginInvoke, which take a delegate
        /// like these.
        /// </summary>
        updateGroupBob delegateGroupBoxUpdate;
        updateLblStatus delegateStatusUpdate;
        updateProgressBar delegatePbarUpdate;
        enableButton delegateEnableButton;
        loadPreviewDelegate delegateloadPreview;
        makePanelVisibleDelegate delegateMakePanelVisible;
        makeToolProgressBarVisibleDelegate delegateMakeToolProgressBarVisible;
        makeDropDownButtonVisibleDelegate delegateMakeDropDownButtonVisible;
        makeStausToolVisibleDelegate delegateMakeStatusStripVisible;
        #endregion
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Disposes resources used by this form.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // disposing is true when called through Dispose() and false when called from a
            // finalizer; other managed objects are touched only when it is true, because during
            // finalization they may already have been finalized.
            if (disposing) {
                // The container can be null, and this check keeps Dispose from throwing
                // NullReferenceException in that case.
                if (components != null) {
                    components.Dispose();
                }
            }
            // Runs for both values of disposing so the Form base class does its own cleanup
            // whichever path called this method.
            base.Dispose(disposing);
        }
        #endregion        

        #region Private Variables

        /// <summary>
        /// Each Thread field is null until created; a Thread object can be started only once, and
        /// calling Start on it again throws ThreadStateException, so a second run needs a new
        /// Thread assigned here.
        /// </summary>
        private System.Threading.Thread workerThread;
        private System.Threading.Thread workerThreadForMultiFileDownload;
        private System.Threading.Thread monitorThread;
        private System.Threading.Thread monitorFileConvertion;
        private System.Threading.Thread previewThread;
        private System.Threading.Thread showCurrentThread;

        /// <summary>
        /// A rectangular two-dimensional array, so every row has the same number of columns and
        /// indexing takes two subscripts, for example [row, column]; it is null until assigned.
        /// </summary>
        private string[,] singleDownloadVideoURLs;
        /// <summary>
        /// Typed as the IVideoSearch interface, so any class implementing it can be assigned here;
        /// calls through it fail with NullReferenceException while it is still null.
        /// </summary>
        private IVideoSearch searchProvider;
        /// <summary>
        /// Null until assigned; code that builds a file path from it must not run before then.
        /// </summary>
        private string folderPath;


        /// <summary>
        /// A separate Thread field from the group above, so starting or replacing one leaves the
        /// others untouched.
        /// </summary>
        private System.Threading.Thread thrDownload;
        /// <summary>
        /// Like every Thread here, it can be started only once, so repeating the work needs a new
        /// instance assigned.
        /// </summary>
        private System.Threading.Thread threadgetSingleFileInfo;

        /// <summary>
        /// Both streams are held in fields rather than locals, so they stay open across method
        /// calls until closed; each must be closed or disposed to release its file handle or
        /// connection.
        /// </summary>
        private System.IO.Stream strResponse;
        private System.IO.Stream strLocal;
        /// <summary>
        /// The request object is single-use: once its response has been fetched, a new transfer
        /// needs a new HttpWebRequest.
        /// </summary>
        private HttpWebRequest webRequest;
        /// <summary>
        /// An HttpWebResponse holds its connection until it is closed or disposed; closing it or
        /// the stream taken from it releases that connection for reuse.
        /// </summary>
        private HttpWebResponse webResponse;
	    /// <summary>
	    /// Static, so a single value is shared by every frmMain instance and by every thread that
	    /// touches it; as an int it starts at zero.
	    /// </summary>
	    private static int PercentProgress;
       

        #endregion
    }
}
