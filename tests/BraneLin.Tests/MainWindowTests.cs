/*
 * Opens the main window with nothing changed and checks the free-edition title, the tab and
 * save-format counts, and that both default folders exist.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace BraneLin.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void J1_StartOpensTheFreeEditionWindowWithItsDefaults()
        {
            using (Ui ui = new Ui())
            {
                frmMain form = MainWindow.Open();
                Assert.True(form.Visible);
                Assert.Equal(Properties.Resources.AppFreeEdition, form.Text);
                Assert.Equal(4, Ui.Get<TabControl>(form, "tabControl1").TabCount);
                Assert.Equal(7, Ui.Get<ToolStripComboBox>(form, "cbDefaultSaveFormat").Items.Count);
                string folder = Ui.Get<ToolStripTextBox>(form, "txtDefaultDownloadFolder").Text;
                // Only existence is checked, not a particular path, so the test doesn't depend on
                // the machine's folder layout.
                Assert.True(Directory.Exists(folder));
                Assert.True(Directory.Exists(Ui.Get<TextBox>(form, "txtConvertedFileFolder").Text));
                form.Close();
            }
        }
    }
}
