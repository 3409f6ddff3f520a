/*
 * Drives the converter tab of the main form: it sets the Edit menu items for whichever control has
 * focus, runs batch conversion through the VideoEncoder wrapper, and keeps the source and
 * converted file lists. btnConvert_Click starts ConvertFile on a background STA thread and passes
 * it a parameter string, which is empty unless the last format entry was chosen and the wizard
 * confirmed. ConvertFile maps the two combo boxes to an extension and preset through
 * getFileFormatToConvert, then encodes the files one at a time. It waits on each file by polling
 * convertionInProgress, which enc_OnEncodeFinished clears. The form fields convertionInProgress,
 * totalConvertion and cancelConvertion are the shared state between the worker loop, the encoder
 * handlers and the cancel menu item, and each run resets them before any file starts.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Media;
using System.Diagnostics;
using System.Threading;
using System.Web;




namespace BraneLin
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Runs each time the Edit menu opens, so item states follow the current focus and
        /// selection rather than being tracked on every change. The checks run in a fixed order and
        /// only the first match applies: a focused text box comes first, then tabs 2 and 3, and
        /// everything else falls to the last branch.
        /// </summary>
        private void toolStripMenuItem1_DropDownOpening(object sender, EventArgs e)
        {
            if (txtSingleVideoURL.Focused)
            {
                // The helper applies the shared text-box rules; its own Focused check always
                // passes here because this branch already tested it.
                EditMenutItemEnableControl(txtSingleVideoURL);
            }
            else if (tbKeywords.Focused)
            {
                EditMenutItemEnableControl(tbKeywords);
            }
            else if (txtConvertedFileFolder.Focused)
            {
                EditMenutItemEnableControl(txtConvertedFileFolder);
            }
            else if (txtDefaultDownloadFolder.Focused)
            {
                // Same rules as EditMenutItemEnableControl, written out inline for the download
                // folder box. Redo follows CanUndo because TextBox exposes no separate redo state.
                bool canUndo = txtDefaultDownloadFolder.CanUndo;
                undoToolStripMenuItem.Enabled = canUndo;
                redoToolStripMenuItem.Enabled = canUndo;
                // Trim means a selection made only of spaces counts as empty, so Copy, Cut and
                // Delete stay disabled for it.
                copyToolStripMenuItem.Enabled = txtDefaultDownloadFolder.SelectedText.Trim().Length > 0;
                cutToolStripMenuItem.Enabled = txtDefaultDownloadFolder.SelectedText.Trim().Length > 0;
                pasteToolStripMenuItem.Enabled = Clipboard.ContainsText();
                deleteToolStripMenuItem.Enabled = txtDefaultDownloadFolder.SelectedText.Trim().Length > 0;
                selectAllToolStripMenuItem.Enabled = txtDefaultDownloadFolder.Text.Trim().Length > 0;
            }
            else if (tabControl1.SelectedIndex == 2 || tabControl1.SelectedIndex == 3)
            {
                // On the list tabs only Delete and Select All can apply, so the text editing items
                // are switched off first.
                undoToolStripMenuItem.Enabled = false;
                redoToolStripMenuItem.Enabled = false;
                copyToolStripMenuItem.Enabled = false;
                cutToolStripMenuItem.Enabled = false;
                pasteToolStripMenuItem.Enabled = false;

                if (tabControl1.SelectedIndex == 2)
                {
                    deleteToolStripMenuItem.Enabled = listViewDownloadedList.SelectedItems.Count > 0;
                    selectAllToolStripMenuItem.Enabled = listViewDownloadedList.Items.Count > 0;
                }
                else if (listBoxFileToConvert.SelectedItems.Count > 0 && tabControl1.SelectedIndex == 3)
                {
                    deleteToolStripMenuItem.Enabled = listBoxFileToConvert.SelectedItems.Count > 0;
                    selectAllToolStripMenuItem.Enabled = listBoxFileToConvert.Items.Count > 0;
                }
                else if (listBoxConvertedFile.SelectedItems.Count > 0 && tabControl1.SelectedIndex == 3)
                {
                    deleteToolStripMenuItem.Enabled = listBoxConvertedFile.SelectedItems.Count > 0;
                    selectAllToolStripMenuItem.Enabled = listBoxConvertedFile.Items.Count > 0;
                }
            }
            else
            {
                // Everything is disabled first and then switched back on only for a non-empty
                // download queue list that has focus.
                undoToolStripMenuItem.Enabled = false;
                redoToolStripMenuItem.Enabled = false;
                copyToolStripMenuItem.Enabled = false;
                cutToolStripMenuItem.Enabled = false;
                pasteToolStripMenuItem.Enabled = false;
                deleteToolStripMenuItem.Enabled = false;
                selectAllToolStripMenuItem.Enabled = false;
                if (listViewFileToDownload.Focused)
                {
                    if (listViewFileToDownload.Items.Count > 0)
                    {
                        deleteToolStripMenuItem.Enabled = true;
                        selectAllToolStripMenuItem.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Applies the Edit menu rules for one text box and does nothing unless it has focus. Copy,
        /// Cut and Delete need a selection that is not all whitespace, Paste needs text on the
        /// clipboard, and Select All needs non-blank content.
        /// </summary>
        private void EditMenutItemEnableControl(TextBox textBox)
        {
            if (textBox.Focused)
            {
                bool canUndo = textBox.CanUndo;
                undoToolStripMenuItem.Enabled = canUndo;
                redoToolStripMenuItem.Enabled = canUndo;
                copyToolStripMenuItem.Enabled = textBox.SelectedText.Trim().Length > 0;
                cutToolStripMenuItem.Enabled = textBox.SelectedText.Trim().Length > 0;
                pasteToolStripMenuItem.Enabled = Clipboard.ContainsText();
                deleteToolStripMenuItem.Enabled = textBox.SelectedText.Trim().Length > 0;
                selectAllToolStripMenuItem.Enabled = textBox.Text.Trim().Length > 0;
            }
        }

        /// <summary>
        /// Opens a downloaded entry with the program Windows associates with its file type. With no
        /// selection, the first row is selected so that a double click on empty space still opens
        /// something.
        /// </summary>
        private void listView1_DoubleClick(object sender, EventArgs e)
        {
            if (listViewDownloadedList.Items.Count == 0) return;
            if (listViewDownloadedList.SelectedItems.Count == 0)
            {
                // The loop exits after its first pass, so it selects only the first item.
                foreach (ListViewItem anItem in listViewDownloadedList.Items)                
                {
                    anItem.Selected = true;
                    break;
                } 
            }

            string filePath;
            // The file path is in the sixth column, so rows with any other column count are
            // ignored and nothing opens for them.
            if (listViewDownloadedList.SelectedItems[0].SubItems.Count==6)
            {
                filePath = listViewDownloadedList.SelectedItems[0].SubItems[5].Text;
                loadFileWithDefaultProgram(ref filePath );
            }

        }

        
        /// <summary>
        /// Starts a conversion run. Edition 0 is limited to a single file in the list, and with
        /// more than one it shows the quota message and returns before a thread is created.
        /// </summary>
        private void btnConvert_Click(object sender, EventArgs e)
        {
            
            if (APP_CURRENT_EDITION == 0 && listBoxFileToConvert.Items.Count > 1)
            {
                ShowDemoMessage(false, Properties.Resources.ConvertionQuota);
                if (APP_CURRENT_EDITION == 0) return;                
            }


            // The thread is created before the manual-parameters dialog runs. If the dialog is
            // cancelled the method returns and this thread is never started.
            monitorFileConvertion = new Thread(new ParameterizedThreadStart(ConvertFile ));
            monitorFileConvertion.SetApartmentState(ApartmentState.STA);
            monitorFileConvertion.IsBackground = true;
            string theCustomParameter = "";


            // The last entry of the format box means manual ffmpeg parameters. Choosing it opens
            // the wizard, which is prefilled with the parameters used last time.
            if (cbConvertionOutputFormat.SelectedIndex == cbConvertionOutputFormat.Items.Count - 1)
            {
                using (dlgffmpegCommandWizard manualForm = new dlgffmpegCommandWizard())
                {
                    manualForm.getParameters = customConvetionPrameters;
                    if (manualForm.ShowDialog() == DialogResult.OK)
                    {
                        // The confirmed parameters are also kept in customConvetionPrameters, so
                        // the wizard shows them again next time.
                        theCustomParameter = customConvetionPrameters = manualForm.getParameters ;
                    }
                    else
                        return;
                }
            }

            // The string reaches ConvertFile as an object; an empty string there means the preset
            // path is used.
            monitorFileConvertion.Start(theCustomParameter);
        }

        /// <summary>
        /// Worker-thread body of a conversion run, started by btnConvert_Click. UI work such as the
        /// folder dialog, the combo box reads and the progress and status controls goes through
        /// Invoke or BeginInvoke.
        /// </summary>
        private void ConvertFile(object theCustomParameter)
        {
            string outputFolder = txtConvertedFileFolder.Text;
            if (outputFolder == string.Empty)
                outputFolder = Convert.ToString(Invoke(new setDefaultDownloadDirectoryDelegate(setDefaultDownloadDirectory)));
                
            if (outputFolder == string.Empty)
            {
                showMessage(Properties.Resources.ConvertionAborded, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Cleared at the start so that a cancel from an earlier run does not stop this one at
            // its first wait.
            cancelConvertion = false;
            // Defaults used for custom parameters. In that mode getFileFormatToConvert is skipped,
            // so the extension stays "mp3" and the progress bar below is hidden.
            string fileOutputFormat = "mp3";            
            string fileformat = VideoEncoder.QuickVideoEncodingCommands.MP4MediumQualityCIF;
            bool isVideoFormat = false;
            // totalConvertion counts the files still to finish. The finish handler decrements it,
            // also for the missing files the loop below hands it.
            totalConvertion = 0;

            
            bool useCustomConvertionSetting = false;
            if (theCustomParameter.ToString() != "")
                useCustomConvertionSetting = true;

            if (!useCustomConvertionSetting)
                getFileFormatToConvert(out fileOutputFormat, out fileformat, out isVideoFormat); 
            else
            { 
            
            }


            // Set to the full list size before any file is processed. Both the finish handler and
            // the progress label work out which file is current from this number.
            totalConvertion = listBoxFileToConvert.Items.Count;
            // The bar shows only for non-mp3 targets. For example, picking format 5 (mp3) or using
            // custom parameters hides it, while picking "flv" shows it.
            if (fileOutputFormat != "mp3")
                this.Invoke(delegateMakeToolProgressBarVisible, progressBarConvertion, true);
            else
                this.Invoke(delegateMakeToolProgressBarVisible, progressBarConvertion, false);
            statusStrip1.BeginInvoke(delegateMakeStatusStripVisible, statusStrip1, true);
            this.Invoke(delegateMakeDropDownButtonVisible, toolStripDropDownButton1, true);


            // Files run strictly one after another. The next encoder is created only after the
            // wait loop below sees convertionInProgress go false.
            for (int i = 0; i < listBoxFileToConvert.Items.Count; i++)
            {
                string filename = listBoxFileToConvert.Items[i].ToString();
                //there was a case that the item is in the listbox collection but the physical file not found, there
                //for we will check if the file exists before to do any conversion.
                if (File.Exists(filename))
                {
                    FileInfo file = new FileInfo(filename);
                    // Each file gets a new encoder with its own handler subscriptions, and ffmpeg
                    // is named by a relative path.
                    VideoEncoder.Encoder enc = new VideoEncoder.Encoder();
                    enc.FFmpegPath = "ffmpeg.exe";

                    VideoEncoder.VideoFile aFile = new VideoEncoder.VideoFile(filename);

                    string outputFile = "";

                    if (useCustomConvertionSetting)
                    {
                        
                        // Custom mode replaces the extension with a lone dot, so the output name
                        // ends in "." and the parameters are expected to supply the format. Only
                        // the final extension is replaced; "a.mp4.mp4" becomes "a.mp4.".
                        outputFile = outputFolder + "\\" + Path.GetFileNameWithoutExtension(file.Name) + "." ;
                        // Only "&amp;" is turned back into "&"; a "+" or "%" in a file name is kept.
                        outputFile = outputFile.Replace("&amp;","&");
                    }
                    else
                    {
                        // For example, folder "C:\out", source "clip.flv" and format "mp4" give
                        // "C:\out\clip.mp4". Sources that share a base name in the same run map to
                        // the same output path.
                        outputFile = outputFolder + "\\" + Path.GetFileNameWithoutExtension(file.Name) + "." + fileOutputFormat;

                        // Same unescaping as in the custom branch above.
                        outputFile = outputFile.Replace("&amp;", "&");
                    }


                    enc.OnEncodeProgress += new VideoEncoder.EncodeProgressEventHandler(enc_OnEncodeProgress);
                    enc.OnEncodeFinished += new VideoEncoder.EncodeFinishedEventHandler(enc_OnEncodeFinished);
                    // Set before the encode starts, so a finish event that arrives quickly clears
                    // it afterwards and the wait loop below can end.
                    convertionInProgress = true;
                    if (useCustomConvertionSetting)
                        enc.EncodeVideoAsyncAutoCommand(aFile, outputFile, this, 1, theCustomParameter.ToString());
                    else  
                        enc.EncodeVideoAsync(aFile, fileformat, outputFile, this, 1);

                    // Polls four times a second until the finish handler clears the flag or the
                    // cancel flag is set.
                    while (convertionInProgress)
                    {
                        Thread.Sleep(250);
                        Application.DoEvents();
                        if (cancelConvertion)
                        {                            
                            break;
                        }
                    }
                    // After a cancel the method returns without starting the remaining files and
                    // without lowering totalConvertion, so the "done" message is not shown for
                    // that run.
                    if (cancelConvertion) return;
                }
                else
                {
                    // A missing file goes through the finish handler on the UI thread as a failed
                    // one, so the count is taken off there and the final "done" check still runs.
                    this.Invoke(new VideoEncoder.EncodeFinishedEventHandler(enc_OnEncodeFinished), this, new VideoEncoder.EncodeFinishedEventArgs { EncodedVideoInfo = new VideoEncoder.EncodedVideo() });
                }
            }
        }

        /// <summary>
        /// Returns the format index; it is wrapped in a delegate so the worker thread can read the
        /// combo box through Invoke.
        /// </summary>
        private int getSelectedConvertionOutputFormatIndex()
        {
            return cbConvertionOutputFormat.SelectedIndex;
        }

        /// <summary>
        /// Returns the quality index through the same Invoke pattern as the format index.
        /// </summary>
        private int getSelectedConvertionOutputFormatIndexQuality()
        {
            return cbOuputFormatQuality.SelectedIndex;            
        }

        /// <summary>
        /// Maps the two combo indexes to an output extension and an encoder preset. The outer
        /// switch chooses the container and the inner switch chooses the preset. The inner case
        /// order matches the order of the quality items that
        /// cbConvertionOutputFormat_SelectedIndexChanged adds, so reordering one list means
        /// reordering the other.
        /// </summary>
        private void getFileFormatToConvert(out string fileExtension, out string fileFormat, out bool isVideoFormat)
        {
            // Starting values apply whenever a switch finds no matching case. For example, format
            // 0 with a quality index of -1 gives extension "3gp" but keeps the MP4 medium preset.
            fileExtension = "mp3";            
            fileFormat = VideoEncoder.QuickVideoEncodingCommands.MP4MediumQualityCIF;
            isVideoFormat = true;

            // Both indexes are read on the UI thread, because this method runs on the conversion
            // worker.
            int outputFormatQuality = (int)Invoke(new getSelectedConvertionOutputFormatIndexDelegate(getSelectedConvertionOutputFormatIndexQuality));
            int outputFormat = (int)Invoke(new getSelectedConvertionOutputFormatIndexDelegate(getSelectedConvertionOutputFormatIndex));

            switch (outputFormat)
            {
                // Four 3GP presets, from CIF down to SQCIF, in the same order as the four
                // CellPhone3GP items.
                case 0:
                    {
                        isVideoFormat = true;
                        fileExtension = "3gp";
                        switch (outputFormatQuality)
                        {
                            case 0:
                                {
                                    fileFormat = VideoEncoder.QuickVideoEncodingCommands.THREEGPHighQualityCIF;
                                    break;
                                }
                            case 1:
                                {
                                    fileFormat = VideoEncoder.QuickVideoEncodingCommands.THREEGPMediumQualityQCIF;
                                    break;

                                }
                            case 2:
                                {
                                    fileFormat = VideoEncoder.QuickVideoEncodingCommands.THREEGPMediumQualityQCIF2;
                                    break;

                                }
                            case 3:
                                {
                                    fileFormat = VideoEncoder.QuickVideoEncodingCommands.THREEGPLowQualitySQCIF;
                                    break;
                                }
                        }
                        break;
                    }
                // Four FLV presets, from SVGA down to QCIF.
                case 1:
                    {
                        isVideoFormat = true;
                        fileExtension = "flv";
                        switch (outputFormatQuality)
                        {
                            case 0:
                                {
                                    fileFormat = VideoEncoder.QuickVideoEncodingCommands.FLVVeryHighQualitySVGA;
                                    break;
                                }
                            case 1:
                                {
                                    fileFormat = VideoEncoder.QuickVideoEncodingCommands.FLVHighQualityVGA;
                                    break;

                                }
                            case 2:
                                {
                                    fileFormat = VideoEncoder.QuickVideoEncodingCommands.FLVMediumQualityCIF;
                                    break;

                                }
                            case 3:
                                {
                                    fileFormat = VideoEncoder.QuickVideoEncodingCommands.FLVLowQualityQCIF;
                                    break;
                                }
                        }
                        break;
                    }
                // Index 2 and index 3 both write ".mp4" files; index 2 uses the iPhone presets.
                case 2:
                    {
                        isVideoFormat = true;
                        fileExtension = "mp4";
                        switch (outputFormatQuality)
                        {
                            case 0:
                                {
                                    fileFormat = VideoEncoder.QuickVideoEncodingCommands.IphoneVideoVH;
                                    break;
                                }
                            case 1:
                                {
                                    fileFormat = VideoEncoder.QuickVideoEncodingCommands.IphoneVideoH;
                                    break;

                                }
                            case 2:
                                {
                                    fileFormat = VideoEncoder.QuickVideoEncodingCommands.IphoneVideoM;
                                    break;

                                }
                            case 3:
                                {
                                    fileFormat = VideoEncoder.QuickVideoEncodingCommands.IphoneVideoN;
                                    break;
                                }
                        }
                        break;
                    }
                // Only three quality items exist for this format, so inner cases 0 to 2 cover the
                // whole list.
                case 3:
                    {
                        isVideoFormat = true;
                        fileExtension = "mp4";
                        switch (outputFormatQuality)
                        {
                            case 0:
                                {
                                    fileFormat = VideoEncoder.QuickVideoEncodingCommands.MP4LowQualityQVGA;
                                    break;
                                }
                            case 1:
                                {
                                    fileFormat = VideoEncoder.QuickVideoEncodingCommands.MP4HDLowQualityQCIF;
                                    break;

                                }
                            case 2:
                                {
                                    fileFormat = VideoEncoder.QuickVideoEncodingCommands.MP4HDLowQualitySQCIF;
                                    break;

                                }
                        }
                        break;
                    }
                case 4:
                    {
                        isVideoFormat = true;
                        fileExtension = "mov";
                        switch (outputFormatQuality)
                        {
                            case 0:
                                {
                                    fileFormat = VideoEncoder.QuickVideoEncodingCommands.IpodVideoMov4;
                                    break;
                                }
                            case 1:
                                {
                                    fileFormat = VideoEncoder.QuickVideoEncodingCommands.IpodVideoMov3;
                                    break;

                                }
                            case 2:
                                {
                                    fileFormat = VideoEncoder.QuickVideoEncodingCommands.IpodVideoMov2;
                                    break;

                                }
                            case 3:
                                {
                                    fileFormat = VideoEncoder.QuickVideoEncodingCommands.IpodVideoMov1;
                                    break;
                                }
                        }
                        break;
                    }
                // Audio only, with seven bitrate presets matching the seven MP3 items. For
                // example, quality 2 gives MP3128Kbps.
                case 5:
                    {
                        isVideoFormat = false;
                        fileExtension = "mp3";
                        switch (outputFormatQuality)
                        {
                            case 0:
                                {
                                    fileFormat = VideoEncoder.QuickAudioEncodingCommands.MP256bps;
                                    break;
                                }
                            case 1:
                                {
                                    fileFormat = VideoEncoder.QuickAudioEncodingCommands.MP3192Kbps;
                                    break;
                                }
                            case 2:
                                {
                                    fileFormat = VideoEncoder.QuickAudioEncodingCommands.MP3128Kbps;
                                    break;
                                }
                            case 3:
                                {
                                    fileFormat = VideoEncoder.QuickAudioEncodingCommands.MP3128MKbps;
                                    break;
                                }
                            case 4:
                                {
                                    fileFormat = VideoEncoder.QuickAudioEncodingCommands.MP396Kbps;
                                    break;
                                }
                            case 5:
                                {
                                    fileFormat = VideoEncoder.QuickAudioEncodingCommands.MP364Kbps;
                                    break;
                                }
                            case 6:
                                {
                                    fileFormat = VideoEncoder.QuickAudioEncodingCommands.MP332Kbps;
                                    break;
                                }
                        }
                        break;
                    }
                case 6:
                    {
                        isVideoFormat = true;
                        fileExtension = "mp4";
                        switch (outputFormatQuality)
                        {
                            case 0:
                                {
                                    fileFormat = VideoEncoder.QuickVideoEncodingCommands.MP4HDHighQualitySVGA;
                                    break;
                                }
                            case 1:
                                {
                                    fileFormat = VideoEncoder.QuickVideoEncodingCommands.MP4HighQualityVGA;
                                    break;

                                }
                            case 2:
                                {
                                    fileFormat = VideoEncoder.QuickVideoEncodingCommands.MP4MediumQualityCIF;
                                    break;

                                }
                            case 3:
                                {
                                    fileFormat = VideoEncoder.QuickVideoEncodingCommands.MP4LowQualityQVGA;
                                    break;
                                }
                        }
                        break;
                    }
                // Neither this case nor case 9 sets isVideoFormat, so it stays at its starting
                // value of true.
                case 7:
                    {
                        fileExtension = "mp4";
                        switch (outputFormatQuality)
                        {
                            case 0:
                                {
                                    fileFormat = VideoEncoder.QuickVideoEncodingCommands.PSPVideo368S;
                                    break;
                                }
                            case 1:
                                {
                                    fileFormat = VideoEncoder.QuickVideoEncodingCommands.PSPVideo320S;
                                    break;

                                }
                            case 2:
                                {
                                    fileFormat = VideoEncoder.QuickVideoEncodingCommands.PSPVideo320M;
                                    break;

                                }
                            case 3:
                                {
                                    fileFormat = VideoEncoder.QuickVideoEncodingCommands.PSPVideo176;
                                    break;
                                }
                        }
                        break;
                    }
                // WMV presets go from SVGA down to QVGA, each with a ".wmv" extension.
                case 8:
                    {
                        isVideoFormat = true;
                        fileExtension = "wmv";
                        switch (outputFormatQuality)
                        {
                            case 0:
                                {
                                    fileFormat = VideoEncoder.QuickVideoEncodingCommands.WMVVeryHighQualitySVGA;
                                    break;
                                }
                            case 1:
                                {
                                    fileFormat = VideoEncoder.QuickVideoEncodingCommands.WMVHighQualityVGA;
                                    break;

                                }
                            case 2:
                                {
                                    fileFormat = VideoEncoder.QuickVideoEncodingCommands.WMVMediumQualityCIF;
                                    break;

                                }
                            case 3:
                                {
                                    fileFormat = VideoEncoder.QuickVideoEncodingCommands.WMVLowQualityQVGA;
                                    break;
                                }
                        }
                        break;
                    }
                // The four XVid presets all write ".avi" files.
                case 9:
                    {
                        fileExtension = "avi";
                        switch (outputFormatQuality)
                        {
                            case 0:
                                {
                                    fileFormat = VideoEncoder.QuickVideoEncodingCommands.XVidMPEG320M2;
                                    break;
                                }
                            case 1:
                                {
                                    fileFormat = VideoEncoder.QuickVideoEncodingCommands.XVidMPEG320M3;
                                    break;

                                }
                            case 2:
                                {
                                    fileFormat = VideoEncoder.QuickVideoEncodingCommands.XVidMPEG320M4;
                                    break;

                                }
                            case 3:
                                {
                                    fileFormat = VideoEncoder.QuickVideoEncodingCommands.XVidMPEG320M;
                                    break;
                                }
                        } 
                        break; 
                    }                    
                // Index 10 is the manual-parameters entry and is normally handled before this
                // method is called. This branch changes the quality box on the UI thread and
                // leaves the mp3 extension with the MP4 preset.
                case 10:
                    {
                        this.Invoke(new MethodInvoker(delegate { cbOuputFormatQuality.Enabled = false; cbOuputFormatQuality.Text = ""; }));
                        break;
                    }
                // Any other index, including -1 when no format is selected, gives an mp3 at 192
                // kbps.
                default:
                    {
                        isVideoFormat = false;
                        fileExtension = "mp3";                        
                        fileFormat = VideoEncoder.QuickAudioEncodingCommands.MP3192Kbps;
                        break;
                    }

            }
        }

        /// <summary>
        /// Rebuilds the quality list each time the format changes and selects a default for each
        /// format, such as index 2 for 3GP or index 1 for MP3 at 192 kbps. Any index outside 0 to
        /// 10 leaves the list empty but enabled.
        /// </summary>
        private void cbConvertionOutputFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Re-enabled first, because choosing index 10 earlier left the box disabled.
            cbOuputFormatQuality.Enabled = true;
            cbOuputFormatQuality.Items.Clear();
            switch (cbConvertionOutputFormat.SelectedIndex)
            {
                case 0:
                    {
                        cbOuputFormatQuality.Items.AddRange(new object[] {
                            Properties.Resources.CellPhone3GP352,
                            Properties.Resources.CellPhone3GP176,
                            Properties.Resources.CellPhone3GP1762,
                            Properties.Resources.CellPhone3GP128});
                        cbOuputFormatQuality.SelectedIndex = 2;
                        break;
                    }
                case 1:
                    {
                        cbOuputFormatQuality.Items.AddRange(new object[] {
                            Properties.Resources.FLVHD360p2,
                            Properties.Resources.FLVHD480p2,
                            Properties.Resources.FLVOLDHD2,
                            Properties.Resources.FLVOLDLD2});
                        cbOuputFormatQuality.SelectedIndex = 2;
                        break;
                    }
                case 2:
                    {
                        cbOuputFormatQuality.Items.AddRange(new object[] {
                            Properties.Resources.IphoneVideoVH,
                            Properties.Resources.IphoneVideoH,
                            Properties.Resources.IphoneVideoM,
                            Properties.Resources.IphoneVideoN});
                        cbOuputFormatQuality.SelectedIndex = 3;
                        break;
                    }
                case 3:
                    {
                        cbOuputFormatQuality.Items.AddRange(new object[] {
                            Properties.Resources.iPodTOUCH320,
                            Properties.Resources.iPodTOUCH176,
                            Properties.Resources.iPodTOUCH128});
                        cbOuputFormatQuality.SelectedIndex = 0;
                        break;
                    }
                case 4:
                    {
                        cbOuputFormatQuality.Items.AddRange(new object[] {
                            Properties.Resources.IpodVideoMov4,
                            Properties.Resources.IpodVideoMov3,
                            Properties.Resources.IpodVideoMov2,
                            Properties.Resources.IpodVideoMov1});
                        cbOuputFormatQuality.SelectedIndex = 1;
                        break;
                    }
                case 5:
                    {
                        cbOuputFormatQuality.Items.AddRange(new object[] {
                            Properties.Resources.MP256,
                            Properties.Resources.MP3192,
                            Properties.Resources.MP3128,
                            Properties.Resources.MP31282,
                            Properties.Resources.MP396,
                            Properties.Resources.MP364,
                            Properties.Resources.MP332});
                        cbOuputFormatQuality.SelectedIndex = 1;
                        break;
                    }
                case 6:
                    {
                        cbOuputFormatQuality.Items.AddRange(new object[] {
                            Properties.Resources.MP4HD,
                            Properties.Resources.MP4High,
                            Properties.Resources.MP4Medium,
                            Properties.Resources.MP4Low});
                        cbOuputFormatQuality.SelectedIndex = 1;
                        break;
                    }
                case 7:
                    {
                        cbOuputFormatQuality.Items.AddRange(new object[] {
                            Properties.Resources.PSPVideo368S,
                            Properties.Resources.PSPVideo320S,
                            Properties.Resources.PSPVideo320M,
                            Properties.Resources.PSPVideo176});
                        cbOuputFormatQuality.SelectedIndex = 1;
                        break;
                    }
                case 8:
                    {
                        cbOuputFormatQuality.Items.AddRange(new object[] {
                            Properties.Resources.WMV800,
                            Properties.Resources.WMV640,
                            Properties.Resources.WMV352,
                            Properties.Resources.WMV176});
                        cbOuputFormatQuality.SelectedIndex = 2;
                        break;
                    }
                case 9:
                    {
                        cbOuputFormatQuality.Items.AddRange(new object[] {
                            Properties.Resources.XVidMPEG320M2,
                            Properties.Resources.XVidMPEG320M3,
                            Properties.Resources.XVidMPEG320M4,
                            Properties.Resources.XVidMPEG320M});
                        cbOuputFormatQuality.SelectedIndex = 1;
                        break;
                    }
                // Manual parameters take no quality choice, so the box is disabled and blanked.
                case 10:
                    {
                        cbOuputFormatQuality.Enabled = false;
                        cbOuputFormatQuality.Text = "";
                        break;
                    }
            }
        }

        /// <summary>
        /// Called once for each finished file, and also for each missing file through ConvertFile.
        /// It sets control properties directly, so it has to run on the UI thread. Clearing
        /// convertionInProgress lets the worker loop move on to the next file.
        /// </summary>
        void enc_OnEncodeFinished(object sender, VideoEncoder.EncodeFinishedEventArgs e)
        {
            convertionInProgress = false;
            totalConvertion--;
            int total = listBoxFileToConvert.Items.Count;
            progressBarConvertion.Value = 0;
            // The status template is stored in the label's AccessibleName. With 3 files, the first
            // finish leaves totalConvertion at 2, so the label reads 1 of 3.
            lblStatus.Text = string.Format(lblStatus.AccessibleName, total - totalConvertion, total );          
            // Only successful outputs are added to the converted list; failed or missing files
            // only advance the count.
            if (e.EncodedVideoInfo.Success)
                listBoxConvertedFile.Items.Add(e.EncodedVideoInfo.EncodedVideoPath);
            
            // Reaching zero shows the completion message once, after the last file. Skipped
            // missing files come here too, from ConvertFile.
            if  (totalConvertion == 0)
            {
                statusStrip1.BeginInvoke(delegateMakeStatusStripVisible, statusStrip1, false);
                MessageBox.Show ( this, Properties.Resources.ConversionDone);
            }

            Cursor.Current = Cursors.Default ;
            
        }

        /// <summary>
        /// Updates the label and progress bar while a file is encoding. The label template is
        /// stored in AccessibleDescription, and the encoder's percentage goes straight into the bar
        /// value.
        /// </summary>
        void enc_OnEncodeProgress(object sender, VideoEncoder.EncodeProgressEventArgs e)
        {
            int total = listBoxFileToConvert.Items.Count;
            // total - totalConvertion files are done, so the current file is the one after them.
            lblStatus.Text = string.Format(lblStatus.AccessibleDescription, total - totalConvertion + 1, total, e.Percentage.ToString()+"%");            
            progressBarConvertion.Value = (int)e.Percentage;
            // Refresh repaints the bar right away instead of waiting for the next paint message.
            progressBarConvertion.ProgressBar.Refresh();
            Cursor.Current = Cursors.WaitCursor;
        
        }

        /// <summary>
        /// Only sets the flag. ConvertFile sees it at its next poll, at most about a quarter second
        /// later, and then stops the run.
        /// </summary>
        private void cancelConvertionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            cancelConvertion = true;
        }

        /// <summary>
        /// Lets the user pick the output folder with the same picker used for downloads. A null
        /// result leaves the current text as it was.
        /// </summary>
        private void btnConvertedFileFolder_Click(object sender, EventArgs e)
        {
            string theFolderPath = setDefaultDownloadDirectory();
            if (theFolderPath != null)
                txtConvertedFileFolder.Text = theFolderPath ;
        }

        private void listBoxConvertedFile_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                removeItemsFromConvertedList();                                
            }

        }

        /// <summary>
        /// Removes one selected item at a time, always the last of the live selection, because
        /// removing an item changes SelectedItems, and under Mono removing an earlier item drops
        /// the selection of the ones after it. The two toolbar buttons are then enabled only
        /// while items remain.
        /// </summary>
        private void removeItemsFromConvertedList() 
        {
            
            while (listBoxConvertedFile.SelectedItems.Count > 0) 
            {

                // For example, with indices 1 and 4 selected, 4 is removed first and then 1, so
                // index 1 still points at the same item when its turn comes.
                listBoxConvertedFile.Items.RemoveAt(listBoxConvertedFile.SelectedIndices[listBoxConvertedFile.SelectedIndices.Count - 1]);

            }
            toolStripButton2.Enabled = listBoxConvertedFile.Items.Count > 0;
            toolStripButton1.Enabled = listBoxConvertedFile.Items.Count > 0;


        }
        /// <summary>
        /// Uses the same remove-last-selected loop as the converted list. Afterwards the source
        /// buttons and Convert are disabled once the list is empty.
        /// </summary>
        private void removeItemsFromListToConvert() 
        {            
            while (listBoxFileToConvert.SelectedItems.Count > 0)
            {
                listBoxFileToConvert.Items.RemoveAt(listBoxFileToConvert.SelectedIndices[listBoxFileToConvert.SelectedIndices.Count - 1]);
            }

            // The remove, play and Convert buttons are enabled only while the source list still
            // has items.
            btnRemoveSelectedSourceToConvert.Enabled = listBoxFileToConvert.Items.Count > 0;
            playFileToConverttoolStripButton.Enabled = listBoxFileToConvert.Items.Count > 0;
            btnConvert.Enabled = listBoxFileToConvert.Items.Count > 0;        
        }


        private void listBoxFileToConvert_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                removeItemsFromListToConvert();
            }
        }

        private void btnRemoveSelectedSourceToConvert_Click(object sender, EventArgs e)
        {
            removeItemsFromListToConvert();
        }

        /// <summary>
        /// Acts on the list of files to convert, the same as the source remove button.
        /// </summary>
        private void btnRemoveConvertedFiles_Click(object sender, EventArgs e)
        {
            removeItemsFromListToConvert();            
        }

        /// <summary>
        /// Removes the selected entries from the converted list.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            removeItemsFromConvertedList();
        }

        /// <summary>
        /// Opens the selected source file, or the first one if none is selected, with its
        /// associated program.
        /// </summary>
        private void listBoxFileToConvert_DoubleClick(object sender, EventArgs e)
        {
            if (listBoxFileToConvert.Items.Count > 0 && listBoxFileToConvert.SelectedItems.Count == 0)
                listBoxFileToConvert.SelectedIndex = 0 ;

            if (listBoxFileToConvert.SelectedItems.Count > 0)
            {
                // ListBox.Text is the text of the selected item, so with several items selected
                // this opens only the first of them.
                string filePath = listBoxFileToConvert.Text;
                loadFileWithDefaultProgram(ref filePath);
            }
        
        }
        /// <summary>
        /// Opens an existing file through the shell's default association. A path that does not
        /// exist does nothing and shows no message. The ref parameter is not changed here.
        /// </summary>
        private void loadFileWithDefaultProgram(ref string filePath)
        {
            if (File.Exists (filePath))
            { 
                try
                {
                    Cursor.Current = Cursors.WaitCursor;
                    Process.Start(filePath);
                    Cursor.Current = Cursors.Default;
                }
                catch (Exception  ex)
                {
                    // Errors from the shell, such as a file type with no associated program, are
                    // shown as a warning rather than thrown.
                    MessageBox.Show(this, ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Opens the selected converted file, or the first one if none is selected, with its
        /// associated program.
        /// </summary>
        private void listBoxConvertedFile_DoubleClick(object sender, EventArgs e)
        {
            if (listBoxConvertedFile.SelectedItems.Count == 0 && listBoxConvertedFile.Items.Count > 0)
                listBoxConvertedFile.SelectedIndex = 0;

            if (listBoxConvertedFile.SelectedItems.Count > 0)
            {
                string filePath = listBoxConvertedFile.Text;
                loadFileWithDefaultProgram(ref filePath);
            }
        }

        /// <summary>
        /// Adds any chosen files to the converted list so they can be opened or removed there.
        /// Paths already in the list are added again, since no check is made.
        /// </summary>
        private void toolStripButtonAddConvertedFiles_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Multiselect = true;
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                Application.DoEvents();
                Cursor.Current = Cursors.WaitCursor;
                listBoxConvertedFile.Items.AddRange(fileDialog.FileNames);
            }
            // Both toolbar buttons are refreshed even when the dialog is cancelled, so they always
            // match whether the list has items.
            toolStripButton1.Enabled = listBoxConvertedFile.Items.Count > 0;
            toolStripButton2.Enabled = listBoxConvertedFile.Items.Count > 0;
            Cursor.Current = Cursors.Default ;

        }
    }
}
