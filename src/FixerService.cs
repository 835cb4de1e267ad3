/*
 * Repairs a web server installation on this machine and checks the result. fix first moves deploy
 * subdirectories into the backup folder for the install. It then runs the command-line cleanup
 * actions and deletes listed files and temp executables. Last, it backs up web.xml and replaces
 * it. verify then sends HTTP probes to the checking URLs on the local port. All steps append
 * progress to a shared StringBuilder log. Most failures become a false return plus a message box,
 * while FixerException carries user-facing text out of fixWebXML. FixerInfo.refreshInfo must have
 * run first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.IO;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Reflection;
using System.Diagnostics;


namespace WebSecurityIssueFixer
{
    public class FixerService
    {
        /// <summary>
        /// Returns an empty string, never null, when the key or value is missing or reading fails.
        /// Registry.GetValue is called with a null default, so a missing value falls through to the
        /// empty result.
        /// </summary>
        public static String getRegistryValue(String registryPath, String registryKey)
        {
            object value = string.Empty;
            String result = string.Empty;
            // 抓使用者安裝的網頁路徑
            try
            {
                value = Registry.GetValue(registryPath, registryKey, null);
            }
            catch (Exception e)
            {

                handleException(e, "getRegistryValue");
            }
            if (value != null)
            {
                result = value.ToString();
            }
            return result;
        }

        /// <summary>
        /// Shows only the caller label and a fixed error line in a message box. The exception
        /// itself is not displayed or logged here.
        /// </summary>
        public static void handleException(Exception e, String handleBy)
        {
            StringBuilder sbReserved = new StringBuilder();
            sbReserved.AppendLine(handleBy);
            sbReserved.Append("發生異常!");
            MessageBox.Show(sbReserved.ToString());
        }

        public static bool verify(FixerInfo fixer, ref StringBuilder log)  // 驗證修正結果
        {

            int countStopped = 0;
            try
            {
                for (int i = 0; i < FixerConstants.CHECKING_URLS.Length; i++)
                {
                    String checkingUrl = String.Format("http://127.0.0.1:{0}{1}", fixer.Port, FixerConstants.CHECKING_URLS[i]);

                    // 驗證目前狀態
                    try
                    {
                        HttpWebRequest _addressrequest = (HttpWebRequest)WebRequest.Create(checkingUrl);
                        _addressrequest.Method = "HEAD";
                        HttpWebResponse _addressresp = (HttpWebResponse)_addressrequest.GetResponse();
                        String _status = _addressresp.StatusCode == HttpStatusCode.OK ? "開啟中" : "狀態不明!";
                        _addressresp.Close();
                        log.AppendLine(String.Format("verify url={0} : {1}", checkingUrl, _status));
                    }
                    catch (WebException _web_error)
                    {
                        // A WebException with no response means the connection itself failed, for
                        // example nothing listening on the port.
                        if (_web_error.Response == null)
                        {
                            log.AppendLine(String.Format("verify url={0} : {1}", checkingUrl, "伺服器尚未開啟"));
                        }
                        else
                        {
                            if (_web_error.Response is HttpWebResponse)
                            {
                                HttpWebResponse _web_err_resp = _web_error.Response as HttpWebResponse;
                                // Closing the error response before reading StatusCode still works
                                // here, because the status comes from the already received
                                // headers.
                                _web_err_resp.Close();
                                if (_web_err_resp.StatusCode == HttpStatusCode.NotFound)
                                {
                                    log.AppendLine(String.Format("verify url={0} : {1}", checkingUrl, "已關閉!"));
                                    countStopped++;
                                }
                                else
                                {
                                    log.AppendLine(String.Format("verify url={0} : {1}", checkingUrl, _web_error.Message));
                                }
                            }
                        }
                    }
                    catch (Exception _ex)
                    {
                        log.AppendLine(String.Format("verify url={0} : {1}", checkingUrl, _ex.Message));
                    }
                }
            }
            catch (Exception ex)
            {
                handleException(ex, "verify");
            }
            // A server that is down fails verification, because its URLs are never counted as
            // closed.
            bool result = countStopped == FixerConstants.CHECKING_URLS.Length;

            log.AppendLine();
            if (result)
            {
                log.AppendLine("驗證成功!");
            }
            else
            {
                log.AppendLine("驗證失敗!");
            }
            return result;
        }

        /// <summary>
        /// Runs the directory and command cleanup first, and replaces web.xml only if that step
        /// succeeded. A FixerException from fixWebXML is passed up to the caller so its message can
        /// be shown. Any other exception is reported and turns into false.
        /// </summary>
        public static bool fix(FixerInfo fixer, StringBuilder log)
        {
            bool result = true;
            try
            {
                result = fixJmxRelationDir(fixer, log);
                if (result)
                {
                    result = fixWebXML(fixer, log);
                }
            }
            catch (FixerException _fix_ex) // fixer exception
            {
                throw _fix_ex;
            }
            catch (Exception ex)
            {
                handleException(ex, "FixerService.fix");
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Returns false at once when there is no installation directory. Every later exception,
        /// including the FixerExceptions raised here, is caught at the bottom, reported, written to
        /// the log with an error marker, and turned into false. The steps run in order: move deploy
        /// subdirectories to the backup, run the command actions, delete the bin files, clean both
        /// temp folders, then delete the listed deploy directory.
        /// </summary>
        public static bool fixJmxRelationDir(FixerInfo fixer, StringBuilder log)
        {
            if (!(fixer != null && fixer.isExist()))
            {
                return false;
            }

            try
            {
                // JmxDeployPath is null unless refreshInfo ran with an install path.
                // Directory.Exists returns false for null, so this check also catches that case.
                if (!Directory.Exists(fixer.JmxDeployPath)) // 確定deploy目錄存在
                {
                    throw new FixerException("jboss deploy path not found!");
                }

                // 確定將會執行備份動作的目錄存在
                if (!Directory.Exists(fixer.BackupPath))
                {
                    Directory.CreateDirectory(fixer.BackupPath);
                }


                // 移動三個目錄到備份目錄中
                for (int i = 0; i < FixerConstants.SI_TARGET_DIRS.Length; i++)
                {

                    String deployedpath = Path.Combine(fixer.JmxDeployPath, FixerConstants.SI_TARGET_DIRS[i]);
                    if (Directory.Exists(deployedpath))
                    {
                        DirectoryInfo di = new DirectoryInfo(deployedpath);
                        String destpath = Path.Combine(fixer.BackupPath, FixerConstants.SI_TARGET_DIRS[i]);

                        // 目的目錄存在時，先砍掉再搬移
                        if (Directory.Exists(destpath))
                        {
                            try
                            {
                                // This delete is not recursive, so it only succeeds when an
                                // earlier backup directory is empty. Otherwise the user is asked
                                // to remove the backup folder and run the fix again.
                                Directory.Delete(destpath);
                            }
                            catch (Exception _delete_ex)
                            {
                                Console.WriteLine("Exception:" + _delete_ex.Message);
                                StringBuilder sbErrLog = new StringBuilder();
                                sbErrLog.AppendLine("偵測到備份區中, 已經存在相同系統的備份, 且無法刪除動作!");
                                sbErrLog.AppendLine("請手動刪除下列文件夾後, 再次點擊修補執行!");
                                sbErrLog.AppendLine(fixer.BackupPath);
                                throw new FixerException(sbErrLog.ToString());
                            }
                        }
                        // 執行搬移
                        di.MoveTo(destpath);
                        log.AppendLine("<i>移動備份:" + destpath);
                    }
                }
                // Each action's console output is inserted into the log between its start and end
                // lines.
                foreach (FixerCMDAction _fixerAction in FixerCommandline.FixerCMDAction)
                {
                    log.AppendLine("<i>開始執行:" + _fixerAction.name);
                    log.AppendLine(doCommandline(_fixerAction.action));
                    log.AppendLine("<i>執行結束:" + _fixerAction.name);
                }

                // 移出常會被利用木馬之目錄

                foreach (String bintargetfile in FixerConstants.BIN_TARGET_Files)
                {
                    // Joins the install path and server directory name as given, without the
                    // "jboss" default that refreshInfo applies. For example, C:\App with dir
                    // "jboss" checks C:\App\jboss\bin\3.exe.
                    String deployedpath = Path.Combine(fixer.InstalledPath + "\\" + fixer.WebServerDirName, bintargetfile);
                    if (File.Exists(deployedpath))
                    {
                        try
                        {
                            log.AppendLine("<i>檔案" + deployedpath + "存在，執行刪除");
                            File.Delete(deployedpath);
                            log.AppendLine("<i>刪除成功");
                        }
                        catch (Exception _exp)
                        {
                            log.AppendLine("<i>刪除失敗:" + _exp.Message);
                        }
                    }


                }

                // Scans both the current user's temp folder and the system temp folder. A failure
                // in one is logged inside delete_temp_files and does not stop the other.
                delete_temp_files(Path.GetTempPath(), log); // 刪除佔存區中木馬
                delete_temp_files(@"c:\windows\temp", log);
                // 找出jms檔案夾中的jbossmq-httpil.sar並移除之
                foreach (String targetdir in FixerConstants.DELETE_TARGET_DIR)
                {
                    String deployedpath = Path.Combine(fixer.JmxDeployPath, targetdir);
                    if (Directory.Exists(deployedpath))
                    {
                        try
                        {
                            log.AppendLine("<i>存在資料夾:" + deployedpath);
                            // The recursive delete removes the whole directory with its contents.
                            // Unlike the earlier step, nothing is backed up first.
                            Directory.Delete(deployedpath, true);
                            log.AppendLine("<i>刪除成功");
                        }
                        catch (Exception _exp)
                        {
                            log.AppendLine("<i>刪除失敗:" + _exp.Message);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                handleException(ex, "fixJmxRelationDir");
                log.AppendLine("<e>" + ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// A missing installation or a missing web.xml raises FixerException, which is passed up to
        /// fix. Any other failure is logged and returns false. The current web.xml is always backed
        /// up before it is overwritten, and the fix stops if the backup fails.
        /// </summary>
        public static bool fixWebXML(FixerInfo fixer, StringBuilder log)
        {
            if (!(fixer != null && fixer.isExist()))
            {
                throw new FixerException("<e>安裝路徑" + fixer.InstalledPath + " 不存在!");
            }
            try
            {
                if (!File.Exists(fixer.WebXMLFileName))
                {
                    throw new FixerException("<e>" + fixer.WebXMLFileName + " 不存在!");
                }

                // 建立備份
                if (!backupWebXML(fixer, log))
                {
                    return false;
                }

                // A fixedData\web.xml beside the executable takes priority over the copy embedded
                // in the assembly, and overwrites the target.
                String source = Path.Combine(Application.StartupPath, "fixedData\\web.xml");
                FileInfo fi = new FileInfo(source);
                if (fi.Exists)
                { // 測試用資源
                    log.AppendLine("<i>找到資源 " + fixer.WebXMLFileName);
                    fi.CopyTo(fixer.WebXMLFileName, true);
                }
                else
                {
                    // 正式用資源
                    log.AppendLine("<i>找到工具內嵌資源 WebSecurityIssueFixer.fixedData.web.xml");
                    // The embedded resource is copied in 1024-byte chunks until Read returns 0.
                    // FileMode.Create truncates the existing web.xml before it is written.
                    using (Stream resources = Assembly.GetExecutingAssembly().GetManifestResourceStream("WebSecurityIssueFixer.fixedData.web.xml"))
                    {
                        using (FileStream fileStream = new FileStream(fixer.WebXMLFileName, FileMode.Create, FileAccess.Write))
                        {
                            // read the files in buffer size of 1024 bytes
                            int read;
                            byte[] buffer = new byte[1024];
                            while ((read = resources.Read(buffer, 0, buffer.Length)) > 0)
                            {
                                fileStream.Write(buffer, 0, read);

                            }
                        }
                    }
                }
                log.AppendLine("<i>修補 " + fixer.WebXMLFileName + " 完成!");
            }
            catch (FixerException _fix_ex) // fixer exception
            {
                throw _fix_ex;
            }
            catch (Exception ex)
            {
                log.AppendLine("!!!Exception -> " + ex.Message);
                handleException(ex, "fixWebXML");
                return false;
            }
            return true;
        }


        /// <summary>
        /// Copies web.xml to web_bk.xml in the install's backup folder and overwrites any earlier
        /// copy. Only the most recent pre-fix version is kept. It creates the backup folder if
        /// needed and reports any error before returning false.
        /// </summary>
        private static bool backupWebXML(FixerInfo fixer, StringBuilder log)
        {
            try
            {
                if (fixer == null)
                {
                    return false;
                }
                if (!Directory.Exists(fixer.BackupPath))
                {
                    Directory.CreateDirectory(fixer.BackupPath);
                }
                FileInfo fileToBearchived = new FileInfo(fixer.WebXMLFileName);
                String backupPath = Path.Combine(fixer.BackupPath, "web_bk.xml");
                fileToBearchived.CopyTo(backupPath, true);
                log.AppendLine("<i>建立備份:" + backupPath);
            }
            catch (Exception ex)
            {
                handleException(ex, "backupWebXML");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Creates only the shared backup root. The per-install subfolders are created by the fix
        /// methods themselves.
        /// </summary>
        protected static void createRecoveryDirectory()
        {
            try
            {
                DirectoryInfo recoveryDir = new DirectoryInfo(FixerConstants.RECOVERY_BACKUP_PATH);
                if (!recoveryDir.Exists)
                {
                    recoveryDir.Create();
                }
            }
            catch (Exception _create_ex)
            {
                handleException(_create_ex, "createRecoveryDirectory");
            }
        }

		/// <summary>
		/// 執行command
		/// </summary>
		/// <param name="pAction"></param>
		public static String doCommandline(String pAction)
		{
            String _result = "";
            try
            {
                Process p = new Process();               
                p.StartInfo.FileName = "cmd.exe";        
                p.StartInfo.UseShellExecute = false;    
                p.StartInfo.RedirectStandardInput = true; 
                p.StartInfo.RedirectStandardOutput = true; 
                p.StartInfo.RedirectStandardError = true;  
                p.StartInfo.CreateNoWindow = true;         
                p.Start();

                // Line breaks are turned into spaces so each multi-line for statement reaches cmd
                // as a single line.
                p.StandardInput.WriteLine(pAction.Replace("\r\n", " "));
                p.StandardInput.WriteLine("exit");
                // Standard output is read to the end before WaitForExit, so the wait only begins
                // once the shell has closed its output. Standard error is redirected but never
                // read.
                _result = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                p.Close();
            }
            catch (Exception objException)
            {
                _result = "doCommandline error:" + objException.Message;
            }
            return _result;
		}

        /// <summary>
        /// Recursively lists every .exe under the folder and deletes those whose lowercased name is
        /// in TEMP_TARGET_Files, so Yam.EXE matches yam.exe. Failing to delete one file is logged
        /// and scanning continues. An error while listing the files, such as an inaccessible
        /// subfolder, ends the scan for this folder and is only logged.
        /// </summary>
        public static void delete_temp_files(String pTempPath, StringBuilder sbLog)
        {
            DirectoryInfo di = new DirectoryInfo(pTempPath);
            List<String> _targetFile = new List<String>();
            _targetFile.AddRange(FixerConstants.TEMP_TARGET_Files);
            try
            {
                foreach (FileInfo _fileInfo in di.GetFiles("*.exe", SearchOption.AllDirectories))
                {
                    if (_targetFile.Contains(_fileInfo.Name.ToLower()))
                    {
                        try
                        {
                            sbLog.AppendLine("<i>佔存區存在可疑的檔案:" + _fileInfo.FullName);
                            File.Delete(_fileInfo.FullName);
                            sbLog.AppendLine("<i>刪除成功");
                        }
                        catch (Exception exFi)
                        {
                            sbLog.AppendLine("<i>刪除失敗:" + exFi.Message);
                        }

                    }
                }
            }
            catch (UnauthorizedAccessException UAEx)
            {
                sbLog.AppendLine("<i>刪除失敗:" + UAEx.Message);
            }
            catch (Exception ex)
            {
                sbLog.AppendLine("<i>刪除失敗:" + ex.Message);
            }
        }
	}
}
