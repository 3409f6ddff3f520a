/*
 * Tests the video converter end to end. Each test makes a real one-second clip with ffmpeg in its
 * own temp folder, drives the main form's converter tab or the command wizard, and then checks the
 * written files with ffprobe. The static constructor prepends a folder to PATH, so every ffmpeg
 * the program or the tests start resolves the same way. Other tests call the Encoder directly and
 * collect its progress and finish events from its own thread through a wait handle. The wizard
 * test answers dialogs from a WinForms timer, because the Convert click does not return while the
 * wizard is open.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using VideoEncoder;
using Xunit;

namespace BraneLin.Tests
{
    /// <summary>
    /// Implements IDisposable so that xUnit calls Dispose after each test. xUnit builds a fresh
    /// instance per test, so each test gets its own root folder.
    /// </summary>
    public class ConverterTests : IDisposable
    {
        /// <summary>
        /// The GUID keeps repeated or parallel runs apart. The space in "conv test" means every
        /// path handed to ffmpeg or ffprobe needs the quoting used in MakeClip and Probe.
        /// </summary>
        readonly string root = Path.Combine(Path.GetTempPath(), "conv test " + Guid.NewGuid().ToString("N"));

        static ConverterTests()
        {
            // The program runs "ffmpeg.exe" from PATH, as the README's start command arranges.
            string shim = Path.Combine(VideoSite.Root, "stubs", "ffmpeg");
            // Uses ':' as the separator, which is the Unix PATH separator; together with the
            // /bin/sh script and chmod below, these tests assume a Unix host. The folder goes
            // first so it wins over any ffmpeg already on PATH, and started child processes
            // inherit the change.
            Environment.SetEnvironmentVariable("PATH", shim + ":" + Environment.GetEnvironmentVariable("PATH"));
        }

        public void Dispose()
        {
            // A recursive delete removes clips, outputs and scripts together. The check covers
            // tests that never created the root.
            if (Directory.Exists(root)) Directory.Delete(root, true);
        }

        string TempDir(string name)
        {
            // CreateDirectory also succeeds when the folder already exists, so two calls with one
            // name share a folder.
            return Directory.CreateDirectory(Path.Combine(root, name)).FullName;
        }

        /// <summary>A 1 s clip with a test picture and a tone, made by ffmpeg.</summary>
        string MakeClip()
        {
            // The space in "my clip" checks that the converter quotes paths. Outputs are expected
            // under this base name, for example "my clip.3gp".
            string file = Path.Combine(TempDir("in"), "my clip.mp4");
            // With -v error, ffmpeg prints nothing on success, so an empty combined output is the
            // success check, and any message fails the assertion with that text shown.
            Assert.Equal("", Run("ffmpeg", "-v error -f lavfi -i testsrc=size=320x240:rate=25:duration=1"
                + " -f lavfi -i sine=duration=1 -c:v libx264 -c:a aac \"" + file + "\""));
            return file;
        }

        /// <summary>
        /// Returns stdout followed by stderr. The exit code is not checked, so callers judge the
        /// result by its text alone.
        /// </summary>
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
                // Trim drops the trailing newline, so an error-free run compares equal to the
                // empty string.
                return output.Trim();
            }
        }

        /// <summary>ffprobe's format name and the video size (or audio codec) of a file.</summary>
        static string Probe(string file)
        {
            // With compact=p=0:nk=1, each stream prints as bare values joined by '|', followed by
            // the format name. Newlines become spaces, so a 128x96 video with mp3 sound in AVI
            // ends in "128|96 mp3|audio avi". That is why tests can look for "176|144" or a format
            // name.
            return Run("ffprobe", "-v error -show_entries format=format_name:stream=codec_type,width,height,codec_name -of compact=p=0:nk=1 \"" + file + "\"").Replace("\n", " ");
        }

        /// <summary>Opens the main window on the converter tab with the clip listed to convert.</summary>
        static frmMain OpenConverter(string clip, string outDir)
        {
            frmMain form = MainWindow.Open();
            Ui.Get<TabControl>(form, "tabControl1").SelectedTab = Ui.Get<TabPage>(form, "tabPage1");
            Ui.Get<TextBox>(form, "txtConvertedFileFolder").Text = outDir;
            Ui.Get<ListBox>(form, "listBoxFileToConvert").Items.Add(clip);
            // The list was filled directly rather than through the form's own add command, so this
            // private method is called by name afterwards.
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
                // Format 0 is 3gp, and quality index 1 is THREEGPMediumQualityQCIF in the quality
                // theory's first row. That preset gives the 176x144 size checked below.
                Ui.Get<ComboBox>(form, "cbConvertionOutputFormat").SelectedIndex = 0;
                Ui.Get<ComboBox>(form, "cbOuputFormatQuality").SelectedIndex = 1;
                List<string> status = new List<string>();
                ToolStripStatusLabel label = Ui.Get<ToolStripStatusLabel>(form, "lblStatus");
                // Every status text is recorded as it changes, because the label ends on the last
                // step ("1 of 1") and the 100% report would otherwise be lost.
                label.TextChanged += delegate { status.Add(label.Text); };

                Ui.Get<Button>(form, "btnConvert").PerformClick();

                // Conversion runs asynchronously, so nothing is read until the done message has
                // appeared.
                Assert.True(Ui.WaitUntil(() => ui.SawText(Properties.Resources.ConversionDone)));
                string output = Path.Combine(outDir, "my clip.3gp");
                // Exactly one entry: the output lands in outDir under the source's base name, with
                // .3gp in place of .mp4.
                Assert.Equal(new object[] { output }, converted.Items.Cast<object>().ToArray());
                Assert.Contains("3gp", Probe(output));
                Assert.Contains("176|144", Probe(output));
                Assert.Contains(status, s => s.EndsWith("100%"));
                Assert.Contains("1 of 1", label.Text);

                // A file without an extension gets the format's extension added.
                string bare = Path.Combine(Path.GetDirectoryName(clip), "bare clip");
                // The copy is an input with no extension. The expected "bare clip.3gp" shows the
                // format's extension is appended to the whole name.
                File.Copy(clip, bare);
                ListBox toConvert = Ui.Get<ListBox>(form, "listBoxFileToConvert");
                toConvert.Items.Clear();
                toConvert.Items.Add(bare);
                Ui.Get<Button>(form, "btnConvert").PerformClick();
                // A count of 2 marks the second run as finished. The first result stays in the
                // list, so the new one sits at index 1.
                Assert.True(Ui.WaitUntil(() => converted.Items.Count == 2));
                Assert.Equal(Path.Combine(outDir, "bare clip.3gp"), converted.Items[1]);
                Assert.Contains("176|144", Probe((string)converted.Items[1]));
                form.Close();
            }
        }

        [Fact]
        public void RemoveTakesEverySelectedFileOffTheList()
        {
            using (Ui ui = new Ui())
            {
                frmMain form = MainWindow.Open();
                ListBox list = Ui.Get<ListBox>(form, "listBoxFileToConvert");
                list.Items.AddRange(new object[] { "a.mp4", "b.mp4", "c.mp4" });
                Ui.Call(form, "EnableFileToOCnvertMenuItems");
                // Selecting the first and last entries leaves b.mp4 between them, so the result
                // shows that both non-adjacent selections went and nothing else did.
                list.SetSelected(0, true);
                list.SetSelected(2, true);

                Ui.Get<ToolStripButton>(form, "btnRemoveSelectedSourceToConvert").PerformClick();

                Assert.Equal(new object[] { "b.mp4" }, list.Items.Cast<object>().ToArray());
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
            // The last format entry is chosen, and the timer below expects it to bring up the
            // command wizard when Convert is clicked.
            formats.SelectedIndex = formats.Items.Count - 1;
            // Ui answers every dialog but message boxes with Cancel, so it starts only once the
            // wizard is taken; it then answers the wizard's message box and the finish message.
            Ui ui = null;
            // WinForms timer ticks arrive on the UI thread through the message loop. They
            // therefore keep coming while Convert's click handler has the wizard open.
            Timer wizardAnswer = new Timer();
            wizardAnswer.Interval = 50;
            wizardAnswer.Tick += delegate
            {
                // The Visible filter skips a wizard that exists but is not yet on screen.
                dlgffmpegCommandWizard wizard = Application.OpenForms.OfType<dlgffmpegCommandWizard>().FirstOrDefault(f => f.Visible);
                if (wizard == null) return;
                // Stopped while handling, so no tick can re-enter while the OK click below shows
                // its message box.
                wizardAnswer.Stop();
                // ui is still null only on the first pass, so it marks that pass as well as
                // holding the object.
                if (ui == null)
                {
                    // OK without an extension: the message, and the wizard must stay open.
                    wizard.Tag = "answered";
                    ui = new Ui();
                    // Size preset 2 gives "-s 176x144", as the wizard theory's second row shows.
                    // This matches the size probed in the output.
                    Ui.Get<ComboBox>(wizard, "cbSizePreset").SelectedIndex = 2;
                    Ui.Get<Button>(wizard, "btnOK").PerformClick();
                    // Restarted so that the next tick, which finds the wizard still open after the
                    // refused OK, takes the second branch.
                    wizardAnswer.Start();
                    return;
                }
                // This pass supplies the extension, so OK now closes the wizard and the conversion
                // runs with "-s 176x144 %1.avi".
                Ui.Get<TextBox>(wizard, "txtOutputExtensionValue").Text = ".avi";
                Ui.Get<Button>(wizard, "btnOK").PerformClick();
            };
            wizardAnswer.Start();
            try
            {
                Ui.Get<Button>(form, "btnConvert").PerformClick();

                // The null check covers the time before the first tick has created ui.
                Assert.True(Ui.WaitUntil(() => ui != null && ui.SawText(Properties.Resources.ConversionDone)));
                Assert.True(ui.SawText(Properties.Resources.FileExtensionRequired));
                string output = Path.Combine(outDir, "my clip.avi");
                Assert.Equal(output, Ui.Get<ListBox>(form, "listBoxConvertedFile").Items[0]);
                Assert.Contains("avi", Probe(output));
                Assert.Contains("176|144", Probe(output));
            }
            finally
            {
                // The timer is disposed first so that no tick fires during the form's close, even
                // when an assertion has failed.
                wizardAnswer.Dispose();
                if (ui != null) ui.Dispose();
                form.Close();
            }
        }

        /// <summary>
        /// Each row gives a format index, the expected extension, and the preset field names in the
        /// order of the quality combo's entries. The names are looked up as static fields on the
        /// command classes.
        /// </summary>
        [Theory]
        [InlineData(0, "3gp", "THREEGPHighQualityCIF THREEGPMediumQualityQCIF THREEGPMediumQualityQCIF2 THREEGPLowQualitySQCIF")]
        [InlineData(1, "flv", "FLVVeryHighQualitySVGA FLVHighQualityVGA FLVMediumQualityCIF FLVLowQualityQCIF")]
        [InlineData(2, "mp4", "IphoneVideoVH IphoneVideoH IphoneVideoM IphoneVideoN")]
        [InlineData(3, "mp4", "MP4LowQualityQVGA MP4HDLowQualityQCIF MP4HDLowQualitySQCIF")]
        [InlineData(4, "mov", "IpodVideoMov4 IpodVideoMov3 IpodVideoMov2 IpodVideoMov1")]
        [InlineData(5, "mp3", "MP256bps MP3192Kbps MP3128Kbps MP3128MKbps MP396Kbps MP364Kbps MP332Kbps")]
        [InlineData(6, "mp4", "MP4HDHighQualitySVGA MP4HighQualityVGA MP4MediumQualityCIF MP4LowQualityQVGA")]
        [InlineData(7, "mp4", "PSPVideo368S PSPVideo320S PSPVideo320M PSPVideo176")]
        [InlineData(8, "wmv", "WMVVeryHighQualitySVGA WMVHighQualityVGA WMVMediumQualityCIF WMVLowQualityQVGA")]
        [InlineData(9, "avi", "XVidMPEG320M2 XVidMPEG320M3 XVidMPEG320M4 XVidMPEG320M")]
        public void EachQualityOfAFormatGivesItsExtensionAndThePresetItsLabelNames(int format, string extension, string presets)
        {
            // The form is built directly instead of through MainWindow.Open. Reading Handle
            // creates its native window without showing it.
            using (frmMain form = new frmMain())
            {
                Assert.NotEqual(IntPtr.Zero, form.Handle);
                Ui.Get<ComboBox>(form, "cbConvertionOutputFormat").SelectedIndex = format;
                ComboBox quality = Ui.Get<ComboBox>(form, "cbOuputFormatQuality");
                string[] names = presets.Split(' ');
                // The count must match exactly, so an extra or missing quality entry fails the
                // row.
                Assert.Equal(names.Length, quality.Items.Count);
                for (int i = 0; i < names.Length; i++)
                {
                    quality.SelectedIndex = i;
                    object[] args = new object[3];
                    // The private method fills three out parameters, which reflection writes back
                    // into args. They are the extension, the preset command, and a flag that is
                    // false only for mp3.
                    typeof(frmMain).GetMethod("getFileFormatToConvert", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
                    // Video presets are tried first. GetField returns null for an unknown name, so
                    // ?? falls through to the audio presets.
                    string preset = (string)(typeof(QuickVideoEncodingCommands).GetField(names[i]) ?? typeof(QuickAudioEncodingCommands).GetField(names[i])).GetValue(null);
                    Assert.Equal(extension, args[0]);
                    Assert.Equal(preset, args[1]);
                    Assert.Equal(extension != "mp3", args[2]);
                    // The label's size "(WxH)" or bit rate "N kbps" is what the preset asks ffmpeg for.
                    Match size = Regex.Match(quality.Text, @"\((\d+x\d+)\)");
                    Match rate = Regex.Match(quality.Text, @"(\d+) kbps");
                    Assert.True(size.Success || rate.Success, quality.Text);
                    // A label with "(176x144)" requires "-s 176x144" in the preset, and "128 kbps"
                    // requires "-ab 128k". The size is used when a label has both.
                    Assert.Contains(size.Success ? "-s " + size.Groups[1].Value : "-ab " + rate.Groups[1].Value + "k", preset);
                }
            }
        }

        /// <summary>
        /// Each row is space-separated name=value settings for the wizard's controls, followed by
        /// the exact command it must build. In the qscale row, a start time of 300 gives "-ss 300
        /// -to 301". In the last row, the same fields are left out because the start-time box is
        /// unchecked and no quality checkbox is set.
        /// </summary>
        [Theory]
        [InlineData("", "-i %1")]
        [InlineData("cbSizePreset=2 txtOutputExtensionValue=.avi", "-i %1 -s 176x144 %1.avi")]
        [InlineData("cbSizePreset=29 txtVideoSizeValue=200x100 txtOutputExtensionValue=flv", "-i %1 -s 200x100 %1.flv")]
        [InlineData("cbAspectRatioPreset=1 cbFrameRatePreset=3 cbVideoBitRate=2 cbAudioSamplePreset=6 xbAudioChannelPreset=3 cbAudioBitRatePreset=8 txtOutputExtensionValue=mp4",
            "-i %1 -aspect 16:9 -r 24000/1001 -b 512k -ar 44100 -ac 6 -ab 128k %1.mp4")]
        [InlineData("cbVideoBitRate=5 txtVideoBitRateValue=800k cbAudioBitRatePreset=13 txtAudioBitRateValue=99 txtOutputExtensionValue=mkv", "-i %1 -b 800k -ab 99k %1.mkv")]
        [InlineData("checkBoxImproveVideoQuality=1 txtVideoQualityQscaleValue=3 checkBoxStartTimeOption=1 numericUpDownStartTime=300 cbTargetDVVideo=2 txtOutputExtensionValue=dv",
            "-i %1 -qscale 3 -ss 300 -to 301 -target pal-dv %1.dv")]
        [InlineData("txtVideoQualityQscaleValue=3 checkBoxStartTimeOption=0 numericUpDownStartTime=5 cbTargetDVVideo=1 txtOutputExtensionValue=dv", "-i %1 -target ntsc-dv %1.dv")]
        public void TheWizardBuildsTheCommandFromItsFields(string fields, string command)
        {
            using (dlgffmpegCommandWizard wizard = new dlgffmpegCommandWizard())
            {
                // The wizard is shown before its fields are set, as in real use.
                wizard.Show();
                foreach (string field in fields.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] pair = field.Split('=');
                    object control = Ui.Get<object>(wizard, pair[0]);
                    // The control's type decides how the value is applied: an index for combos,
                    // "1" for checked, a number for the spinner, text otherwise. Any other control
                    // type fails the TextBox cast.
                    if (control is ComboBox) ((ComboBox)control).SelectedIndex = int.Parse(pair[1]);
                    else if (control is CheckBox) ((CheckBox)control).Checked = pair[1] == "1";
                    else if (control is NumericUpDown) ((NumericUpDown)control).Value = int.Parse(pair[1]);
                    else ((TextBox)control).Text = pair[1];
                }
                Assert.Equal(command, wizard.getParameters);
                wizard.Close();
            }
        }

        /// <summary>Runs the encoder without a form, so its events come on its own thread.</summary>
        static EncodedVideo Encode(Encoder encoder, Action<Encoder> start, List<short> percentages)
        {
            EncodedVideo result = null;
            System.Threading.ManualResetEvent done = new System.Threading.ManualResetEvent(false);
            // Handlers are attached before start so that no early progress or finish event is
            // missed.
            encoder.OnEncodeProgress += (sender, e) => percentages.Add(e.Percentage);
            // result is written on the encoder's thread. Set comes after the assignment, and
            // WaitOne on the test thread orders that write before the read.
            encoder.OnEncodeFinished += (sender, e) => { result = e.EncodedVideoInfo; done.Set(); };
            start(encoder);
            // Twenty seconds bounds a hung ffmpeg; a timeout fails the test instead of returning
            // null.
            Assert.True(done.WaitOne(20000));
            return result;
        }

        /// <summary>
        /// 0x0 is an invalid size, so ffmpeg fails. The output path is still reported, with Success
        /// false.
        /// </summary>
        [Theory]
        [InlineData("-i %1 -s 128x96 %1.avi", true)]
        [InlineData("-i %1 -s 0x0 %1.avi", false)]
        public void TheCommandsPercentOneIsTheInputAndPercentOneDotExtTheOutput(string command, bool success)
        {
            string clip = MakeClip();
            string outDir = TempDir("out put");
            Encoder encoder = new Encoder();
            // Only the bare name is given, so it resolves through the PATH set in the static
            // constructor.
            encoder.FFmpegPath = "ffmpeg.exe";
            // ConvertFile hands the output as folder\name. and leaves the extension to the command.
            EncodedVideo video = Encode(encoder, e => e.EncodeVideoAsyncAutoCommand(new VideoFile(clip), outDir + "\\my clip.", null, 1, command), new List<short>());
            Assert.Equal(Path.Combine(outDir, "my clip.avi"), video.EncodedVideoPath);
            Assert.Equal(success, video.Success);
            // Probed only when the run succeeded.
            if (success) Assert.EndsWith("128|96 mp3|audio avi", Probe(video.EncodedVideoPath));
        }

        /// <summary>
        /// In row one the duration is 10 s: the negative time gives 0, 2.50 s gives 25, 2.51 s
        /// truncates to 25 again and is not reported twice, and 10.00 s gives 100. In row two, 30
        /// of 60 minutes gives 50, and 90 minutes is capped at 100. An N/A duration gives no
        /// progress at all.
        /// </summary>
        [Theory]
        [InlineData("Duration: 00:00:10.00, start: 0.000000\nframe=1 time=-00:00:00.05 x\rframe=5 time=00:00:02.50\rtime=00:00:02.51\rtime=00:00:10.00\n", "0 25 100")]
        [InlineData("  Duration: 01:00:00.00\nsize= 1kB time=00:30:00.00\rsize= 9kB time=01:30:00.00 bitrate\n", "50 100")]
        [InlineData("  Duration: N/A, bitrate: N/A\ntime=00:00:05.00\n", "")]
        public void ProgressIsTheTimeReachedOutOfTheDurationFfmpegPrints(string ffmpegOutput, string expected)
        {
            // A stand-in ffmpeg that only prints the given output.
            string fake = Path.Combine(TempDir("fake"), "ffmpeg");
            // The script writes the file next to it, named after itself plus .txt, to stderr,
            // which is where ffmpeg prints its progress. chmod then makes the script executable.
            File.WriteAllText(fake, "#!/bin/sh\ncat \"$0.txt\" >&2\n");
            File.WriteAllText(fake + ".txt", ffmpegOutput);
            Run("chmod", "+x \"" + fake + "\"");
            Encoder encoder = new Encoder();
            encoder.FFmpegPath = fake;
            List<short> percentages = new List<short>();
            // The input file need not exist, since the script ignores its arguments.
            Encode(encoder, e => e.EncodeVideoAsync(new VideoFile("in.mp4"), QuickAudioEncodingCommands.MP3128Kbps, "out.mp3", null, 1), percentages);
            // Joining with spaces turns the list into the row's string, so no progress at all
            // compares equal to the empty string.
            Assert.Equal(expected, string.Join(" ", percentages));
        }
    }
}
