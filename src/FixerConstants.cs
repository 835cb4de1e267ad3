/*
 * Gathers the fixed paths, registry locations and file lists the fixer works from. Directory
 * constants are relative to the web server's kernel directory. They are joined to the install path
 * in FixerInfo.refreshInfo and FixerService. The static constructor roots the backup area beside
 * the executable.
 */
using System.IO;
using System.Windows.Forms;

namespace WebSecurityIssueFixer {
	public static class FixerConstants {
		/// <summary>
		/// Each registry location comes as a pair. The second key is the Wow6432Node view that
		/// 32-bit installs use on 64-bit Windows.
		/// </summary>
		public const string RGY_KEY_PORTAL = @"HKEY_LOCAL_MACHINE\SOFTWARE\ZenteLix Portal";
		public const string RGY_KEY_PORTAL_64 = @"HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node\ZenteLix Portal";

		public const string RGY_KEY_SFT = @"HKEY_LOCAL_MACHINE\SOFTWARE\MELVATIA\SFT";
		public const string RGY_KEY_SFT_64 = @"HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node\MELVATIA\SFT";

		public const string RGY_KEY_WIP = @"HKEY_LOCAL_MACHINE\SOFTWARE\MELVATIA\WIP";
		public const string RGY_KEY_WIP_64 = @"HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node\MELVATIA\WIP";

		public const string RGY_KEY_EKB = @"HKEY_LOCAL_MACHINE\SOFTWARE\MELVATIA\eKanBan";
		public const string RGY_KEY_EKB_64 = @"HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node\MELVATIA\eKanBan";

		public const string RGY_VALUE_NAME_PORTAL = @"InstallDir";
		public const string RGY_VALUE_NAME_OTHERS = @"InstallPath";



		/// <summary>
		/// Both WEB-INF paths end in a backslash so Path.Combine can append file names. refreshInfo
		/// tries PATH2 first and falls back to this one.
		/// </summary>
		public const string JBOSS_WEBINFO_PATH = @"server\default\deploy\jboss-web.deployer\ROOT.war\WEB-INF\";
		public const string JBOSS_WEBINFO_PATH2 = @"server\default\deploy\jbossweb-tomcat55.sar\ROOT.war\WEB-INF\";
		public const string JBOSS_DEPLOY_PATH = @"server\default\deploy\";

		public const string JMX_RELATION_DIRS_PATH = @"";

		/// <summary>
		/// fixJmxRelationDir moves these deploy subdirectories into the backup folder rather than
		/// deleting them.
		/// </summary>
		public static string[] SI_TARGET_DIRS = new string[] { "http-invoker.sar", "jmx-console.war", "management" };
		/// <summary>
		/// verify requires every one of these paths to answer 404 before it reports success.
		/// </summary>
		public static string[] CHECKING_URLS = new string[] { "/invoker/JMXInvokerServlet", "/jmx-console", "/jmx-console/HtmlAdaptor", "/web-console", "/status?full=true" , "/jbossmq-httpil/HTTPServerILServlet"};
		public static string[] BIN_TARGET_Files = new string[] { @"bin\3.exe" , @"bin\hu4.vbs"};
        /// <summary>
        /// Compared against lowercased file names, so entries must be written in lowercase to
        /// match.
        /// </summary>
        public static string[] TEMP_TARGET_Files = new string[] { "yam.exe", "ie.exe", "jaav.exe" };
        public static string[] DELETE_TARGET_DIR = new string[] { @"jms\jbossmq-httpil.sar" };

        public static string RECOVERY_BACKUP_PATH;
        /// <summary>
        /// Resolves the backup root as "rvytmp" under the application's startup directory. Every
        /// FixerInfo backup path is nested below it.
        /// </summary>
        static FixerConstants()
        {
            RECOVERY_BACKUP_PATH = Path.Combine(Application.StartupPath, "rvytmp");
        }
	}
}
