namespace InPowerSupportFilesMigration
{
    partial class MakeZip
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MakeZip));
            this.BTN_ZIP = new System.Windows.Forms.Button();
            this.textBox_Browse = new System.Windows.Forms.TextBox();
            this.progressBarZip = new System.Windows.Forms.ProgressBar();
            this.btn_UNZIP = new System.Windows.Forms.Button();
            this.textBox_Status = new System.Windows.Forms.TextBox();
            this.Radio_ZIP = new System.Windows.Forms.RadioButton();
            this.Radio_UNZIP = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btn_BROWSE_DEST_PATH = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipExtractRadio = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipBrowseBtn = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipBtnZIPSupportFile = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipBtnExtractSupportFiles = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipTxtBrowse = new System.Windows.Forms.ToolTip(this.components);
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // BTN_ZIP
            // 
            this.BTN_ZIP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTN_ZIP.Location = new System.Drawing.Point(19, 20);
            this.BTN_ZIP.Name = "BTN_ZIP";
            this.BTN_ZIP.Size = new System.Drawing.Size(171, 44);
            this.BTN_ZIP.TabIndex = 0;
            this.BTN_ZIP.Text = "ZIP Support Files";
            this.toolTipBtnZIPSupportFile.SetToolTip(this.BTN_ZIP, "This will take backup of Capture, Monitor and StripChart files.\r\nFor Manufacturing Tool , it will also save Serial , Gateway files and MFGSetup related settings. \r\n");
            this.BTN_ZIP.UseVisualStyleBackColor = true;
            this.BTN_ZIP.Click += new System.EventHandler(this.BTN_ZIP_Click);
            // 
            // textBox_Browse
            // 
            this.textBox_Browse.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_Browse.Location = new System.Drawing.Point(19, 26);
            this.textBox_Browse.Name = "textBox_Browse";
            this.textBox_Browse.ReadOnly = true;
            this.textBox_Browse.Size = new System.Drawing.Size(369, 21);
            this.textBox_Browse.TabIndex = 1;
            this.toolTipBrowseBtn.SetToolTip(this.textBox_Browse, "This utility takes backup of Capture , Monitor and StripChart files only. \r\nFor Manufacturing Tool , it will also save Serial , Gateway files and MFGSetup related settings. ");
            // 
            // progressBarZip
            // 
            this.progressBarZip.ForeColor = System.Drawing.Color.Transparent;
            this.progressBarZip.Location = new System.Drawing.Point(19, 78);
            this.progressBarZip.Name = "progressBarZip";
            this.progressBarZip.Size = new System.Drawing.Size(541, 23);
            this.progressBarZip.TabIndex = 15;
            // 
            // btn_UNZIP
            // 
            this.btn_UNZIP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_UNZIP.Location = new System.Drawing.Point(204, 20);
            this.btn_UNZIP.Name = "btn_UNZIP";
            this.btn_UNZIP.Size = new System.Drawing.Size(171, 44);
            this.btn_UNZIP.TabIndex = 16;
            this.btn_UNZIP.Text = "Extract Support Files";
            this.toolTipBtnExtractSupportFiles.SetToolTip(this.btn_UNZIP, "For extracting ZIP File on new or same machine");
            this.btn_UNZIP.UseVisualStyleBackColor = true;
            this.btn_UNZIP.Click += new System.EventHandler(this.BTN_EXTRACT_Click);
            // 
            // textBox_Status
            // 
            this.textBox_Status.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_Status.Location = new System.Drawing.Point(16, 139);
            this.textBox_Status.MaxLength = 102767;
            this.textBox_Status.Multiline = true;
            this.textBox_Status.Name = "textBox_Status";
            this.textBox_Status.ReadOnly = true;
            this.textBox_Status.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_Status.Size = new System.Drawing.Size(543, 246);
            this.textBox_Status.TabIndex = 1;
            this.textBox_Status.TabStop = false;
            // 
            // Radio_ZIP
            // 
            this.Radio_ZIP.AutoSize = true;
            this.Radio_ZIP.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Radio_ZIP.Location = new System.Drawing.Point(88, 27);
            this.Radio_ZIP.Name = "Radio_ZIP";
            this.Radio_ZIP.Size = new System.Drawing.Size(131, 24);
            this.Radio_ZIP.TabIndex = 17;
            this.Radio_ZIP.TabStop = true;
            this.Radio_ZIP.Text = "Take Backup";
            this.toolTip1.SetToolTip(this.Radio_ZIP, "This mode is to create ZIP file. ");
            this.Radio_ZIP.UseVisualStyleBackColor = true;
            this.Radio_ZIP.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // Radio_UNZIP
            // 
            this.Radio_UNZIP.AutoSize = true;
            this.Radio_UNZIP.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Radio_UNZIP.Location = new System.Drawing.Point(349, 27);
            this.Radio_UNZIP.Name = "Radio_UNZIP";
            this.Radio_UNZIP.Size = new System.Drawing.Size(127, 24);
            this.Radio_UNZIP.TabIndex = 18;
            this.Radio_UNZIP.TabStop = true;
            this.Radio_UNZIP.Text = "Extract Files";
            this.toolTipExtractRadio.SetToolTip(this.Radio_UNZIP, "This mode is to UnZIP support files.");
            this.Radio_UNZIP.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.Radio_UNZIP);
            this.groupBox1.Controls.Add(this.Radio_ZIP);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(41, 32);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(576, 73);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Operation Mode";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.btn_BROWSE_DEST_PATH);
            this.groupBox2.Controls.Add(this.textBox_Browse);
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(41, 128);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(576, 76);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Browse Path";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(19, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(426, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Note: Application will automatically create 'EToolsBackup' folder on above selected path.";
            // 
            // btn_BROWSE_DEST_PATH
            // 
            this.btn_BROWSE_DEST_PATH.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_BROWSE_DEST_PATH.Location = new System.Drawing.Point(390, 21);
            this.btn_BROWSE_DEST_PATH.Name = "btn_BROWSE_DEST_PATH";
            this.btn_BROWSE_DEST_PATH.Size = new System.Drawing.Size(171, 31);
            this.btn_BROWSE_DEST_PATH.TabIndex = 2;
            this.btn_BROWSE_DEST_PATH.Text = "Destination Folder";
            this.toolTipBrowseBtn.SetToolTip(this.btn_BROWSE_DEST_PATH, "Browse path for the ZIP file.");
            this.btn_BROWSE_DEST_PATH.UseVisualStyleBackColor = true;
            this.btn_BROWSE_DEST_PATH.Click += new System.EventHandler(this.btn_BROWSE_DEST_PATH_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.button1);
            this.groupBox3.Controls.Add(this.progressBarZip);
            this.groupBox3.Controls.Add(this.BTN_ZIP);
            this.groupBox3.Controls.Add(this.btn_UNZIP);
            this.groupBox3.Controls.Add(this.textBox_Status);
            this.groupBox3.Location = new System.Drawing.Point(41, 209);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(576, 403);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(14, 108);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(459, 13);
            this.label1.TabIndex = 18;
            this.label1.Text = "Note: Once ZIP file is created please transfer it to the new machine where you want to extract it.";
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.Location = new System.Drawing.Point(390, 20);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(171, 44);
            this.button1.TabIndex = 17;
            this.button1.Text = "Clear Logs";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(648, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.viewHelpToolStripMenuItem});
            this.helpToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(45, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // viewHelpToolStripMenuItem
            // 
            this.viewHelpToolStripMenuItem.Name = "viewHelpToolStripMenuItem";
            this.viewHelpToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.H)));
            this.viewHelpToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.viewHelpToolStripMenuItem.Text = "View &Help";
            this.viewHelpToolStripMenuItem.Click += new System.EventHandler(this.viewHelpToolStripMenuItem_Click);
            // 
            // MakeZip
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(648, 626);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.menuStrip1);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "MakeZip";
            this.Text = "ETools Support Files Migration Utility  1.0";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button BTN_ZIP;
        private System.Windows.Forms.TextBox textBox_Browse;
        private System.Windows.Forms.ProgressBar progressBarZip;
        private System.Windows.Forms.Button btn_UNZIP;
        private System.Windows.Forms.TextBox textBox_Status;
        private System.Windows.Forms.RadioButton Radio_ZIP;
        private System.Windows.Forms.RadioButton Radio_UNZIP;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btn_BROWSE_DEST_PATH;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolTip toolTipExtractRadio;
        private System.Windows.Forms.ToolTip toolTipBtnZIPSupportFile;
        private System.Windows.Forms.ToolTip toolTipBrowseBtn;
        private System.Windows.Forms.ToolTip toolTipBtnExtractSupportFiles;
        private System.Windows.Forms.ToolTip toolTipTxtBrowse;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewHelpToolStripMenuItem;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
    }
}
