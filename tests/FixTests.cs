/*
 * Runs FixerService against a throwaway install tree under the temp folder. The constructor lays
 * out the server's deploy, WEB-INF and bin folders and prepares a FixerInfo for that tree; Dispose
 * removes the tree and any backup folder. One test checks a full fix, one that fix throws when
 * web.xml is absent, and one that fixWebXML leaves web.xml untouched when its backup folder cannot
 * be made.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

// FixWebXmlKeepsWebXmlWhenTheBackupFails closes every open form, so no other test may run beside it.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WebSecurityIssueFixer.Tests
{
    public class FixTests : IDisposable
    {
        /// <summary>
        /// A minimal web.xml with a /status mapping; the full-fix test expects this text in the
        /// backup and the mapping gone from the live file.
        /// </summary>
        private const string OLD_WEB_XML = "<web-app><servlet-mapping><url-pattern>/status</url-pattern></servlet-mapping></web-app>";

        /// <summary>
        /// A fresh GUID keeps each test's tree apart; xUnit builds a new instance for every test,
        /// so the constructor and Dispose wrap each one.
        /// </summary>
        private readonly string install = Path.Combine(Path.GetTempPath(), "fix-" + Guid.NewGuid());
        private readonly string deploy;
        private readonly string webInf;
        private readonly FixerInfo fixer;

        public FixTests()
        {
            string kernel = Path.Combine(install, "jboss-4.0.5");
            deploy = Path.Combine(kernel, "server", "default", "deploy");
            webInf = Path.Combine(deploy, "jbossweb-tomcat55.sar", "ROOT.war", "WEB-INF");
            foreach (string dir in FixerConstants.SI_TARGET_DIRS)
            {
                Directory.CreateDirectory(Path.Combine(deploy, dir));
            }
            // Relies on jmx-console.war being one of SI_TARGET_DIRS, since File.WriteAllText does
            // not create a missing folder and would throw here.
            File.WriteAllText(Path.Combine(deploy, "jmx-console.war", "index.html"), "console");
            Directory.CreateDirectory(Path.Combine(deploy, "jms", "jbossmq-httpil.sar"));
            Directory.CreateDirectory(webInf);
            Directory.CreateDirectory(Path.Combine(kernel, "bin"));
            // The full-fix test expects fix to delete this bin\3.exe file.
            File.WriteAllText(Path.Combine(kernel, "bin", "3.exe"), "trojan");

            // As mainForm.fixBtn_Click prepares the chosen system.
            fixer = new FixerInfo(Path.GetFileName(install), 23888, null, null);
            fixer.InstalledPath = install;
            fixer.WebServerDirName = "jboss-4.0.5";
            // refreshInfo runs only after InstalledPath and WebServerDirName are set.
            fixer.refreshInfo();
        }

        public void Dispose()
        {
            Directory.Delete(install, true);
            // The backup folder exists only if a test got far enough to create it; in the third
            // test a file sits there, and that test deletes it itself.
            if (Directory.Exists(fixer.BackupPath))
            {
                Directory.Delete(fixer.BackupPath, true);
            }
        }

        [Fact]
        public void FixBacksUpConsolesRemovesTrojansAndReplacesWebXml()
        {
            File.WriteAllText(Path.Combine(webInf, "web.xml"), OLD_WEB_XML);
            StringBuilder log = new StringBuilder();

            Assert.True(FixerService.fix(fixer, log));

            foreach (string dir in FixerConstants.SI_TARGET_DIRS)
            {
                Assert.False(Directory.Exists(Path.Combine(deploy, dir)));
                // Each console folder is moved: gone from deploy and present under the backup
                // folder.
                Assert.True(Directory.Exists(Path.Combine(fixer.BackupPath, dir)));
            }
            Assert.True(File.Exists(Path.Combine(fixer.BackupPath, "jmx-console.war", "index.html")));
            Assert.False(Directory.Exists(Path.Combine(deploy, "jms", "jbossmq-httpil.sar")));
            Assert.False(File.Exists(Path.Combine(install, "jboss-4.0.5", "bin", "3.exe")));
            // The old web.xml is kept in the backup folder as web_bk.xml.
            Assert.Equal(OLD_WEB_XML, File.ReadAllText(Path.Combine(fixer.BackupPath, "web_bk.xml")));
            using (StreamReader embedded = new StreamReader(typeof(FixerService).Assembly.GetManifestResourceStream("WebSecurityIssueFixer.fixedData.web.xml")))
            {
                string webXml = File.ReadAllText(Path.Combine(webInf, "web.xml"));
                // The live web.xml must match the copy embedded in the assembly.
                Assert.Equal(embedded.ReadToEnd(), webXml);
                Assert.DoesNotContain("/status", webXml);
            }
            // each cleanup command reached cmd.exe, which echoed it
            Assert.Contains("taskkill /F /pid %a", log.ToString());
        }

        [Fact]
        public void FixThrowsWhenWebXmlIsMissing()
        {
            // No web.xml is written in this test, so fix fails with a FixerException instead of
            // returning false.
            Assert.Throws<FixerException>(() => FixerService.fix(fixer, new StringBuilder()));
        }

        [Fact]
        public void FixWebXmlKeepsWebXmlWhenTheBackupFails()
        {
            File.WriteAllText(Path.Combine(webInf, "web.xml"), OLD_WEB_XML);
            Directory.CreateDirectory(FixerConstants.RECOVERY_BACKUP_PATH);
            // A file at BackupPath stands where fixWebXML would create its backup folder, so that
            // step fails.
            File.WriteAllText(fixer.BackupPath, "a file where the backup folder goes");
            bool result;
            // closes the error MessageBox that handleException shows
            using (Timer closer = new Timer { Interval = 500 })
            {
                // A WinForms Timer ticks on this thread's message loop, which the modal MessageBox
                // keeps pumping; each tick closes every open form so fixWebXML can return.
                closer.Tick += (s, e) => Application.OpenForms.Cast<Form>().ToList().ForEach(f => f.Close());
                closer.Start();
                result = FixerService.fixWebXML(fixer, new StringBuilder());
            }
            // Removed before asserting, because Dispose only deletes a directory at BackupPath.
            File.Delete(fixer.BackupPath);

            Assert.False(result);
            // web.xml keeps its old text when the backup cannot be made.
            Assert.Equal(OLD_WEB_XML, File.ReadAllText(Path.Combine(webInf, "web.xml")));
        }
    }
}
