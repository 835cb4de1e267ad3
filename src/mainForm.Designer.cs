namespace WebSecurityIssueFixer
{
    public partial class mainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.fixBtn = new System.Windows.Forms.Button();
            this.verifyBtn = new System.Windows.Forms.Button();
            this.fldBrowserDlg = new System.Windows.Forms.FolderBrowserDialog();
            this.label1 = new System.Windows.Forms.Label();
            this.openFolderBrowser = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.radioButton5 = new System.Windows.Forms.RadioButton();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.portTxt = new System.Windows.Forms.TextBox();
            this.logTxt = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.serverDirCbx = new System.Windows.Forms.ComboBox();
            this.installedPathTxt = new System.Windows.Forms.TextBox();
            this.filterChk = new System.Windows.Forms.CheckBox();
            this.step2GroupBox = new System.Windows.Forms.GroupBox();
            this.shutdownHelperLbl = new System.Windows.Forms.Label();
            this.step1Chk = new System.Windows.Forms.CheckBox();
            this.step1GroupBox = new System.Windows.Forms.GroupBox();
            this.radioButton7 = new System.Windows.Forms.RadioButton();
            this.radioButton6 = new System.Windows.Forms.RadioButton();
            this.step3GroupBox = new System.Windows.Forms.GroupBox();
            this.step4GroupBox = new System.Windows.Forms.GroupBox();
            this.startupHelperLbl = new System.Windows.Forms.Label();
            this.step4Chk = new System.Windows.Forms.CheckBox();
            this.step5GroupBox = new System.Windows.Forms.GroupBox();
            this.stepMark = new System.Windows.Forms.Label();
            this.step2GroupBox.SuspendLayout();
            this.step1GroupBox.SuspendLayout();
            this.step3GroupBox.SuspendLayout();
            this.step4GroupBox.SuspendLayout();
            this.step5GroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // fixBtn
            // 
            this.fixBtn.Location = new System.Drawing.Point(15, 30);
            this.fixBtn.Margin = new System.Windows.Forms.Padding(5);
            this.fixBtn.Name = "fixBtn";
            this.fixBtn.Size = new System.Drawing.Size(100, 33);
            this.fixBtn.TabIndex = 0;
            this.fixBtn.Text = "執行!";
            this.fixBtn.UseVisualStyleBackColor = true;
            this.fixBtn.Click += new System.EventHandler(this.fixBtn_Click);
            // 
            // verifyBtn
            // 
            this.verifyBtn.Location = new System.Drawing.Point(172, 33);
            this.verifyBtn.Margin = new System.Windows.Forms.Padding(5);
            this.verifyBtn.Name = "verifyBtn";
            this.verifyBtn.Size = new System.Drawing.Size(100, 33);
            this.verifyBtn.TabIndex = 1;
            this.verifyBtn.Text = "驗證!";
            this.verifyBtn.UseVisualStyleBackColor = true;
            this.verifyBtn.Click += new System.EventHandler(this.verifyBtn_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 63);
            this.label1.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 20);
            this.label1.TabIndex = 3;
            this.label1.Text = "安裝路徑:";
            // 
            // openFolderBrowser
            // 
            this.openFolderBrowser.Font = new System.Drawing.Font("微軟正黑體", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.openFolderBrowser.Location = new System.Drawing.Point(688, 93);
            this.openFolderBrowser.Margin = new System.Windows.Forms.Padding(5);
            this.openFolderBrowser.Name = "openFolderBrowser";
            this.openFolderBrowser.Size = new System.Drawing.Size(31, 29);
            this.openFolderBrowser.TabIndex = 8;
            this.openFolderBrowser.Text = "...";
            this.openFolderBrowser.UseVisualStyleBackColor = true;
            this.openFolderBrowser.Click += new System.EventHandler(this.openFolderBrowser_Click);
            // 
            // label5
            // 
            this.label5.ForeColor = System.Drawing.Color.Red;
            this.label5.Location = new System.Drawing.Point(259, -3);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(496, 38);
            this.label5.TabIndex = 7;
            this.label5.Text = "請注意：此工具必須放置於欲修補系統所在的磁碟中！";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // radioButton5
            // 
            this.radioButton5.AutoSize = true;
            this.radioButton5.Location = new System.Drawing.Point(488, 30);
            this.radioButton5.Margin = new System.Windows.Forms.Padding(5);
            this.radioButton5.Name = "radioButton5";
            this.radioButton5.Size = new System.Drawing.Size(104, 24);
            this.radioButton5.TabIndex = 6;
            this.radioButton5.Text = "eKB正式區";
            this.radioButton5.UseVisualStyleBackColor = true;
            this.radioButton5.CheckedChanged += new System.EventHandler(this.radioButton5_CheckedChanged);
            // 
            // radioButton4
            // 
            this.radioButton4.AutoSize = true;
            this.radioButton4.Location = new System.Drawing.Point(311, 30);
            this.radioButton4.Margin = new System.Windows.Forms.Padding(5);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new System.Drawing.Size(106, 24);
            this.radioButton4.TabIndex = 4;
            this.radioButton4.Text = "WIP正式區";
            this.radioButton4.UseVisualStyleBackColor = true;
            this.radioButton4.CheckedChanged += new System.EventHandler(this.radioButton4_CheckedChanged);
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Location = new System.Drawing.Point(223, 30);
            this.radioButton3.Margin = new System.Windows.Forms.Padding(5);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(53, 24);
            this.radioButton3.TabIndex = 3;
            this.radioButton3.Text = "SFT";
            this.radioButton3.UseVisualStyleBackColor = true;
            this.radioButton3.CheckedChanged += new System.EventHandler(this.radioButton3_CheckedChanged);
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(118, 30);
            this.radioButton2.Margin = new System.Windows.Forms.Padding(5);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(72, 24);
            this.radioButton2.TabIndex = 2;
            this.radioButton2.Text = "Portal";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new System.Drawing.Point(15, 30);
            this.radioButton1.Margin = new System.Windows.Forms.Padding(5);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(66, 24);
            this.radioButton1.TabIndex = 1;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "EFGP";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 36);
            this.label2.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 20);
            this.label2.TabIndex = 6;
            this.label2.Text = "port:";
            // 
            // portTxt
            // 
            this.portTxt.BackColor = System.Drawing.SystemColors.Window;
            this.portTxt.Location = new System.Drawing.Point(75, 33);
            this.portTxt.Margin = new System.Windows.Forms.Padding(5);
            this.portTxt.Name = "portTxt";
            this.portTxt.Size = new System.Drawing.Size(87, 29);
            this.portTxt.TabIndex = 7;
            // 
            // logTxt
            // 
            this.logTxt.BackColor = System.Drawing.Color.Black;
            this.logTxt.Font = new System.Drawing.Font("微軟正黑體", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.logTxt.ForeColor = System.Drawing.Color.Lime;
            this.logTxt.Location = new System.Drawing.Point(355, 308);
            this.logTxt.Margin = new System.Windows.Forms.Padding(5);
            this.logTxt.Multiline = true;
            this.logTxt.Name = "logTxt";
            this.logTxt.ReadOnly = true;
            this.logTxt.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.logTxt.Size = new System.Drawing.Size(400, 220);
            this.logTxt.TabIndex = 8;
            this.logTxt.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(11, 127);
            this.label4.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(156, 20);
            this.label4.TabIndex = 10;
            this.label4.Text = "JBoss Server 資料夾:";
            // 
            // serverDirCbx
            // 
            this.serverDirCbx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.serverDirCbx.FormattingEnabled = true;
            this.serverDirCbx.Location = new System.Drawing.Point(15, 159);
            this.serverDirCbx.Name = "serverDirCbx";
            this.serverDirCbx.Size = new System.Drawing.Size(704, 28);
            this.serverDirCbx.TabIndex = 10;
            // 
            // installedPathTxt
            // 
            this.installedPathTxt.BackColor = System.Drawing.SystemColors.Window;
            this.installedPathTxt.Location = new System.Drawing.Point(15, 93);
            this.installedPathTxt.Margin = new System.Windows.Forms.Padding(5);
            this.installedPathTxt.Name = "installedPathTxt";
            this.installedPathTxt.ReadOnly = true;
            this.installedPathTxt.Size = new System.Drawing.Size(670, 29);
            this.installedPathTxt.TabIndex = 2;
            // 
            // filterChk
            // 
            this.filterChk.AutoSize = true;
            this.filterChk.Location = new System.Drawing.Point(209, 126);
            this.filterChk.Name = "filterChk";
            this.filterChk.Size = new System.Drawing.Size(200, 24);
            this.filterChk.TabIndex = 9;
            this.filterChk.Text = "只顯示 JBoss開頭資料夾";
            this.filterChk.UseVisualStyleBackColor = true;
            this.filterChk.Visible = false;
            this.filterChk.CheckedChanged += new System.EventHandler(this.filterChk_CheckedChanged);
            // 
            // step2GroupBox
            // 
            this.step2GroupBox.Controls.Add(this.shutdownHelperLbl);
            this.step2GroupBox.Controls.Add(this.step1Chk);
            this.step2GroupBox.Enabled = false;
            this.step2GroupBox.Location = new System.Drawing.Point(20, 230);
            this.step2GroupBox.Name = "step2GroupBox";
            this.step2GroupBox.Size = new System.Drawing.Size(735, 70);
            this.step2GroupBox.TabIndex = 13;
            this.step2GroupBox.TabStop = false;
            this.step2GroupBox.Tag = "0";
            this.step2GroupBox.Text = "步驟二  : 確認路徑及資料夾正確";
            // 
            // shutdownHelperLbl
            // 
            this.shutdownHelperLbl.AutoSize = true;
            this.shutdownHelperLbl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.shutdownHelperLbl.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.shutdownHelperLbl.ForeColor = System.Drawing.Color.Blue;
            this.shutdownHelperLbl.Location = new System.Drawing.Point(264, 0);
            this.shutdownHelperLbl.Name = "shutdownHelperLbl";
            this.shutdownHelperLbl.Size = new System.Drawing.Size(65, 20);
            this.shutdownHelperLbl.TabIndex = 1;
            this.shutdownHelperLbl.Text = "如何做?";
            this.shutdownHelperLbl.Visible = false;
            this.shutdownHelperLbl.Click += new System.EventHandler(this.shutdownHelperLbl_Click);
            // 
            // step1Chk
            // 
            this.step1Chk.AutoSize = true;
            this.step1Chk.Location = new System.Drawing.Point(15, 33);
            this.step1Chk.Name = "step1Chk";
            this.step1Chk.Size = new System.Drawing.Size(220, 24);
            this.step1Chk.TabIndex = 0;
            this.step1Chk.Text = "我確認待修補系統已經關閉";
            this.step1Chk.UseVisualStyleBackColor = true;
            this.step1Chk.CheckedChanged += new System.EventHandler(this.step1Chk_CheckedChanged);
            // 
            // step1GroupBox
            // 
            this.step1GroupBox.Controls.Add(this.radioButton7);
            this.step1GroupBox.Controls.Add(this.radioButton6);
            this.step1GroupBox.Controls.Add(this.serverDirCbx);
            this.step1GroupBox.Controls.Add(this.radioButton1);
            this.step1GroupBox.Controls.Add(this.label4);
            this.step1GroupBox.Controls.Add(this.radioButton2);
            this.step1GroupBox.Controls.Add(this.radioButton5);
            this.step1GroupBox.Controls.Add(this.radioButton3);
            this.step1GroupBox.Controls.Add(this.radioButton4);
            this.step1GroupBox.Controls.Add(this.label1);
            this.step1GroupBox.Controls.Add(this.openFolderBrowser);
            this.step1GroupBox.Controls.Add(this.installedPathTxt);
            this.step1GroupBox.Controls.Add(this.filterChk);
            this.step1GroupBox.Enabled = false;
            this.step1GroupBox.Location = new System.Drawing.Point(20, 27);
            this.step1GroupBox.Name = "step1GroupBox";
            this.step1GroupBox.Size = new System.Drawing.Size(735, 198);
            this.step1GroupBox.TabIndex = 14;
            this.step1GroupBox.TabStop = false;
            this.step1GroupBox.Text = "步驟一  : 選定修補系統";
            // 
            // radioButton7
            // 
            this.radioButton7.AutoSize = true;
            this.radioButton7.Location = new System.Drawing.Point(488, 59);
            this.radioButton7.Margin = new System.Windows.Forms.Padding(5);
            this.radioButton7.Name = "radioButton7";
            this.radioButton7.Size = new System.Drawing.Size(104, 24);
            this.radioButton7.TabIndex = 12;
            this.radioButton7.Text = "eKB測試區";
            this.radioButton7.UseVisualStyleBackColor = true;
            this.radioButton7.CheckedChanged += new System.EventHandler(this.radioButton7_CheckedChanged);
            // 
            // radioButton6
            // 
            this.radioButton6.AutoSize = true;
            this.radioButton6.Location = new System.Drawing.Point(311, 59);
            this.radioButton6.Margin = new System.Windows.Forms.Padding(5);
            this.radioButton6.Name = "radioButton6";
            this.radioButton6.Size = new System.Drawing.Size(106, 24);
            this.radioButton6.TabIndex = 11;
            this.radioButton6.Text = "WIP測試區";
            this.radioButton6.UseVisualStyleBackColor = true;
            this.radioButton6.CheckedChanged += new System.EventHandler(this.radioButton6_CheckedChanged);
            // 
            // step3GroupBox
            // 
            this.step3GroupBox.Controls.Add(this.fixBtn);
            this.step3GroupBox.Enabled = false;
            this.step3GroupBox.Location = new System.Drawing.Point(20, 304);
            this.step3GroupBox.Name = "step3GroupBox";
            this.step3GroupBox.Size = new System.Drawing.Size(325, 70);
            this.step3GroupBox.TabIndex = 15;
            this.step3GroupBox.TabStop = false;
            this.step3GroupBox.Text = "步驟三  : 執行修補";
            // 
            // step4GroupBox
            // 
            this.step4GroupBox.Controls.Add(this.startupHelperLbl);
            this.step4GroupBox.Controls.Add(this.step4Chk);
            this.step4GroupBox.Enabled = false;
            this.step4GroupBox.Location = new System.Drawing.Point(20, 381);
            this.step4GroupBox.Name = "step4GroupBox";
            this.step4GroupBox.Size = new System.Drawing.Size(325, 70);
            this.step4GroupBox.TabIndex = 16;
            this.step4GroupBox.TabStop = false;
            this.step4GroupBox.Text = "步驟四  : 確認服務已經啟動";
            // 
            // startupHelperLbl
            // 
            this.startupHelperLbl.AutoSize = true;
            this.startupHelperLbl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.startupHelperLbl.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.startupHelperLbl.ForeColor = System.Drawing.Color.Blue;
            this.startupHelperLbl.Location = new System.Drawing.Point(218, 0);
            this.startupHelperLbl.Name = "startupHelperLbl";
            this.startupHelperLbl.Size = new System.Drawing.Size(65, 20);
            this.startupHelperLbl.TabIndex = 2;
            this.startupHelperLbl.Text = "如何做?";
            this.startupHelperLbl.Visible = false;
            this.startupHelperLbl.Click += new System.EventHandler(this.startupHelperLbl_Click);
            // 
            // step4Chk
            // 
            this.step4Chk.AutoSize = true;
            this.step4Chk.Location = new System.Drawing.Point(15, 33);
            this.step4Chk.Name = "step4Chk";
            this.step4Chk.Size = new System.Drawing.Size(251, 24);
            this.step4Chk.TabIndex = 1;
            this.step4Chk.Text = "我確認WIP測試區服務已經啟動";
            this.step4Chk.UseVisualStyleBackColor = true;
            this.step4Chk.CheckedChanged += new System.EventHandler(this.step4Chk_CheckedChanged);
            // 
            // step5GroupBox
            // 
            this.step5GroupBox.Controls.Add(this.verifyBtn);
            this.step5GroupBox.Controls.Add(this.label2);
            this.step5GroupBox.Controls.Add(this.portTxt);
            this.step5GroupBox.Enabled = false;
            this.step5GroupBox.Location = new System.Drawing.Point(20, 458);
            this.step5GroupBox.Name = "step5GroupBox";
            this.step5GroupBox.Size = new System.Drawing.Size(325, 70);
            this.step5GroupBox.TabIndex = 17;
            this.step5GroupBox.TabStop = false;
            this.step5GroupBox.Text = "步驟五  : 執行驗證 ";
            // 
            // stepMark
            // 
            this.stepMark.AutoSize = true;
            this.stepMark.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.stepMark.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.stepMark.Location = new System.Drawing.Point(0, 27);
            this.stepMark.Name = "stepMark";
            this.stepMark.Size = new System.Drawing.Size(23, 21);
            this.stepMark.TabIndex = 18;
            this.stepMark.Text = "★";
            // 
            // mainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(782, 562);
            this.Controls.Add(this.step1GroupBox);
            this.Controls.Add(this.step5GroupBox);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.step4GroupBox);
            this.Controls.Add(this.step3GroupBox);
            this.Controls.Add(this.step2GroupBox);
            this.Controls.Add(this.logTxt);
            this.Controls.Add(this.stepMark);
            this.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "mainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "範例軟體 Java 中介層漏洞修補工具 v1.1.0.2";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.step2GroupBox.ResumeLayout(false);
            this.step2GroupBox.PerformLayout();
            this.step1GroupBox.ResumeLayout(false);
            this.step1GroupBox.PerformLayout();
            this.step3GroupBox.ResumeLayout(false);
            this.step4GroupBox.ResumeLayout(false);
            this.step4GroupBox.PerformLayout();
            this.step5GroupBox.ResumeLayout(false);
            this.step5GroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button fixBtn;
        private System.Windows.Forms.Button verifyBtn;
        private System.Windows.Forms.FolderBrowserDialog fldBrowserDlg;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button openFolderBrowser;
        private System.Windows.Forms.RadioButton radioButton5;
        private System.Windows.Forms.RadioButton radioButton4;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox portTxt;
        private System.Windows.Forms.TextBox logTxt;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox serverDirCbx;
        private System.Windows.Forms.TextBox installedPathTxt;
        private System.Windows.Forms.CheckBox filterChk;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox step2GroupBox;
        private System.Windows.Forms.CheckBox step1Chk;
        private System.Windows.Forms.GroupBox step1GroupBox;
        private System.Windows.Forms.GroupBox step3GroupBox;
        private System.Windows.Forms.GroupBox step4GroupBox;
        private System.Windows.Forms.CheckBox step4Chk;
        private System.Windows.Forms.GroupBox step5GroupBox;
        private System.Windows.Forms.Label stepMark;
        private System.Windows.Forms.Label shutdownHelperLbl;
        private System.Windows.Forms.Label startupHelperLbl;
        private System.Windows.Forms.RadioButton radioButton6;
        private System.Windows.Forms.RadioButton radioButton7;
    }
}
