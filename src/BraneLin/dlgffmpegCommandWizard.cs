/*
 * Builds an ffmpeg argument line from the dialog's choices and keeps it on show in
 * txtParametersValue. Each preset combo box writes a value into its matching text box. That
 * handler, like every other one here, then rebuilds the whole line from scratch through
 * getParametersValue rather than patching it. The Designer wires TextChanged of the value boxes to
 * one shared handler, so typing into any of them also refreshes the line. The OK handler keeps the
 * dialog open until an output extension has been entered.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace BraneLin
{
    public partial class dlgffmpegCommandWizard : Form
    {
        public dlgffmpegCommandWizard()
        {
            InitializeComponent();
        }

        #region properties

        /// <summary>
        /// The getter returns whatever the box holds. A value set before the dialog is shown is
        /// replaced when Load runs, because Load rebuilds the line from the controls.
        /// </summary>
        public string getParameters
        {
            get
            {
                return txtParametersValue.Text;
            }
            set 
            { 
                txtParametersValue.Text = value;
            }
        }

        #endregion

        /// <summary>
        /// Assigning Text to a DropDownList combo selects the item with exactly that text, if there
        /// is one, which raises that combo's SelectedIndexChanged handler. The final line then
        /// rebuilds the parameter line from the resulting state.
        /// </summary>
        private void dlgffmpegCommandWizard_Load(object sender, EventArgs e)
        {            
            cbSizePreset.Text                   = "qvga (320x240)";
            cbAspectRatioPreset.Text            = Properties.Resources.NotSet;
            cbAudioBitRatePreset.Text           = Properties.Resources.NotSet;
            cbAudioSamplePreset.Text            = Properties.Resources.NotSet;
            cbFrameRatePreset.Text              = Properties.Resources.NotSet;
            cbSizePreset.Text                   = Properties.Resources.NotSet;
            cbTargetDVVideo.Text                = Properties.Resources.NotSet;
            cbVideoBitRate.Text                 = Properties.Resources.NotSet;
            xbAudioChannelPreset.Text           = Properties.Resources.NotSet;

            txtParametersValue.Text = getParametersValue();
        }

        private void cbSizePreset_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the last item, the user-defined entry, lets the user type a size of their own.
            if (cbSizePreset.SelectedIndex == (cbSizePreset.Items.Count - 1))
                txtVideoSizeValue.Enabled = true;
            else
                txtVideoSizeValue.Enabled = false;

            // "qvga (320x240)" splits into "qvga " and "320x240)", which yields "320x240". The
            // not-set item clears the value box; the user-defined item leaves it as it was.
            string[] data = cbSizePreset.Text.Split('(');

            if (data.Length == 2)
                txtVideoSizeValue.Text = data[1].Replace(")", "").Trim();
            else if (cbSizePreset.SelectedIndex == 0)
                txtVideoSizeValue.Text = "";

            txtParametersValue.Text = getParametersValue();
        }

        /// <summary>
        /// The case numbers follow the order of the items in the form's resources, so reordering
        /// those items changes which value each entry writes. An index of -1, when nothing is
        /// selected, matches no case and leaves the box unchanged.
        /// </summary>
        private void cbAspectRatioPreset_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (cbAspectRatioPreset.SelectedIndex)
            {
                case 0: // do not set
                    txtAspectRatioValue.Text    = "";
                    txtAspectRatioValue.Enabled = false;
                    break;
                case 1: // 16:9
                    txtAspectRatioValue.Text    = "16:9";
                    txtAspectRatioValue.Enabled = false;
                    break;
                case 2: // 4:3
                    txtAspectRatioValue.Text    = "4:3";
                    txtAspectRatioValue.Enabled = false;
                    break;
                case 3: // user defined
                    txtAspectRatioValue.Text    = "";
                    txtAspectRatioValue.Enabled = true;
                    break;
            }

            txtParametersValue.Text = getParametersValue();
        }

        /// <summary>
        /// Index-to-value mapping depends on the item order in the resources, as with the aspect
        /// ratio. The NTSC-style rates are written as rationals, so ffmpeg's -r receives the exact
        /// value; for example, 30000/1001 works out to about 29.97.
        /// </summary>
        private void cbFrameRatePreset_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (cbFrameRatePreset.SelectedIndex)
            {
                case 0: // do not set
                    txtFrameRateValue.Text      = "";
                    txtFrameRateValue.Enabled   = false;
                    break;
                case 1: // 15fps
                    txtFrameRateValue.Text      = "15";
                    txtFrameRateValue.Enabled   = false;
                    break;
                case 2: // 20fps
                    txtFrameRateValue.Text      = "20";
                    txtFrameRateValue.Enabled   = false;
                    break;
                case 3: // 23.97fps
                    txtFrameRateValue.Text      = "24000/1001";
                    txtFrameRateValue.Enabled   = false;
                    break;
                case 4: // 23.98fps
                    txtFrameRateValue.Text      = "10000000/417083";
                    txtFrameRateValue.Enabled   = false;
                    break;
                case 5: // 24fps
                    txtFrameRateValue.Text      = "24";
                    txtFrameRateValue.Enabled   = false;
                    break;
                case 6: // 25fps
                    txtFrameRateValue.Text      = "25";
                    txtFrameRateValue.Enabled   = false;
                    break;
                case 7: // 29.97fps
                    txtFrameRateValue.Text      = "30000/1001";
                    txtFrameRateValue.Enabled   = false;
                    break;
                case 8: // 30fps
                    txtFrameRateValue.Text      = "30";
                    txtFrameRateValue.Enabled   = false;
                    break;
                case 9: // user defined
                    txtFrameRateValue.Text      = "";
                    txtFrameRateValue.Enabled   = true;
                    break;
            }

            txtParametersValue.Text = getParametersValue();
        }
        

        /// <summary>
        /// Index 0 clears and locks the box, the last index unlocks it for typing, and any other
        /// item copies its text as it stands. getParametersValue removes any 'k' and appends one,
        /// so an item of "800" or "800k" both end up as "-b 800k".
        /// </summary>
        private void cbVideoBitRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbVideoBitRate.SelectedIndex == 0)
            {
                txtVideoBitRateValue.Text       = "";
                txtVideoBitRateValue.Enabled    = false;
            }
            else if (cbVideoBitRate.SelectedIndex == (cbVideoBitRate.Items.Count - 1))
            {
                txtVideoBitRateValue.Text       = "";
                txtVideoBitRateValue.Enabled    = true;
            }
            else
            {
                txtVideoBitRateValue.Text       = cbVideoBitRate.Text;
                txtVideoBitRateValue.Enabled    = false;
            }
            txtParametersValue.Text = getParametersValue();
        }
        
        /// <summary>
        /// Preset texts are copied unchanged and reach the line as "-ar" followed by the text, so
        /// each item must hold a bare sample rate.
        /// </summary>
        private void cbAudioSamplePreset_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbAudioSamplePreset.SelectedIndex == 0)
            {
                txtAudioSampleValue.Text        = "";
                txtAudioSampleValue.Enabled     = false;
            }
            else if (cbAudioSamplePreset.SelectedIndex == (cbAudioSamplePreset.Items.Count - 1))
            {
                txtAudioSampleValue.Text        = "";
                txtAudioSampleValue.Enabled     = true;
            }
            else
            {
                txtAudioSampleValue.Text        = cbAudioSamplePreset.Text;
                txtAudioSampleValue.Enabled     = false;
            }
            txtParametersValue.Text = getParametersValue();
        }
        
        /// <summary>
        /// The 5.1 entry writes 6 because -ac takes a channel count.
        /// </summary>
        private void xbAudioChannelPreset_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (xbAudioChannelPreset.SelectedIndex)
            {
                case 0: // do not set
                    txtAudioChannelValue.Text       = "";
                    txtAudioChannelValue.Enabled    = false;
                    break;
                case 1: // mono
                    txtAudioChannelValue.Text       = "1";
                    txtAudioChannelValue.Enabled    = false;
                    break;
                case 2: // stereo
                    txtAudioChannelValue.Text       = "2";
                    txtAudioChannelValue.Enabled    = false;
                    break;
                case 3: // 5.1 suround
                    txtAudioChannelValue.Text       = "6";
                    txtAudioChannelValue.Enabled    = false;
                    break;
                case 4: // user defined
                    txtAudioChannelValue.Text       = "";
                    txtAudioChannelValue.Enabled    = true;
                    break;
            }

            txtParametersValue.Text = getParametersValue();
        }

        private void cbAudioBitRatePreset_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbAudioBitRatePreset.SelectedIndex == 0)
            {
                txtAudioBitRateValue.Text       = "";
                txtAudioBitRateValue.Enabled    = false;
            }
            else if (cbAudioBitRatePreset.SelectedIndex == (cbAudioBitRatePreset.Items.Count - 1))
            {
                txtAudioBitRateValue.Text       = "";
                txtAudioBitRateValue.Enabled    = true;
            }
            else
            {
                // The 'k' added here is stripped and re-added by getParametersValue, so "128"
                // becomes "128k" here and "-ab 128k" in the line. A user-typed "128k" gives the
                // same result.
                txtAudioBitRateValue.Text       = cbAudioBitRatePreset.Text + "k";
                txtAudioBitRateValue.Enabled    = false;
            }
            txtParametersValue.Text = getParametersValue();
        }

        /// <summary>
        /// Disabling the group keeps any typed qscale value. getParametersValue tests the check box
        /// itself, not the group, so the value only leaves the line while the box is unchecked.
        /// </summary>
        private void checkBoxImproveVideoQuality_CheckedChanged(object sender, EventArgs e)
        {
            groupBox5.Enabled = checkBoxImproveVideoQuality.Checked;

            txtParametersValue.Text = getParametersValue();
        }

        /// <summary>
        /// All the value text boxes share this handler through the Designer wiring, not just the
        /// extension box.
        /// </summary>
        private void txtOutputExtensionValue_TextChanged(object sender, EventArgs e)
        {
            txtParametersValue.Text = getParametersValue();
        }
        
        /// <summary>
        /// As with qscale, -ss and -to depend on this check box. The times stay in their controls
        /// while the box is unchecked.
        /// </summary>
        private void checkBoxStartTimeOption_CheckedChanged(object sender, EventArgs e)
        {
            groupBox4.Enabled = checkBoxStartTimeOption.Checked;

            txtParametersValue.Text = getParametersValue();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // btnOK has no DialogResult of its own (Mono starts closing a modal form as soon as
            // a button hands it one), so None keeps the dialog open when the extension check
            // fails; only the last line closes it with OK.
            DialogResult = DialogResult.None;

            txtParametersValue.Text = getParametersValue();

            // A whitespace-only extension counts as empty. In that case the dialog stays open and
            // focus returns to the extension box.
            if (txtOutputExtensionValue.Text.Trim() == string.Empty)
            {
                MessageBox.Show(this, Properties.Resources.FileExtensionRequired, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                txtOutputExtensionValue.Focus();
                return;
            }

            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The DV target has no value box; its selected index is read directly by
        /// getParametersValue.
        /// </summary>
        private void cbTargetDVVideo_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtParametersValue.Text = getParametersValue();
        }

        /// <summary>
        /// Options are written in a fixed order: input, video size, aspect, rate, bit rate, qscale,
        /// audio rate, channels, audio bit rate, time range, DV target, output. %1 is emitted as a
        /// literal token for both input and output. For example, extension ".avi" with size 320x240
        /// and nothing else set gives "-i %1 -s 320x240 %1.avi".
        /// </summary>
        string getParametersValue()
        {
            // Every dot is removed, not just a leading one, so ".mp4" becomes "mp4" and "avi.old"
            // becomes "aviold".
            string ext = txtOutputExtensionValue.Text.Replace(".", "");
            
            StringBuilder sb = new StringBuilder();        

            // add input 
            sb.Append("-i %1 ");

            if (txtVideoSizeValue.Text.Trim() != string.Empty)
                sb.Append("-s " + txtVideoSizeValue.Text.Trim() + " ");

            if (txtAspectRatioValue.Text.Trim() != string.Empty)                
                sb.Append("-aspect " + txtAspectRatioValue.Text.Trim() + " ");

            if (txtFrameRateValue.Text.Trim() != string.Empty)
                sb.Append("-r " + txtFrameRateValue.Text.Trim() + " ");

            if (txtVideoBitRateValue.Text.Trim() != string.Empty)
            {
                // Replace drops every 'k' in the text, wherever it appears, before a single 'k'
                // suffix is added back.
                string value = txtVideoBitRateValue.Text.Trim().Replace("k", "");
                
                sb.Append("-b " + value + "k ");
            }

            if (checkBoxImproveVideoQuality.Checked)
            {
                if (txtVideoQualityQscaleValue.Text.Trim() != string.Empty)
                    sb.Append("-qscale " + txtVideoQualityQscaleValue.Text.Trim() + " ");
            }

            if (txtAudioSampleValue.Text.Trim() != string.Empty)
                sb.Append("-ar " + txtAudioSampleValue.Text.Trim() + " ");

            if (txtAudioChannelValue.Text.Trim() != string.Empty)
                sb.Append("-ac " + txtAudioChannelValue.Text.Trim() + " ");

            if (txtAudioBitRateValue.Text.Trim() != string.Empty)
            {
                string value = txtAudioBitRateValue.Text.Trim().Replace("k", "");
                sb.Append("-ab " + value + "k ");
            }

            if (checkBoxStartTimeOption.Checked)
            {
                // A start of zero leaves out -ss. The end control's Minimum is 1, so -to (the end
                // position, not a duration) is always written while the range is enabled. Value is
                // written as the box shows it, since ValueChanged comes before the box's Text is
                // refreshed.
                if (numericUpDownStartTime.Value > 0)
                    sb.Append("-ss " + numericUpDownStartTime.Value.ToString("F0") + " ");

                if (numericUpDownEndTime.Value > 0)
                    sb.Append("-to " + numericUpDownEndTime.Value.ToString("F0") + " ");
            }

            // Index 0 (not set) and -1 (nothing selected) add no -target option.
            if (cbTargetDVVideo.SelectedIndex > 0)
            {
                if (cbTargetDVVideo.SelectedIndex == 1)
                    sb.Append("-target ntsc-dv ");

                else if (cbTargetDVVideo.SelectedIndex == 2)
                    sb.Append("-target pal-dv ");
                                
            }

            // add output 
            if (txtOutputExtensionValue.Text.Trim() != string.Empty)
                sb.Append("%1." + ext.Trim() + " ");

            // Trim removes the space left after the last option. When the extension is empty, the
            // line ends without any output part.
            return sb.ToString().Trim();
        }

        /// <summary>
        /// When start reaches or passes end, end is pushed to start + 1; for example, start 300
        /// with end 300 makes end 301. Setting end raises its own ValueChanged, which then finds
        /// start below end and changes nothing more. If start + 1 exceeds end's Maximum, the Value
        /// setter throws; the catch keeps end where it was.
        /// </summary>
        private void numericUpDownStartTime_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (numericUpDownStartTime.Value >= numericUpDownEndTime.Value)
                    numericUpDownEndTime.Value = numericUpDownStartTime.Value + 1;
            }
            catch (Exception) { }

            txtParametersValue.Text = getParametersValue();
        }

        /// <summary>
        /// The same rule runs when end changes. Lowering end to or below start pushes it back to
        /// start + 1, which re-enters this handler once with the order already restored.
        /// </summary>
        private void numericUpDownEndTime_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (numericUpDownStartTime.Value >= numericUpDownEndTime.Value)
                    numericUpDownEndTime.Value = numericUpDownStartTime.Value + 1;
            }
            catch (Exception) { }

            txtParametersValue.Text = getParametersValue();
        }        
    }
}
