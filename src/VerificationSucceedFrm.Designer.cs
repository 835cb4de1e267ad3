namespace WebSecurityIssueFixer
{
    public partial class VerificationSucceedFrm : System.Windows.Forms.Form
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
            this.messageLbl = new System.Windows.Forms.Label();
            this.continueBtn = new System.Windows.Forms.Button();
            this.closeBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // messageLbl
            // 
            this.messageLbl.Location = new System.Drawing.Point(15, 15);
            this.messageLbl.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.messageLbl.Name = "messageLbl";
            this.messageLbl.Size = new System.Drawing.Size(530, 100);
            this.messageLbl.TabIndex = 0;
            // 
            // continueBtn
            // 
            this.continueBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.continueBtn.Location = new System.Drawing.Point(215, 125);
            this.continueBtn.Margin = new System.Windows.Forms.Padding(5);
            this.continueBtn.Name = "continueBtn";
            this.continueBtn.Size = new System.Drawing.Size(180, 33);
            this.continueBtn.TabIndex = 1;
            this.continueBtn.Text = "繼續修補其他系統";
            this.continueBtn.UseVisualStyleBackColor = true;
            // 
            // closeBtn
            // 
            this.closeBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeBtn.Location = new System.Drawing.Point(405, 125);
            this.closeBtn.Margin = new System.Windows.Forms.Padding(5);
            this.closeBtn.Name = "closeBtn";
            this.closeBtn.Size = new System.Drawing.Size(140, 33);
            this.closeBtn.TabIndex = 2;
            this.closeBtn.Text = "關閉程式";
            this.closeBtn.UseVisualStyleBackColor = true;
            // 
            // VerificationSucceedFrm
            // 
            this.AcceptButton = this.continueBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.closeBtn;
            this.ClientSize = new System.Drawing.Size(560, 172);
            this.Controls.Add(this.messageLbl);
            this.Controls.Add(this.continueBtn);
            this.Controls.Add(this.closeBtn);
            this.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VerificationSucceedFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "驗證成功";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label messageLbl;
        private System.Windows.Forms.Button continueBtn;
        private System.Windows.Forms.Button closeBtn;
    }
}
