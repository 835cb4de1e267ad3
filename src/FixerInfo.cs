/*
 * Describes one installed system the fixer acts on. It holds the id, HTTP port, install location
 * and the paths derived from them. The backup path is fixed at construction from the id. The
 * web.xml and deploy paths stay null until refreshInfo runs with InstalledPath set, so callers
 * must set InstalledPath (and optionally WebServerDirName) and call refreshInfo before
 * FixerService uses them.
 */
using System;
using System.IO;

namespace WebSecurityIssueFixer {
	public class FixerInfo {
		private string ipath;
		private string id;
		private int port;
		private string startAnc;
		private string stopAnc;
		private string webxmlfn;
		private string jmxdeploypath;
		private string backuppath;
        private bool _testing_area;
        private string _web_dir_name;



        /// <summary>
        /// An empty id is rejected because it names the backup subfolder. For example, id "wip"
        /// gives a backup path of rvytmp\wip.
        /// </summary>
        public FixerInfo(string id, int port, string shutdownAnchor, string startupAnchor) {
			if(String.IsNullOrEmpty(id)) {
				throw new ArgumentNullException("id");
			}

			this.id = id;
			this.port = port;
			this.startAnc = startupAnchor;
			this.stopAnc = shutdownAnchor;
			this.backuppath = Path.Combine(FixerConstants.RECOVERY_BACKUP_PATH , this.id);
        }

		public string Id {
			get {
				return id;
			}
		}

		public int Port {
			get {
				return this.port;
			}
			set {
				this.port = value;
			}
		}

		public string StartupAnchor {
			get {
				return this.startAnc;
			}
		}

		public string ShutdownAnchor {
			get {
				return this.stopAnc;
			}
		}

		public string InstalledPath {
			get {
				return this.ipath;
			}
			set {
				this.ipath = value;
			}
		}

        public bool TestingArea
        {
            get { return _testing_area; }
            set { _testing_area = value; }
        }

        public string WebServerDirName
        {
            get { return _web_dir_name; }
            set { _web_dir_name = value; }
        }

		public string WebXMLFileName {
			get {
				return this.webxmlfn;
			}
		}

		public string JmxDeployPath {
			get {
				return this.jmxdeploypath;
			}
		}

		public string BackupPath {
			get {
				return this.backuppath;
			}
		}

		public void refreshInfo() {
			try {
				if(!String.IsNullOrEmpty(this.InstalledPath)) {
                    // When no server directory name is set, the kernel directory defaults to
                    // "jboss". For example, InstalledPath C:\App yields C:\App\jboss.
                    string _kernel_dir = Path.Combine(this.InstalledPath, String.IsNullOrEmpty(this.WebServerDirName) ? "jboss" : this.WebServerDirName);
					string workingdir = Path.Combine(_kernel_dir, FixerConstants.JBOSS_WEBINFO_PATH2);
					if(!Directory.Exists(workingdir)) {
						// 沒有找到jbossweb-tomcat55.sar的WEB-INF目錄時，改找jboss-web.deployer的目錄
						workingdir = Path.Combine(_kernel_dir, FixerConstants.JBOSS_WEBINFO_PATH);
					}
					this.webxmlfn = Path.Combine(workingdir, "web.xml");
					// This gives C:\App\jboss\server\default\deploy\ in the example.
					this.jmxdeploypath = Path.Combine(_kernel_dir, FixerConstants.JBOSS_DEPLOY_PATH);
				}
			} catch(Exception ex) {
				FixerService.handleException(ex, "FixerInfo.refreshInfo");
			}

		}

		/// <summary>
		/// Returns false for an empty path, a missing directory, or an error while checking.
		/// </summary>
		public bool isExist() {
			bool result = false;
			try {
				if(!String.IsNullOrEmpty(this.InstalledPath)) {
					result = Directory.Exists(this.InstalledPath);
				}
			} catch(Exception ex) {
				Console.WriteLine("Exception:" + ex.Message);
			}
			return result;
		}
	}
}
