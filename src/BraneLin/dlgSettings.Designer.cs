namespace BraneLin
{
    partial class dlgSettings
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(dlgSettings));
            this.groupBoxThreads = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDownThreadMaxDownload = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.numericUpDownThreadMaxConvertion = new System.Windows.Forms.NumericUpDown();
            this.groupBoxProxy = new System.Windows.Forms.GroupBox();
            this.checkBoxUseProxyServer = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtProxyServerName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtProxyUserName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtProxyPassword = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBoxThreads.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownThreadMaxDownload)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownThreadMaxConvertion)).BeginInit();
            this.groupBoxProxy.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxThreads
            // 
            this.groupBoxThreads.Controls.Add(this.label1);
            this.groupBoxThreads.Controls.Add(this.numericUpDownThreadMaxDownload);
            this.groupBoxThreads.Controls.Add(this.label2);
            this.groupBoxThreads.Controls.Add(this.numericUpDownThreadMaxConvertion);
            resources.ApplyResources(this.groupBoxThreads, "groupBoxThreads");
            this.groupBoxThreads.Name = "groupBoxThreads";
            this.groupBoxThreads.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // numericUpDownThreadMaxDownload
            // 
            resources.ApplyResources(this.numericUpDownThreadMaxDownload, "numericUpDownThreadMaxDownload");
            this.numericUpDownThreadMaxDownload.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownThreadMaxDownload.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.numericUpDownThreadMaxDownload.Name = "numericUpDownThreadMaxDownload";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // numericUpDownThreadMaxConvertion
            // 
            resources.ApplyResources(this.numericUpDownThreadMaxConvertion, "numericUpDownThreadMaxConvertion");
            this.numericUpDownThreadMaxConvertion.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownThreadMaxConvertion.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.numericUpDownThreadMaxConvertion.Name = "numericUpDownThreadMaxConvertion";
            // 
            // groupBoxProxy
            // 
            this.groupBoxProxy.Controls.Add(this.checkBoxUseProxyServer);
            this.groupBoxProxy.Controls.Add(this.label3);
            this.groupBoxProxy.Controls.Add(this.txtProxyServerName);
            this.groupBoxProxy.Controls.Add(this.label4);
            this.groupBoxProxy.Controls.Add(this.txtProxyUserName);
            this.groupBoxProxy.Controls.Add(this.label5);
            this.groupBoxProxy.Controls.Add(this.txtProxyPassword);
            resources.ApplyResources(this.groupBoxProxy, "groupBoxProxy");
            this.groupBoxProxy.Name = "groupBoxProxy";
            this.groupBoxProxy.TabStop = false;
            // 
            // checkBoxUseProxyServer
            // 
            resources.ApplyResources(this.checkBoxUseProxyServer, "checkBoxUseProxyServer");
            this.checkBoxUseProxyServer.Name = "checkBoxUseProxyServer";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // txtProxyServerName
            // 
            resources.ApplyResources(this.txtProxyServerName, "txtProxyServerName");
            this.txtProxyServerName.Name = "txtProxyServerName";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // txtProxyUserName
            // 
            resources.ApplyResources(this.txtProxyUserName, "txtProxyUserName");
            this.txtProxyUserName.Name = "txtProxyUserName";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // txtProxyPassword
            // 
            resources.ApplyResources(this.txtProxyPassword, "txtProxyPassword");
            this.txtProxyPassword.Name = "txtProxyPassword";
            this.txtProxyPassword.UseSystemPasswordChar = true;
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            // 
            // dlgSettings
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.groupBoxThreads);
            this.Controls.Add(this.groupBoxProxy);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.groupBoxThreads.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownThreadMaxDownload)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownThreadMaxConvertion)).EndInit();
            this.groupBoxProxy.ResumeLayout(false);
            this.groupBoxProxy.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxThreads;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numericUpDownThreadMaxDownload;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numericUpDownThreadMaxConvertion;
        private System.Windows.Forms.GroupBox groupBoxProxy;
        private System.Windows.Forms.CheckBox checkBoxUseProxyServer;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtProxyServerName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtProxyUserName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtProxyPassword;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
