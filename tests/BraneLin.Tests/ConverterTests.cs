using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace BraneLin.Tests
{
    public class ConverterTests
    {
        static ConverterTests()
        {
            // The program runs "ffmpeg.exe" from PATH, as the README's start command arranges.
            string shim = Path.Combine(VideoSite.Root, "stubs", "ffmpeg");
            Environment.SetEnvironmentVariable("PATH", shim + ":" + Environment.GetEnvironmentVariable("PATH"));
        }

        static string TempDir(string name)
        {
            string dir = Path.Combine(Path.GetTempPath(), "conv test " + Guid.NewGuid().ToString("N").Substring(0, 6), name);
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>A 1 s clip with a test picture and a tone, made by ffmpeg.</summary>
        static string MakeClip(string seconds = "1")
        {
            string file = Path.Combine(TempDir("in"), "my clip.mp4");
            Assert.Equal("", Run("ffmpeg", "-v error -f lavfi -i testsrc=size=320x240:rate=25:duration=" + seconds
                + " -f lavfi -i sine=duration=" + seconds + " -c:v libx264 -c:a aac \"" + file + "\""));
            return file;
        }

        static string Run(string program, string args)
        {
            ProcessStartInfo info = new ProcessStartInfo(program, args);
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            info.RedirectStandardError = true;
            using (Process p = Process.Start(info))
            {
                string output = p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
                p.WaitForExit();
                return output.Trim();
            }
        }

        /// <summary>ffprobe's format name and the video size (or audio codec) of a file.</summary>
        static string Probe(string file)
        {
            return Run("ffprobe", "-v error -show_entries format=format_name:stream=codec_type,width,height,codec_name -of compact=p=0:nk=1 \"" + file + "\"").Replace("\n", " ");
        }

        /// <summary>Opens the main window on the converter tab with the clip listed to convert.</summary>
        static frmMain OpenConverter(string clip, string outDir)
        {
            frmMain form = MainWindow.Open();
            Ui.Get<TabControl>(form, "tabControl1").SelectedTab = Ui.Get<TabPage>(form, "tabPage1");
            Ui.Get<TextBox>(form, "txtConvertedFileFolder").Text = outDir;
            Ui.Get<ListBox>(form, "listBoxFileToConvert").Items.Add(clip);
            Ui.Call(form, "EnableFileToOCnvertMenuItems");
            return form;
        }

        [Fact]
        public void J10_ConvertWritesTheChosenFormatIntoTheConvertedFolderAndList()
        {
            string clip = MakeClip();
            string outDir = TempDir("out");
            using (Ui ui = new Ui())
            {
                frmMain form = OpenConverter(clip, outDir);
                ListBox converted = Ui.Get<ListBox>(form, "listBoxConvertedFile");
                Ui.Get<ComboBox>(form, "cbConvertionOutputFormat").SelectedIndex = 0;
                Ui.Get<ComboBox>(form, "cbOuputFormatQuality").SelectedIndex = 1;
                List<string> status = new List<string>();
                ToolStripStatusLabel label = Ui.Get<ToolStripStatusLabel>(form, "lblStatus");
                label.TextChanged += delegate { status.Add(label.Text); };

                Ui.Get<Button>(form, "btnConvert").PerformClick();

                Assert.True(Ui.WaitUntil(() => ui.SawText(Properties.Resources.ConversionDone)));
                string output = Path.Combine(outDir, "my clip.3gp");
                Assert.Equal(new object[] { output }, converted.Items.Cast<object>().ToArray());
                Assert.Contains("3gp", Probe(output));
                Assert.Contains("176|144", Probe(output));
                Assert.Contains(status, s => s.EndsWith("100%"));
                Assert.Contains("1 of 1", label.Text);
                form.Close();
            }
        }

        [Fact]
        public void J11_ManualParametersRunTheWizardsCommandAndNeedAnExtension()
        {
            string clip = MakeClip();
            string outDir = TempDir("out");
            frmMain form;
            using (new Ui()) form = OpenConverter(clip, outDir);
            ComboBox formats = Ui.Get<ComboBox>(form, "cbConvertionOutputFormat");
            formats.SelectedIndex = formats.Items.Count - 1;
            // Ui answers every dialog but message boxes with Cancel, so it starts only once the
            // wizard is taken; it then answers the wizard's message box and the finish message.
            Ui ui = null;
            bool keptOpen = false;
            Timer wizardAnswer = new Timer();
            wizardAnswer.Interval = 50;
            wizardAnswer.Tick += delegate
            {
                dlgffmpegCommandWizard wizard = Application.OpenForms.OfType<dlgffmpegCommandWizard>().FirstOrDefault(f => f.Visible);
                if (wizard == null) return;
                wizardAnswer.Stop();
                wizard.Tag = "answered";
                ui = new Ui();
                Ui.Get<ComboBox>(wizard, "cbSizePreset").SelectedIndex = 2;
                Ui.Get<Button>(wizard, "btnOK").PerformClick();
                keptOpen = wizard.Visible;
                Ui.Get<TextBox>(wizard, "txtOutputExtensionValue").Text = ".avi";
                Ui.Get<Button>(wizard, "btnOK").PerformClick();
            };
            wizardAnswer.Start();
            try
            {
                Ui.Get<Button>(form, "btnConvert").PerformClick();

                Assert.True(Ui.WaitUntil(() => ui != null && ui.SawText(Properties.Resources.ConversionDone)));
                Assert.True(ui.SawText(Properties.Resources.FileExtensionRequired));
                Assert.True(keptOpen);
                string output = Path.Combine(outDir, "my clip.avi");
                Assert.Equal(output, Ui.Get<ListBox>(form, "listBoxConvertedFile").Items[0]);
                Assert.Contains("avi", Probe(output));
                Assert.Contains("176|144", Probe(output));
            }
            finally
            {
                wizardAnswer.Dispose();
                if (ui != null) ui.Dispose();
                form.Close();
            }
        }
    }
}
