using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace BraneLin
{
    /// <summary>
    /// Edits the settings that the main window has no control for: the thread limits and the
    /// proxy server. OK writes them to the settings file that the main window reads back.
    /// </summary>
    public partial class dlgSettings : Form
    {
        private AppSettings mySetting;

        public dlgSettings(AppSettings settings, int edition)
        {
            InitializeComponent();
            mySetting = settings;

            numericUpDownThreadMaxDownload.Value = mySetting.ThreadMaxDownload;
            numericUpDownThreadMaxConvertion.Value = mySetting.ThreadMaxConvertion;
            // The free edition (0) runs one download and one conversion at a time.
            if (edition == 0)
            {
                numericUpDownThreadMaxDownload.Value = 1;
                numericUpDownThreadMaxConvertion.Value = 1;
                numericUpDownThreadMaxDownload.Enabled = false;
                numericUpDownThreadMaxConvertion.Enabled = false;
            }
            checkBoxUseProxyServer.Checked = mySetting.UseProxyServer;
            txtProxyServerName.Text = mySetting.ProxyServerName;
            txtProxyUserName.Text = mySetting.ProxySertverUserName;
            txtProxyPassword.Text = mySetting.ProxySertverPassword;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            mySetting.ThreadMaxDownload = (int)numericUpDownThreadMaxDownload.Value;
            mySetting.ThreadMaxConvertion = (int)numericUpDownThreadMaxConvertion.Value;
            mySetting.UseProxyServer = checkBoxUseProxyServer.Checked;
            mySetting.ProxyServerName = txtProxyServerName.Text;
            mySetting.ProxySertverUserName = txtProxyUserName.Text;
            mySetting.ProxySertverPassword = txtProxyPassword.Text;

            // The same file as frmMain's SaveSettings and ReadSettingsFile.
            string myPath = Application.UserAppDataPath + "\\..\\" + Properties.Settings.Default.TheSettings;
            XmlSerializer mySerializer = new XmlSerializer(typeof(AppSettings));
            using (TextWriter myWriter = new StreamWriter(myPath))
            {
                mySerializer.Serialize(myWriter, mySetting);
            }
            DialogResult = DialogResult.OK;
        }
    }
}
