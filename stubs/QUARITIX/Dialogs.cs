// Stand-in for the QUARITIX licence library's dialogs, which can't be had here. The registration
// and transfer dialogs refuse every key, since no licence server is reachable; the edition stays
// free.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace QUARITIX
{
    /// <summary>
    /// A plain dialog with a message, a text field and buttons laid out top to bottom.
    /// </summary>
    public class StandInDialog : Form
    {
        protected Label lblMessage = new Label();

        public StandInDialog(string title, string message)
        {
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(420, 170);
            lblMessage.Name = "lblMessage";
            lblMessage.Text = message;
            lblMessage.SetBounds(12, 12, 396, 60);
            Controls.Add(lblMessage);
        }

        protected Button AddButton(string name, string text, int index, EventHandler click)
        {
            Button button = new Button();
            button.Name = name;
            button.Text = text;
            button.SetBounds(12 + index * 102, 130, 96, 28);
            button.Click += click;
            Controls.Add(button);
            return button;
        }
    }

    public class dlgRegistration : StandInDialog
    {
        public TextBox txtKey = new TextBox();
        private string registeredProductEditionName = "";
        private int registeredProductEditionID = 0;

        public dlgRegistration(string computerID, string productVersionCode, string commonApplicationData,
            string applicationDataFolder, string fullFilePathBackUpLicense, string productName, string encryptedFileName,
            ENUMLanguageList language, string proxyUserName, string proxyPassword, string buyPage,
            bool useProxy, string proxyServerName, string appEditions)
            : base("Registration", "Enter your licence key (stand-in: every key is refused).")
        {
            txtKey.Name = "txtKey";
            txtKey.SetBounds(12, 80, 396, 24);
            Controls.Add(txtKey);
            AcceptButton = AddButton("btnActivate", "Activate", 0, new EventHandler(btnActivate_Click));
            CancelButton = AddButton("btnCancel", "Cancel", 1, delegate { DialogResult = DialogResult.Cancel; });
        }

        public string RegisteredProductEditionName
        {
            get { return registeredProductEditionName; }
        }

        public int RegisteredProductEditionID
        {
            get { return registeredProductEditionID; }
        }

        /// <summary>
        /// No licence server can be reached, so the key is refused and the dialog stays open.
        /// </summary>
        public void btnActivate_Click(object sender, EventArgs e)
        {
            lblMessage.Text = "The licence key \"" + txtKey.Text + "\" was refused.";
        }
    }

    public class dlgTransferingLicense : StandInDialog
    {
        private string errorMessage = "The licence server refused the transfer.";

        public dlgTransferingLicense(string computerID, string fullFilePathBackUpLicense, string encryptedFileName,
            string registeredLicense, string proxyUserName, string proxyPassword, string buyPage,
            bool useProxy, string proxyServerName)
            : base("Transfer licence", "The licence server refused the transfer.")
        {
            CancelButton = AddButton("btnClose", "Close", 0, delegate { DialogResult = DialogResult.Cancel; });
        }

        public string ErrorMessage
        {
            get { return errorMessage; }
        }
    }

    public class dlgProgramFeatureOptions : StandInDialog
    {
        public Label lblDescription;
        private bool registerNow = false;
        private string buyPage;

        public dlgProgramFeatureOptions(string comparisonPage, string buyPage, string webSite)
            : base("Feature limit", "This feature is available in the full edition.")
        {
            this.buyPage = buyPage;
            lblDescription = lblMessage;
            AddButton("btnRegister", "Register", 0, delegate { registerNow = true; DialogResult = DialogResult.OK; });
            AddButton("btnBuyNow", "Buy now", 1, delegate { System.Diagnostics.Process.Start(this.buyPage); });
            CancelButton = AddButton("btnClose", "Close", 2, delegate { DialogResult = DialogResult.Cancel; });
        }

        public bool RegisterNow
        {
            get { return registerNow; }
        }
    }

    public class frmAboutUS : StandInDialog
    {
        public frmAboutUS()
            : base("About", Application.ProductName + " " + Application.ProductVersion)
        {
            CancelButton = AddButton("btnOK", "OK", 0, delegate { Close(); });
        }
    }
}
