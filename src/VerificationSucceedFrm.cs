using System.Windows.Forms;

namespace WebSecurityIssueFixer
{
    /// <summary>
    /// Shown when verification succeeds. OK goes on with another system, Cancel closes the tool.
    /// </summary>
    public partial class VerificationSucceedFrm : Form
    {
        private const string LABEL_SUCCEED = "{0} 驗證成功! 漏洞已經修補完成。\r\n原始檔案已備份於:\r\n{1}";

        public VerificationSucceedFrm(FixerInfo fixer)
        {
            InitializeComponent();
            messageLbl.Text = string.Format(LABEL_SUCCEED, fixer.Id, fixer.BackupPath);
        }
    }
}
