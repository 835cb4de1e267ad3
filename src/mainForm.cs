/*
 * Runs a five-step wizard for patching one installed product: pick a product and folder, confirm
 * it is shut down, run FixerService.fix, confirm it is started again, then run FixerService.verify
 * on a port. At load, each product's install path is read from the registry into a FixerInfo, and
 * one product is preselected. fixerList and indexList are parallel lists: the radio button at
 * index i in indexList selects the FixerInfo at index i in fixerList. The chosen entry is held in
 * currentFixer, which the fix, verify, folder and help handlers all read. stepControls holds the
 * step group boxes in order, and goStep keeps only one of them enabled, with the star label beside
 * it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace WebSecurityIssueFixer
{
    public partial class mainForm : Form
    {
        private const string ID_EFGP = "EFGP";
        private const string ID_PORTAL = "Portal";
        private const string ID_SFT = "SFT";
        private const string ID_WIP = "WIP";
        private const string ID_EKB = "eKB";
        /// <summary>
        /// {0} is the product Id and {1} is the testing-area suffix; updateStepCheckboxLabel fills
        /// both.
        /// </summary>
        private const string LABEL_STEP1_CHK = "我確認{0}{1}路徑及資料夾正確";
        private const string LABEL_STEP1_LABEL = "請手動停止{0}{1}系統服務";
        private const string LABEL_STEP4_CHK = "我確認{0}{1}服務已經啟動";
        private const string LABEL_STEP4_LABEL = "請手動開啟{0}{1}系統服務";
        private const string URL_HELPER = "關閉與啟動各產品服務說明.htm";
        /// <summary>
        /// Fragment names inside the help page; the _1 pair is given to EFGP and Portal, and the _2
        /// pair to SFT, WIP and eKB.
        /// </summary>
        private const string ANCHOR_STARTUP_HELPER_1 = "startupHelper1";
        private const string ANCHOR_SHUTDOWN_HELPER_1 = "shutdownHelper1";
        private const string ANCHOR_STARTUP_HELPER_2 = "startupHelper2";
        private const string ANCHOR_SHUTDOWN_HELPER_2 = "shutdownHelper2";

        /// <summary>
        /// The step group boxes in screen order, so index 0 is step one and index 4 is step five.
        /// </summary>
        private List<GroupBox> stepControls;
        /// <summary>
        /// Null until productChanged first runs during load; every button handler dereferences it.
        /// </summary>
        private FixerInfo currentFixer = null;
        private List<FixerInfo> fixerList = new List<FixerInfo>();
        /// <summary>
        /// Holds the radio buttons as objects so that productChanged can map an event sender to its
        /// index with IndexOf.
        /// </summary>
        private List<object> indexList = new List<object>();

        public mainForm()
        {
            InitializeComponent();
        }

        private void scrollToLogTxtBottom()
        {
            // Puts the caret after the last character so that ScrollToCaret brings the newest log
            // lines into view.
            logTxt.SelectionStart = logTxt.TextLength;
            logTxt.ScrollToCaret();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            initFixerList();
            // This must run before goStep, which loops over stepControls.
            initStepControls();

            scrollToLogTxtBottom();
            goStep(0);
            // goStep(0) opens step one and places the star there; step two is then opened too, but
            // setStepEnabled leaves the star on step one.
            setStepEnabled(1, true);
        }

        private void fixBtn_Click(object sender, EventArgs e)
        {
            StringBuilder buf = new StringBuilder();

            // The folder chosen in the combo box is copied into the fixer before refreshInfo, so
            // the fix uses the current selection.
            currentFixer.WebServerDirName = serverDirCbx.Text;
            currentFixer.refreshInfo();
            if (string.IsNullOrEmpty(currentFixer.InstalledPath))
            {
                // Clearing the confirmation and going back to step one makes the user repeat the
                // shutdown check after choosing a path.
                step1Chk.Checked = false;

                goStep(0);
                setStepEnabled(1, true);

                MessageBox.Show("請先選擇安裝路徑後，再執行修補!");
                openFolderBrowser_Click(openFolderBrowser, EventArgs.Empty);
            }
            else
            {
                logTxt.Text = "準備開始修正，請稍候...";
                // Refresh paints the message right away, because the Sleep that follows blocks the
                // UI thread for one second.
                logTxt.Refresh();
                System.Threading.Thread.Sleep(1000);

                bool isSucceed = false;
                try
                {
                    isSucceed = FixerService.fix(currentFixer, buf);
                }
                catch (FixerException fex)
                {
                    // A FixerException ends the run and sends the wizard back to step one. Other
                    // exception types are not caught here.
                    buf.AppendLine(fex.Message);
                    
                    logTxt.Text = buf.ToString();
                    scrollToLogTxtBottom();

                    StringBuilder sbex = new StringBuilder();
                    sbex.AppendLine(buf.ToString());
                    sbex.AppendLine();
                    sbex.AppendLine("請重新選定修補系統!");
                    MessageBox.Show(sbex.ToString());

                    step1Chk.Checked = false;

                    goStep(0);
                    setStepEnabled(1, true);

                    return;
                }

                if (isSucceed)
                {
                    buf.AppendLine().AppendLine("修補完成! 接著請在啟動服務後，點擊 [驗證!]");
                }
                else
                {
                    buf.AppendLine().AppendLine("請先以系統管理員身分執行修補程式，若仍無法完成修補，請跟服務窗口人員連繫!");
                }

                logTxt.Text = buf.ToString();
                scrollToLogTxtBottom();

                System.Threading.Thread.Sleep(500);

                if (isSucceed)
                {
                    StringBuilder sb = new StringBuilder();
                    sb.AppendLine("修補完成!");
                    sb.AppendLine("接著請在啟動服務後，點擊 [驗證!]");
                    MessageBox.Show(sb.ToString());
                    // Index 3 is step four, where the user confirms the service has been started
                    // again; on failure the wizard stays on step three.
                    goStep(3);
                }
                else
                {
                    MessageBox.Show("無法修補!");
                }
            }
        }

        private void initFixerList()
        {
            StringBuilder buf = new StringBuilder();

            // Stays -1 unless some product other than EFGP is found in the registry.
            int currentIndex = -1;

            /* EFGP */
            FixerInfo fixer = new FixerInfo(ID_EFGP, 8086, ANCHOR_SHUTDOWN_HELPER_1, ANCHOR_STARTUP_HELPER_1);
            // EFGP is built without a registry lookup, so its path starts empty and it is never
            // chosen by currentIndex; it is only selected through the radioButton1 fallback.
            fixerList.Add(fixer);

            /* Portal */
            fixer = getFixer(ID_PORTAL, 8081,
                FixerConstants.RGY_KEY_PORTAL,
                FixerConstants.RGY_KEY_PORTAL_64,
                FixerConstants.RGY_VALUE_NAME_PORTAL, ANCHOR_SHUTDOWN_HELPER_1, ANCHOR_STARTUP_HELPER_1, buf);
            // The order of the adds must match the radio button order in indexList, because both
            // lists are read by the same index.
            fixerList.Add(fixer);

            // Each production product that exists overwrites currentIndex, so the last one found
            // wins. Example: if Portal and WIP both exist, currentIndex ends at 3 and radioButton4
            // is selected.
            if (fixer.isExist())
            {
                currentIndex = 1;
            }

            /* SFT */
            fixer = getFixer(ID_SFT, 8100,
                FixerConstants.RGY_KEY_SFT,
                FixerConstants.RGY_KEY_SFT_64, FixerConstants.RGY_VALUE_NAME_OTHERS, ANCHOR_SHUTDOWN_HELPER_2, ANCHOR_STARTUP_HELPER_2, buf);
            fixerList.Add(fixer);

            if (fixer.isExist())
            {
                currentIndex = 2;
            }

            /* WIP */
            fixer = getFixer("WIP正式區", 23888,
                FixerConstants.RGY_KEY_WIP,
                FixerConstants.RGY_KEY_WIP_64, FixerConstants.RGY_VALUE_NAME_OTHERS, ANCHOR_SHUTDOWN_HELPER_2, ANCHOR_STARTUP_HELPER_2, buf);
            fixerList.Add(fixer);

            if (fixer.isExist())
            {
                currentIndex = 3;
            }

            /* eKB */
            fixer = getFixer("eKB正式區", 7100,
                FixerConstants.RGY_KEY_EKB,
                FixerConstants.RGY_KEY_EKB_64, FixerConstants.RGY_VALUE_NAME_OTHERS, ANCHOR_SHUTDOWN_HELPER_2, ANCHOR_STARTUP_HELPER_2, buf);
            fixerList.Add(fixer);

            if (fixer.isExist())
            {
                currentIndex = 4;
            }

            /* WIP Testing Area */
            fixer = getFixer("WIP測試區", 23889,
                FixerConstants.RGY_KEY_WIP,
                FixerConstants.RGY_KEY_WIP_64, FixerConstants.RGY_VALUE_NAME_OTHERS, ANCHOR_SHUTDOWN_HELPER_2, ANCHOR_STARTUP_HELPER_2, true, buf);
            fixerList.Add(fixer);

            // Testing areas are preselected only when no production product was found.
            if (fixer.isExist() && currentIndex == -1)
            {
                currentIndex = 5;
            }

            /* eKB Testing Area */
            fixer = getFixer("eKB測試區", 23400,
                FixerConstants.RGY_KEY_EKB,
                FixerConstants.RGY_KEY_EKB_64, FixerConstants.RGY_VALUE_NAME_OTHERS, ANCHOR_SHUTDOWN_HELPER_2, ANCHOR_STARTUP_HELPER_2, true, buf);
            fixerList.Add(fixer);

            if (fixer.isExist() && currentIndex == -1)
            {
                currentIndex = 6;
            }

            // Filled after fixerList so that index i here matches fixerList[i]. It must be filled
            // before the radio button below is checked, because that check fires productChanged.
            indexList.Add(radioButton1);
            indexList.Add(radioButton2);
            indexList.Add(radioButton3);
            indexList.Add(radioButton4);
            indexList.Add(radioButton5);
            indexList.Add(radioButton6);
            indexList.Add(radioButton7);

            //記錄掃描系統的log
            logTxt.Text = buf.ToString();

            if (currentIndex != -1)
            {
                ((RadioButton)indexList[currentIndex]).Checked = true;
                // Called explicitly as well, so that the fields are filled even if setting Checked
                // raised no CheckedChanged event.
                productChanged(indexList[currentIndex]);
            }
            else
            {
                productChanged(radioButton1);
            }
        }

        private static FixerInfo getFixer(string id, int port, string registryPath32, string registryPath64,
            string registryKey, string shutdownAnchor, string startupAnchor)
        {
            // Uses testingArea false and a new builder, so the lookup log is discarded.
            return getFixer(id, port, registryPath32, registryPath64, registryKey, shutdownAnchor, startupAnchor, false);
        }

        private static FixerInfo getFixer(string id, int port, string registryPath32, string registryPath64,
            string registryKey, string shutdownAnchor, string startupAnchor, bool testingArea)
        {
            // Passes a new builder, so the lookup log is discarded.
            return getFixer(id, port, registryPath32, registryPath64, registryKey, shutdownAnchor, startupAnchor, testingArea, new StringBuilder());
        }

        private static FixerInfo getFixer(string id, int port, string registryPath32, string registryPath64,
            string registryKey, string shutdownAnchor, string startupAnchor, StringBuilder log)
        {
            return getFixer(id, port, registryPath32, registryPath64, registryKey, shutdownAnchor, startupAnchor, false, log);
        }

        private static void TryAttachTestName(FixerInfo fixer)
        {
            try
            {
                DirectoryInfo d = new DirectoryInfo(fixer.InstalledPath);
                // Points at a sibling folder with "_TEST" appended; for example C:\Apps\WIP
                // becomes C:\Apps\WIP_TEST. For a drive root, Parent is null, so the throw is
                // written to the console and the path is left as it was.
                fixer.InstalledPath = Path.Combine(d.Parent.FullName, d.Name + "_TEST");
            }
            catch (Exception ex)
            {
                Console.WriteLine("Exception:" + ex.Message);
            }
        }

        /// <summary>
        /// Reads the 32-bit registry path first and returns that entry when its folder exists.
        /// Otherwise the 64-bit entry is returned, even if its path is empty. Returns an entry with
        /// no path if a lookup throws, with the error written to log.
        /// </summary>
        private static FixerInfo getFixer(string id, int port, string registryPath32, string registryPath64,
            string registryKey, string shutdownAnchor, string startupAnchor, bool testingArea, StringBuilder log)
        {
            FixerInfo ret = null;

            try
            {
                FixerInfo fixer32 = new FixerInfo(id, port, shutdownAnchor, startupAnchor);
                fixer32.InstalledPath = FixerService.getRegistryValue(registryPath32, registryKey);
                // The suffix is added before isExist is checked, so for a testing area it is the
                // _TEST folder whose existence decides the choice.
                if (testingArea && !string.IsNullOrEmpty(fixer32.InstalledPath))
                {
                    TryAttachTestName(fixer32);
                }

                log.Append(id).AppendLine(" 找尋機碼...");
                log.Append(id).AppendLine(">>>" + registryPath32);
                log.Append(id).AppendLine(">>>>>> key=" + registryKey + ", value="+fixer32.InstalledPath);

                FixerInfo fixer64 = new FixerInfo(id, port, shutdownAnchor, startupAnchor);
                // The 64-bit lookup also runs when the 32-bit path is valid. If it throws, the
                // catch replaces the whole result with an entry that has no path.
                fixer64.InstalledPath = FixerService.getRegistryValue(registryPath64, registryKey);

                if (testingArea && !string.IsNullOrEmpty(fixer64.InstalledPath))
                {
                    TryAttachTestName(fixer64);
                }

                if (fixer32.isExist())
                {
                    ret = fixer32;
                }
                else
                {
                    ret = fixer64;
                    
                    // The 64-bit lookup is logged only when the 32-bit entry is not used.
                    log.Append(id).AppendLine(" 找尋機碼...");
                    log.Append(id).AppendLine(">>>" + registryPath64);
                    log.Append(id).AppendLine(">>>>>> key=" + registryKey + ", value=" + fixer64.InstalledPath);
                }
            }
            catch (Exception ex)
            {
                log.Append(id).AppendLine(" 找尋 "+id+" 機碼發生異常!" + ex.Message);
                ret = new FixerInfo(id, port, shutdownAnchor, startupAnchor);
            }

            return ret;
        }

        private void verifyBtn_Click(object sender, EventArgs e)
        {
            int port;
            try
            {
                // Parse throws on empty text, on non-digits and on values outside the int range;
                // each case is caught below.
                port = Int32.Parse(portTxt.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show("輸入的 port 號不是數字，請重新輸入!");
                portTxt.Focus();
                portTxt.SelectAll();
                Console.WriteLine("Exception:" + ex.Message);
                return;
            }

            logTxt.Text = "準備驗證中，請稍候...";
            logTxt.Refresh();
            System.Threading.Thread.Sleep(1000);

            // The typed port replaces the product's default port on the shared fixer before verify
            // reads it.
            currentFixer.Port = port;
            StringBuilder buf = new StringBuilder();
            bool isSucceed = FixerService.verify(currentFixer, ref buf);

            logTxt.Text = buf.ToString();
            scrollToLogTxtBottom();

            if (isSucceed)
            {
                VerificationSucceedFrm succeedFrm = new VerificationSucceedFrm(currentFixer);
                DialogResult dr = succeedFrm.ShowDialog();

                // OK resets the wizard so another product can be patched; any other result closes
                // the application.
                if (dr == DialogResult.OK)
                {
                    step1Chk.Checked = false;
                    step4Chk.Checked = false;

                    logTxt.Text = "";
                    goStep(0);
                    setStepEnabled(1, true);
                }
                else
                {
                    Application.Exit();
                }
            }
            else
            {
                // The wizard stays on step five, so the port can be changed and verification run
                // again.
                MessageBox.Show("驗證失敗!");
            }
        }

        private void openFolderBrowser_Click(object sender, EventArgs e)
        {
            if (fldBrowserDlg.ShowDialog() != DialogResult.OK)
            {
                // A cancelled dialog leaves both the path and the folder list unchanged.
                return;
            }
            installedPathTxt.Text = fldBrowserDlg.SelectedPath;
            currentFixer.InstalledPath = fldBrowserDlg.SelectedPath;

            refreshWebServerDirList();
            currentFixer.refreshInfo();
        }

        /// <summary>
        /// Lists the subfolders of the install path. Names starting with "jboss" or "zentelix", in
        /// any case, come first, so the default selection at index 0 favours them. The list stays
        /// empty when the path does not exist.
        /// </summary>
        private void refreshWebServerDirList()
        {
            try
            {
                // The list is cleared before the existence check, so a missing path leaves it
                // empty rather than showing the previous product's folders.
                serverDirCbx.Items.Clear();

                if (currentFixer.isExist())
                {
                    DirectoryInfo d = new DirectoryInfo(currentFixer.InstalledPath);
                    DirectoryInfo[] di = d.GetDirectories();

                    List<string> dirNameList = new List<string>();
                    List<string> otherNameList = new List<string>();

                    for (int i = 0; i < di.Length; i++)
                    {
                        string name = di[i].Name;

                        // Names are compared after ToLower, so "JBoss-4" and "jboss" both match.
                        if (name.ToLower().StartsWith("jboss") || name.ToLower().StartsWith("zentelix"))
                        {
                            dirNameList.Add(name);
                        }
                        else
                        {
                            otherNameList.Add(name);
                        }
                    }

                    serverDirCbx.Items.AddRange(dirNameList.ToArray());
                    serverDirCbx.Items.AddRange(otherNameList.ToArray());

                    if (serverDirCbx.Items.Count > 0)
                    {
                        serverDirCbx.SelectedIndex = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure such as a denied GetDirectories ends the refresh; any items added
                // before the throw stay in the list.
                FixerService.handleException(ex, "refreshWebServerDirList");
            }
        }

        private void productChanged(object target)
        {
            int idx = indexList.IndexOf(target);
            
            // An unknown sender leaves the current fixer in place, and the fields are refilled
            // from it.
            if (idx != -1)
            {
                this.currentFixer = fixerList[idx];
            }

            installedPathTxt.Text = currentFixer.InstalledPath;
            // Switching products overwrites any port the user typed with that product's stored
            // port.
            portTxt.Text = currentFixer.Port.ToString();

            // Rebuilds the folder list for the new product's path, so the folder selected in the
            // combo box follows the product.
            refreshWebServerDirList();
            updateStepCheckboxLabel();
        }

        private void updateStepCheckboxLabel()
        {
            // The confirmation labels name the selected product, and add the testing-area suffix
            // when TestingArea is set.
            step1Chk.Text = string.Format(LABEL_STEP1_CHK, currentFixer.Id, currentFixer.TestingArea? "測試區" : "");
            step4Chk.Text = string.Format(LABEL_STEP4_CHK, currentFixer.Id, currentFixer.TestingArea ? "測試區" : "");
        }

        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            productChanged(sender);
        }

        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            productChanged(sender);
        }

        private void radioButton3_CheckedChanged(object sender, EventArgs e)
        {
            productChanged(sender);
        }

        private void radioButton4_CheckedChanged(object sender, EventArgs e)
        {
            productChanged(sender);
        }

        private void radioButton5_CheckedChanged(object sender, EventArgs e)
        {
            productChanged(sender);
        }

        private void radioButton6_CheckedChanged(object sender, EventArgs e)
        {
            productChanged(sender);
        }

        private void radioButton7_CheckedChanged(object sender, EventArgs e)
        {
            productChanged(sender);
        }

        private void filterChk_CheckedChanged(object sender, EventArgs e)
        {
            // This re-lists the folders; the same sorting rules apply whatever the checkbox state.
            refreshWebServerDirList();
        }

        private void initStepControls()
        {
            stepControls = new List<GroupBox>();
            stepControls.Add(step1GroupBox);
            stepControls.Add(step2GroupBox);
            stepControls.Add(step3GroupBox);
            stepControls.Add(step4GroupBox);
            stepControls.Add(step5GroupBox);
        }

        private void goStep(byte step)
        {
            for (int s = 0; s < stepControls.Count; s++)
            {
                // Exactly one group ends up enabled; step is a zero-based index into stepControls.
                setStepEnabled((byte)s, s == step);
            }
        }

        private void setStepEnabled(byte step, bool enabled)
        {
            stepControls[step].Enabled = enabled;

            if (enabled)
            {
                if (step != 1)
                {
                    // The star jumps to the group's top edge, for example to Y 304 for step three.
                    // Index 1 is skipped so the star stays on step one while steps one and two are
                    // open together. Disabling a step never moves the star.
                    stepMark.Top = stepControls[step].Location.Y;
                }
            }
        }

        private void step1Chk_CheckedChanged(object sender, EventArgs e)
        {
            if (step1Chk.Checked)
            {
                // Jumping to step three also disables step two, so the box cannot be unchecked
                // until a reset clears it. Unchecking does nothing here.
                goStep(2);
            }
        }

        private void step4Chk_CheckedChanged(object sender, EventArgs e)
        {
            if (step4Chk.Checked)
            {
                // Opens step five, the port and verify group, and disables step four.
                goStep(4);
            }
        }

        private void showHelper(string anchor)
        {
            string path = Path.Combine(Application.StartupPath, URL_HELPER);
            // The bare file is checked first, because the anchored path built below is not a real
            // file name.
            if (!File.Exists(path))
            {
                StringBuilder ret = new StringBuilder();
                ret.AppendLine("找不到說明文件!").AppendLine(path);
                MessageBox.Show(ret.ToString());
                return;
            }

            string pathAnchor = Path.Combine(Application.StartupPath, string.Format("{0}#{1}", URL_HELPER, anchor));

            // Decodes any percent escapes in the combined path before it is turned into a file
            // URL.
            pathAnchor = Uri.UnescapeDataString(pathAnchor);

            try
            {
                // The page is opened in Internet Explorer with the anchor, so that it scrolls to
                // the section for the product.
                System.Diagnostics.Process.Start("iexplore", "file:///" + pathAnchor);
            }
            catch (Exception ex)
            {
                MessageBox.Show("無法開啟說明文件!");
                // The exception text is appended to the log rather than replacing it.
                logTxt.AppendText(ex.Message);
            }
        }

        private void shutdownHelperLbl_Click(object sender, EventArgs e)
        {
            // Each product has its own shutdown anchor, which selects the matching section of the
            // help page.
            showHelper(currentFixer.ShutdownAnchor);
        }

        private void startupHelperLbl_Click(object sender, EventArgs e)
        {
            showHelper(currentFixer.StartupAnchor);
        }
    }
}
