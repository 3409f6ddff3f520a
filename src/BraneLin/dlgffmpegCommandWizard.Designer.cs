namespace BraneLin
{
    partial class dlgffmpegCommandWizard
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(dlgffmpegCommandWizard));
            this.label18 = new System.Windows.Forms.Label();
            this.txtOutputExtensionValue = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtOutputPrefix = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtInputPrefix = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label30 = new System.Windows.Forms.Label();
            this.txtVideoBitRateValue = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.cbVideoBitRate = new System.Windows.Forms.ComboBox();
            this.label32 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txtFrameRateValue = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtFrameRatePrefix = new System.Windows.Forms.TextBox();
            this.cbFrameRatePreset = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtAspectRatioValue = new System.Windows.Forms.TextBox();
            this.txtAspectRatioPrefix = new System.Windows.Forms.TextBox();
            this.cbAspectRatioPreset = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtVideoSizePrefix = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cbSizePreset = new System.Windows.Forms.ComboBox();
            this.txtVideoSizeValue = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.txtVideoQualityQscaleValue = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.txtVideoQualityQscalePrefix = new System.Windows.Forms.TextBox();
            this.checkBoxImproveVideoQuality = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txtAudioBitRateValue = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtAudioBitRatePrefix = new System.Windows.Forms.TextBox();
            this.cbAudioBitRatePreset = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.txtAudioChannelValue = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtAudioChannelPrefix = new System.Windows.Forms.TextBox();
            this.xbAudioChannelPreset = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.txtAudioSampleValue = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtAudioSamplePrefix = new System.Windows.Forms.TextBox();
            this.cbAudioSamplePreset = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtParametersValue = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.label25 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.checkBoxStartTimeOption = new System.Windows.Forms.CheckBox();
            this.cbTargetDVVideo = new System.Windows.Forms.ComboBox();
            this.label28 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.numericUpDownStartTime = new System.Windows.Forms.NumericUpDown();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.numericUpDownEndTime = new System.Windows.Forms.NumericUpDown();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label29 = new System.Windows.Forms.Label();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownStartTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEndTime)).BeginInit();
            this.groupBox5.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // txtOutputExtensionValue
            // 
            resources.ApplyResources(this.txtOutputExtensionValue, "txtOutputExtensionValue");
            this.txtOutputExtensionValue.Name = "txtOutputExtensionValue";
            this.txtOutputExtensionValue.TextChanged += new System.EventHandler(this.txtOutputExtensionValue_TextChanged);
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // txtOutputPrefix
            // 
            resources.ApplyResources(this.txtOutputPrefix, "txtOutputPrefix");
            this.txtOutputPrefix.Name = "txtOutputPrefix";
            this.txtOutputPrefix.ReadOnly = true;
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // txtInputPrefix
            // 
            resources.ApplyResources(this.txtInputPrefix, "txtInputPrefix");
            this.txtInputPrefix.Name = "txtInputPrefix";
            this.txtInputPrefix.ReadOnly = true;
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.label30);
            this.groupBox2.Controls.Add(this.txtVideoBitRateValue);
            this.groupBox2.Controls.Add(this.label31);
            this.groupBox2.Controls.Add(this.textBox2);
            this.groupBox2.Controls.Add(this.cbVideoBitRate);
            this.groupBox2.Controls.Add(this.label32);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.txtFrameRateValue);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.txtFrameRatePrefix);
            this.groupBox2.Controls.Add(this.cbFrameRatePreset);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.txtAspectRatioValue);
            this.groupBox2.Controls.Add(this.txtAspectRatioPrefix);
            this.groupBox2.Controls.Add(this.cbAspectRatioPreset);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.txtVideoSizePrefix);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.cbSizePreset);
            this.groupBox2.Controls.Add(this.txtVideoSizeValue);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // label30
            // 
            resources.ApplyResources(this.label30, "label30");
            this.label30.Name = "label30";
            // 
            // txtVideoBitRateValue
            // 
            resources.ApplyResources(this.txtVideoBitRateValue, "txtVideoBitRateValue");
            this.txtVideoBitRateValue.Name = "txtVideoBitRateValue";
            this.txtVideoBitRateValue.TextChanged += new System.EventHandler(this.txtOutputExtensionValue_TextChanged);
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.Name = "label31";
            // 
            // textBox2
            // 
            resources.ApplyResources(this.textBox2, "textBox2");
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            // 
            // cbVideoBitRate
            // 
            resources.ApplyResources(this.cbVideoBitRate, "cbVideoBitRate");
            this.cbVideoBitRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVideoBitRate.FormattingEnabled = true;
            this.cbVideoBitRate.Items.AddRange(new object[] {
            resources.GetString("cbVideoBitRate.Items"),
            resources.GetString("cbVideoBitRate.Items1"),
            resources.GetString("cbVideoBitRate.Items2"),
            resources.GetString("cbVideoBitRate.Items3"),
            resources.GetString("cbVideoBitRate.Items4"),
            resources.GetString("cbVideoBitRate.Items5")});
            this.cbVideoBitRate.Name = "cbVideoBitRate";
            this.cbVideoBitRate.SelectedIndexChanged += new System.EventHandler(this.cbVideoBitRate_SelectedIndexChanged);
            // 
            // label32
            // 
            resources.ApplyResources(this.label32, "label32");
            this.label32.Name = "label32";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // txtFrameRateValue
            // 
            resources.ApplyResources(this.txtFrameRateValue, "txtFrameRateValue");
            this.txtFrameRateValue.Name = "txtFrameRateValue";
            this.txtFrameRateValue.TextChanged += new System.EventHandler(this.txtOutputExtensionValue_TextChanged);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // txtFrameRatePrefix
            // 
            resources.ApplyResources(this.txtFrameRatePrefix, "txtFrameRatePrefix");
            this.txtFrameRatePrefix.Name = "txtFrameRatePrefix";
            this.txtFrameRatePrefix.ReadOnly = true;
            // 
            // cbFrameRatePreset
            // 
            resources.ApplyResources(this.cbFrameRatePreset, "cbFrameRatePreset");
            this.cbFrameRatePreset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFrameRatePreset.FormattingEnabled = true;
            this.cbFrameRatePreset.Items.AddRange(new object[] {
            resources.GetString("cbFrameRatePreset.Items"),
            resources.GetString("cbFrameRatePreset.Items1"),
            resources.GetString("cbFrameRatePreset.Items2"),
            resources.GetString("cbFrameRatePreset.Items3"),
            resources.GetString("cbFrameRatePreset.Items4"),
            resources.GetString("cbFrameRatePreset.Items5"),
            resources.GetString("cbFrameRatePreset.Items6"),
            resources.GetString("cbFrameRatePreset.Items7"),
            resources.GetString("cbFrameRatePreset.Items8"),
            resources.GetString("cbFrameRatePreset.Items9")});
            this.cbFrameRatePreset.Name = "cbFrameRatePreset";
            this.cbFrameRatePreset.SelectedIndexChanged += new System.EventHandler(this.cbFrameRatePreset_SelectedIndexChanged);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // txtAspectRatioValue
            // 
            resources.ApplyResources(this.txtAspectRatioValue, "txtAspectRatioValue");
            this.txtAspectRatioValue.Name = "txtAspectRatioValue";
            this.txtAspectRatioValue.TextChanged += new System.EventHandler(this.txtOutputExtensionValue_TextChanged);
            // 
            // txtAspectRatioPrefix
            // 
            resources.ApplyResources(this.txtAspectRatioPrefix, "txtAspectRatioPrefix");
            this.txtAspectRatioPrefix.Name = "txtAspectRatioPrefix";
            this.txtAspectRatioPrefix.ReadOnly = true;
            // 
            // cbAspectRatioPreset
            // 
            resources.ApplyResources(this.cbAspectRatioPreset, "cbAspectRatioPreset");
            this.cbAspectRatioPreset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAspectRatioPreset.FormattingEnabled = true;
            this.cbAspectRatioPreset.Items.AddRange(new object[] {
            resources.GetString("cbAspectRatioPreset.Items"),
            resources.GetString("cbAspectRatioPreset.Items1"),
            resources.GetString("cbAspectRatioPreset.Items2"),
            resources.GetString("cbAspectRatioPreset.Items3")});
            this.cbAspectRatioPreset.Name = "cbAspectRatioPreset";
            this.cbAspectRatioPreset.SelectedIndexChanged += new System.EventHandler(this.cbAspectRatioPreset_SelectedIndexChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // txtVideoSizePrefix
            // 
            resources.ApplyResources(this.txtVideoSizePrefix, "txtVideoSizePrefix");
            this.txtVideoSizePrefix.Name = "txtVideoSizePrefix";
            this.txtVideoSizePrefix.ReadOnly = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // cbSizePreset
            // 
            resources.ApplyResources(this.cbSizePreset, "cbSizePreset");
            this.cbSizePreset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSizePreset.FormattingEnabled = true;
            this.cbSizePreset.Items.AddRange(new object[] {
            resources.GetString("cbSizePreset.Items"),
            resources.GetString("cbSizePreset.Items1"),
            resources.GetString("cbSizePreset.Items2"),
            resources.GetString("cbSizePreset.Items3"),
            resources.GetString("cbSizePreset.Items4"),
            resources.GetString("cbSizePreset.Items5"),
            resources.GetString("cbSizePreset.Items6"),
            resources.GetString("cbSizePreset.Items7"),
            resources.GetString("cbSizePreset.Items8"),
            resources.GetString("cbSizePreset.Items9"),
            resources.GetString("cbSizePreset.Items10"),
            resources.GetString("cbSizePreset.Items11"),
            resources.GetString("cbSizePreset.Items12"),
            resources.GetString("cbSizePreset.Items13"),
            resources.GetString("cbSizePreset.Items14"),
            resources.GetString("cbSizePreset.Items15"),
            resources.GetString("cbSizePreset.Items16"),
            resources.GetString("cbSizePreset.Items17"),
            resources.GetString("cbSizePreset.Items18"),
            resources.GetString("cbSizePreset.Items19"),
            resources.GetString("cbSizePreset.Items20"),
            resources.GetString("cbSizePreset.Items21"),
            resources.GetString("cbSizePreset.Items22"),
            resources.GetString("cbSizePreset.Items23"),
            resources.GetString("cbSizePreset.Items24"),
            resources.GetString("cbSizePreset.Items25"),
            resources.GetString("cbSizePreset.Items26"),
            resources.GetString("cbSizePreset.Items27"),
            resources.GetString("cbSizePreset.Items28"),
            resources.GetString("cbSizePreset.Items29")});
            this.cbSizePreset.Name = "cbSizePreset";
            this.cbSizePreset.SelectedIndexChanged += new System.EventHandler(this.cbSizePreset_SelectedIndexChanged);
            // 
            // txtVideoSizeValue
            // 
            resources.ApplyResources(this.txtVideoSizeValue, "txtVideoSizeValue");
            this.txtVideoSizeValue.Name = "txtVideoSizeValue";
            this.txtVideoSizeValue.TextChanged += new System.EventHandler(this.txtOutputExtensionValue_TextChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // txtVideoQualityQscaleValue
            // 
            resources.ApplyResources(this.txtVideoQualityQscaleValue, "txtVideoQualityQscaleValue");
            this.txtVideoQualityQscaleValue.Name = "txtVideoQualityQscaleValue";
            this.txtVideoQualityQscaleValue.TextChanged += new System.EventHandler(this.txtOutputExtensionValue_TextChanged);
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // txtVideoQualityQscalePrefix
            // 
            resources.ApplyResources(this.txtVideoQualityQscalePrefix, "txtVideoQualityQscalePrefix");
            this.txtVideoQualityQscalePrefix.Name = "txtVideoQualityQscalePrefix";
            this.txtVideoQualityQscalePrefix.ReadOnly = true;
            // 
            // checkBoxImproveVideoQuality
            // 
            resources.ApplyResources(this.checkBoxImproveVideoQuality, "checkBoxImproveVideoQuality");
            this.checkBoxImproveVideoQuality.Name = "checkBoxImproveVideoQuality";
            this.checkBoxImproveVideoQuality.UseVisualStyleBackColor = true;
            this.checkBoxImproveVideoQuality.CheckedChanged += new System.EventHandler(this.checkBoxImproveVideoQuality_CheckedChanged);
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Controls.Add(this.label19);
            this.groupBox3.Controls.Add(this.txtAudioBitRateValue);
            this.groupBox3.Controls.Add(this.label20);
            this.groupBox3.Controls.Add(this.txtAudioBitRatePrefix);
            this.groupBox3.Controls.Add(this.cbAudioBitRatePreset);
            this.groupBox3.Controls.Add(this.label21);
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.txtAudioChannelValue);
            this.groupBox3.Controls.Add(this.label14);
            this.groupBox3.Controls.Add(this.txtAudioChannelPrefix);
            this.groupBox3.Controls.Add(this.xbAudioChannelPreset);
            this.groupBox3.Controls.Add(this.label15);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.txtAudioSampleValue);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.txtAudioSamplePrefix);
            this.groupBox3.Controls.Add(this.cbAudioSamplePreset);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // txtAudioBitRateValue
            // 
            resources.ApplyResources(this.txtAudioBitRateValue, "txtAudioBitRateValue");
            this.txtAudioBitRateValue.Name = "txtAudioBitRateValue";
            this.txtAudioBitRateValue.TextChanged += new System.EventHandler(this.txtOutputExtensionValue_TextChanged);
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // txtAudioBitRatePrefix
            // 
            resources.ApplyResources(this.txtAudioBitRatePrefix, "txtAudioBitRatePrefix");
            this.txtAudioBitRatePrefix.Name = "txtAudioBitRatePrefix";
            this.txtAudioBitRatePrefix.ReadOnly = true;
            // 
            // cbAudioBitRatePreset
            // 
            resources.ApplyResources(this.cbAudioBitRatePreset, "cbAudioBitRatePreset");
            this.cbAudioBitRatePreset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAudioBitRatePreset.FormattingEnabled = true;
            this.cbAudioBitRatePreset.Items.AddRange(new object[] {
            resources.GetString("cbAudioBitRatePreset.Items"),
            resources.GetString("cbAudioBitRatePreset.Items1"),
            resources.GetString("cbAudioBitRatePreset.Items2"),
            resources.GetString("cbAudioBitRatePreset.Items3"),
            resources.GetString("cbAudioBitRatePreset.Items4"),
            resources.GetString("cbAudioBitRatePreset.Items5"),
            resources.GetString("cbAudioBitRatePreset.Items6"),
            resources.GetString("cbAudioBitRatePreset.Items7"),
            resources.GetString("cbAudioBitRatePreset.Items8"),
            resources.GetString("cbAudioBitRatePreset.Items9"),
            resources.GetString("cbAudioBitRatePreset.Items10"),
            resources.GetString("cbAudioBitRatePreset.Items11"),
            resources.GetString("cbAudioBitRatePreset.Items12"),
            resources.GetString("cbAudioBitRatePreset.Items13")});
            this.cbAudioBitRatePreset.Name = "cbAudioBitRatePreset";
            this.cbAudioBitRatePreset.SelectedIndexChanged += new System.EventHandler(this.cbAudioBitRatePreset_SelectedIndexChanged);
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // txtAudioChannelValue
            // 
            resources.ApplyResources(this.txtAudioChannelValue, "txtAudioChannelValue");
            this.txtAudioChannelValue.Name = "txtAudioChannelValue";
            this.txtAudioChannelValue.TextChanged += new System.EventHandler(this.txtOutputExtensionValue_TextChanged);
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // txtAudioChannelPrefix
            // 
            resources.ApplyResources(this.txtAudioChannelPrefix, "txtAudioChannelPrefix");
            this.txtAudioChannelPrefix.Name = "txtAudioChannelPrefix";
            this.txtAudioChannelPrefix.ReadOnly = true;
            // 
            // xbAudioChannelPreset
            // 
            resources.ApplyResources(this.xbAudioChannelPreset, "xbAudioChannelPreset");
            this.xbAudioChannelPreset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.xbAudioChannelPreset.FormattingEnabled = true;
            this.xbAudioChannelPreset.Items.AddRange(new object[] {
            resources.GetString("xbAudioChannelPreset.Items"),
            resources.GetString("xbAudioChannelPreset.Items1"),
            resources.GetString("xbAudioChannelPreset.Items2"),
            resources.GetString("xbAudioChannelPreset.Items3"),
            resources.GetString("xbAudioChannelPreset.Items4")});
            this.xbAudioChannelPreset.Name = "xbAudioChannelPreset";
            this.xbAudioChannelPreset.SelectedIndexChanged += new System.EventHandler(this.xbAudioChannelPreset_SelectedIndexChanged);
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // txtAudioSampleValue
            // 
            resources.ApplyResources(this.txtAudioSampleValue, "txtAudioSampleValue");
            this.txtAudioSampleValue.Name = "txtAudioSampleValue";
            this.txtAudioSampleValue.TextChanged += new System.EventHandler(this.txtOutputExtensionValue_TextChanged);
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // txtAudioSamplePrefix
            // 
            resources.ApplyResources(this.txtAudioSamplePrefix, "txtAudioSamplePrefix");
            this.txtAudioSamplePrefix.Name = "txtAudioSamplePrefix";
            this.txtAudioSamplePrefix.ReadOnly = true;
            // 
            // cbAudioSamplePreset
            // 
            resources.ApplyResources(this.cbAudioSamplePreset, "cbAudioSamplePreset");
            this.cbAudioSamplePreset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAudioSamplePreset.FormattingEnabled = true;
            this.cbAudioSamplePreset.Items.AddRange(new object[] {
            resources.GetString("cbAudioSamplePreset.Items"),
            resources.GetString("cbAudioSamplePreset.Items1"),
            resources.GetString("cbAudioSamplePreset.Items2"),
            resources.GetString("cbAudioSamplePreset.Items3"),
            resources.GetString("cbAudioSamplePreset.Items4"),
            resources.GetString("cbAudioSamplePreset.Items5"),
            resources.GetString("cbAudioSamplePreset.Items6"),
            resources.GetString("cbAudioSamplePreset.Items7"),
            resources.GetString("cbAudioSamplePreset.Items8")});
            this.cbAudioSamplePreset.Name = "cbAudioSamplePreset";
            this.cbAudioSamplePreset.SelectedIndexChanged += new System.EventHandler(this.cbAudioSamplePreset_SelectedIndexChanged);
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // txtParametersValue
            // 
            resources.ApplyResources(this.txtParametersValue, "txtParametersValue");
            this.txtParametersValue.Name = "txtParametersValue";
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnHelp
            // 
            resources.ApplyResources(this.btnHelp, "btnHelp");
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.UseVisualStyleBackColor = true;
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label25.Name = "label25";
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPage1
            // 
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.groupBox3);
            this.tabPage1.Name = "tabPage1";
            // 
            // tabPage2
            // 
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage2.Controls.Add(this.checkBoxStartTimeOption);
            this.tabPage2.Controls.Add(this.cbTargetDVVideo);
            this.tabPage2.Controls.Add(this.label28);
            this.tabPage2.Controls.Add(this.groupBox4);
            this.tabPage2.Controls.Add(this.checkBoxImproveVideoQuality);
            this.tabPage2.Controls.Add(this.groupBox5);
            this.tabPage2.Name = "tabPage2";
            // 
            // checkBoxStartTimeOption
            // 
            resources.ApplyResources(this.checkBoxStartTimeOption, "checkBoxStartTimeOption");
            this.checkBoxStartTimeOption.Name = "checkBoxStartTimeOption";
            this.checkBoxStartTimeOption.UseVisualStyleBackColor = true;
            this.checkBoxStartTimeOption.CheckedChanged += new System.EventHandler(this.checkBoxStartTimeOption_CheckedChanged);
            // 
            // cbTargetDVVideo
            // 
            resources.ApplyResources(this.cbTargetDVVideo, "cbTargetDVVideo");
            this.cbTargetDVVideo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTargetDVVideo.FormattingEnabled = true;
            this.cbTargetDVVideo.Items.AddRange(new object[] {
            resources.GetString("cbTargetDVVideo.Items"),
            resources.GetString("cbTargetDVVideo.Items1"),
            resources.GetString("cbTargetDVVideo.Items2")});
            this.cbTargetDVVideo.Name = "cbTargetDVVideo";
            this.cbTargetDVVideo.SelectedIndexChanged += new System.EventHandler(this.cbTargetDVVideo_SelectedIndexChanged);
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.Name = "label28";
            // 
            // groupBox4
            // 
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Controls.Add(this.numericUpDownStartTime);
            this.groupBox4.Controls.Add(this.label26);
            this.groupBox4.Controls.Add(this.label27);
            this.groupBox4.Controls.Add(this.numericUpDownEndTime);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // numericUpDownStartTime
            // 
            resources.ApplyResources(this.numericUpDownStartTime, "numericUpDownStartTime");
            this.numericUpDownStartTime.Maximum = new decimal(new int[] {
            1316134912,
            2328,
            0,
            0});
            this.numericUpDownStartTime.Name = "numericUpDownStartTime";
            this.numericUpDownStartTime.ValueChanged += new System.EventHandler(this.numericUpDownStartTime_ValueChanged);
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            // 
            // numericUpDownEndTime
            // 
            resources.ApplyResources(this.numericUpDownEndTime, "numericUpDownEndTime");
            this.numericUpDownEndTime.Maximum = new decimal(new int[] {
            1316134912,
            2328,
            0,
            0});
            this.numericUpDownEndTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownEndTime.Name = "numericUpDownEndTime";
            this.numericUpDownEndTime.Value = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.numericUpDownEndTime.ValueChanged += new System.EventHandler(this.numericUpDownEndTime_ValueChanged);
            // 
            // groupBox5
            // 
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Controls.Add(this.label23);
            this.groupBox5.Controls.Add(this.label22);
            this.groupBox5.Controls.Add(this.txtVideoQualityQscalePrefix);
            this.groupBox5.Controls.Add(this.txtVideoQualityQscaleValue);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.txtOutputExtensionValue);
            this.groupBox1.Controls.Add(this.label29);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.txtInputPrefix);
            this.groupBox1.Controls.Add(this.txtParametersValue);
            this.groupBox1.Controls.Add(this.label24);
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Controls.Add(this.txtOutputPrefix);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
            // 
            // dlgffmpegCommandWizard
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgffmpegCommandWizard";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.dlgffmpegCommandWizard_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownStartTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownEndTime)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox txtOutputExtensionValue;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtOutputPrefix;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtInputPrefix;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox txtVideoSizePrefix;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbSizePreset;
        private System.Windows.Forms.TextBox txtVideoSizeValue;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtFrameRateValue;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtFrameRatePrefix;
        private System.Windows.Forms.ComboBox cbFrameRatePreset;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtAspectRatioValue;
        private System.Windows.Forms.TextBox txtAspectRatioPrefix;
        private System.Windows.Forms.ComboBox cbAspectRatioPreset;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cbAudioSamplePreset;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtAudioSamplePrefix;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtAudioChannelValue;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtAudioChannelPrefix;
        private System.Windows.Forms.ComboBox xbAudioChannelPreset;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtAudioSampleValue;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox txtAudioBitRateValue;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox txtAudioBitRatePrefix;
        private System.Windows.Forms.ComboBox cbAudioBitRatePreset;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox txtVideoQualityQscaleValue;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox txtVideoQualityQscalePrefix;
        private System.Windows.Forms.TextBox txtParametersValue;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.NumericUpDown numericUpDownStartTime;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.NumericUpDown numericUpDownEndTime;
        private System.Windows.Forms.CheckBox checkBoxStartTimeOption;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.CheckBox checkBoxImproveVideoQuality;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox cbTargetDVVideo;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TextBox txtVideoBitRateValue;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.ComboBox cbVideoBitRate;
        private System.Windows.Forms.Label label32;
    }
}
