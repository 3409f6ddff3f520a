/*
 * Drives the main window's About, update-check, registration and licence-transfer menu paths
 * inside a Ui scope. Most tests check the dialogs recorded in ui.Seen and feed answers through
 * ui.Answers. Each test opens its own window with MainWindow.Open and closes it before the scope
 * ends. The update test puts the version file in Application.StartupPath first and removes it
 * afterwards only if it put it there. The registration test answers its modal dialogs from a timer
 * instead.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace BraneLin.Tests
{
    public class LicenceTests
    {
        [Fact]
        public void J16_AboutOpensTheAboutDialog()
        {
            using (Ui ui = new Ui())
            {
                frmMain form = MainWindow.Open();
                Ui.Get<ToolStripMenuItem>(form, "aboutUsToolStripMenuItem").PerformClick();
                // Only the start of the recorded entry, the form name and its separator, is
                // checked, so the dialog's title and text don't matter here.
                Assert.Contains(ui.Seen, s => s.StartsWith("frmAboutUS|"));
                form.Close();
            }
        }

        [Fact]
        public void J17_UpdateQuestionOnlyWhenTheOfferedVersionIsNewer()
        {
            // The program reads its shipped version file beside Application.StartupPath, which
            // under the test host is the host's folder: the file is put there for this test.
            string name = "YoutubeDownloaderExtendedAppCurrentVersion.xml";
            string local = Path.Combine(Application.StartupPath, name);
            // copied is true only when no file was already there, so an existing file is neither
            // overwritten nor deleted by the finally block.
            bool copied = !File.Exists(local);
            if (copied) File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name), local);
            try
            {
                using (Ui ui = new Ui())
                {
                    // The stand-in offers the version that ships: the check at start shows nothing.
                    frmMain form = MainWindow.Open();
                    Assert.Empty(ui.Seen);
                    // From here the site is started with 1.0.0.1. The assertion below expects
                    // exactly one update question, answered Yes from the queue.
                    VideoSite.Start("1.0.0.1");
                    ui.Answers.Enqueue(DialogResult.Yes);
                    Ui.Call(form, "checkForUpdate", false);
                    Assert.Equal(new[] { "MessageBoxForm|" + Properties.Resources.NewUpdateTitle + "|" + Properties.Resources.NewUpdate }, ui.Seen);
                    form.Close();
                }
            }
            finally
            {
                if (copied) File.Delete(local);
            }
        }

        [Fact]
        public void J18_RegistrationRefusesEveryKeyAndTheEditionStaysFree()
        {
            frmMain form;
            // The Ui scope covers only the opening. The later dialogs are modal, and the Windows
            // Forms timer below ticks inside their message loop to answer them.
            using (new Ui()) form = MainWindow.Open();
            // Types a key and presses Activate in each registration dialog; takes Register in
            // the feature dialog; Close or Cancel on anything else.
            int registrations = 0;
            Timer answer = new Timer { Interval = 50 };
            answer.Tick += delegate
            {
                // ToList takes a snapshot, because setting DialogResult closes a modal form and
                // changes Application.OpenForms during the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                {
                    QUARITIX.dlgRegistration reg = f as QUARITIX.dlgRegistration;
                    // Tag marks a registration dialog already typed into, so a dialog still open
                    // on a later tick is neither counted nor activated twice.
                    if (reg != null && f.Tag == null)
                    {
                        f.Tag = "typed";
                        registrations++;
                        reg.txtKey.Text = "ABCD-EFGH-" + registrations;
                        ((Button)reg.Controls["btnActivate"]).PerformClick();
                    }
                    else if (f is QUARITIX.dlgProgramFeatureOptions)
                        ((Button)f.Controls["btnRegister"]).PerformClick();
                    else
                        f.DialogResult = DialogResult.Cancel;
                }
            };
            answer.Start();
            try
            {
                Ui.Get<ToolStripMenuItem>(form, "activateOrUpgradeTheProductToolStripMenuItem").PerformClick();
                // The menu click returns only once its dialogs are closed, so exactly one refused
                // key has been counted by now.
                Assert.Equal(1, registrations);
                // The feature dialog's Register choice leads to the registration too.
                Ui.Get<NumericUpDown>(form, "tbMaxResults").Value = 20;
                // Asking for 20 results brings up the feature dialog, whose Register choice opens
                // the second registration dialog.
                Assert.Equal(2, registrations);
                // With no key accepted, the value is set back to 15.
                Assert.Equal(15, Ui.Get<NumericUpDown>(form, "tbMaxResults").Value);
                Assert.Equal(Properties.Resources.AppFreeEdition, form.Text);
                Assert.Equal(0, Ui.Get<int>(form, "APP_CURRENT_EDITION"));
            }
            finally
            {
                // The timer is stopped before closing, so it doesn't go on answering dialogs after
                // this test.
                answer.Stop();
                form.Close();
            }
        }

        [Fact]
        public void J18_TransferWithNoLicenceShowsInvalidLicense()
        {
            using (Ui ui = new Ui())
            {
                frmMain form = MainWindow.Open();
                // The queued Yes answers the first recorded dialog; ui.Seen[1] is the error that
                // follows it.
                ui.Answers.Enqueue(DialogResult.Yes);
                Ui.Get<ToolStripMenuItem>(form, "transfertLicenseToolStripMenuItem").PerformClick();
                Assert.Equal(2, ui.Seen.Count);
                Assert.Equal("MessageBoxForm|" + Properties.Resources.Error + "|" + Properties.Resources.InvalidLicense, ui.Seen[1]);
                form.Close();
            }
        }
    }
}
