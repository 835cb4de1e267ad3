/*
 * Supplies the fixed list of cleanup commands that the fix step runs. The flat array pairs each
 * display name with a cmd.exe command: one kind of command ends processes whose command line
 * contains a given string, and the last one deletes matching scheduled tasks. The FixerCMDAction
 * property builds the list from the array on first read and caches it.
 * FixerService.fixJmxRelationDir reads it and runs each action in order.
 */
using System.Collections.Generic;

namespace WebSecurityIssueFixer
{
    public static class FixerCommandline
    {
        // 定義所有執行action
        public static string[] _name_action = {
               @"commandline包含字串Net.WebClient).DownloadString" , @"
for /F ""skip=2 tokens=2 delims=,"" %a in (
  'wmic process where ""commandline like '%Net.WebClient).DownloadString%'"" get ProcessID^,Status /format:csv'
) do taskkill /F /pid %a
"
              ,@"commandline包含字串xmr.crypto-pool.fr" , @"
for /F ""skip=2 tokens=2 delims=,"" %a in (
  'wmic process where ""commandline like '%xmr.crypto-pool.fr%'"" get ProcessID^,Status /format:csv'
) do taskkill /F /pid %a
"
              ,@"commandline包含字串SchTask.ps1" , @"
for /F ""skip=2 tokens=2 delims=,"" %a in (
  'wmic process where ""commandline like '%SchTask.ps1%'"" get ProcessID^,Status /format:csv'
) do taskkill /F /pid %a
"
              ,@"commandline包含字串\3.exe" , @"
for /F ""skip=2 tokens=2 delims=,"" %a in (
  'wmic process where ""commandline like '%\\3.exe%'"" get ProcessID^,Status /format:csv'
) do taskkill /F /pid %a
"
              ,@"commandline包含字串\yam.exe" , @"
for /F ""skip=2 tokens=2 delims=,"" %a in (
  'wmic process where ""commandline like '%\\yam.exe%'"" get ProcessID^,Status /format:csv'
) do taskkill /F /pid %a
"
              ,@"commandline包含字串\ie.exe" , @"
for /F ""skip=2 tokens=2 delims=,"" %a in (
  'wmic process where ""commandline like '%\\ie.exe%'"" get ProcessID^,Status /format:csv'
) do taskkill /F /pid %a
"
              ,@"commandline包含字串\jaav.exe" , @"
for /F ""skip=2 tokens=2 delims=,"" %a in (
  'wmic process where ""commandline like '%\\jaav.exe%'"" get ProcessID^,Status /format:csv'
) do taskkill /F /pid %a
"
   ,@"移除可疑排程(名稱包含字串Update service for Oracle products)" , @"
for /f ""tokens=1 delims=,"" %x in ('schtasks /query /fo csv ^| find ""\Update service for Oracle products""') do schtasks /Delete /TN %x /F
"
    };

        // 啟動時, 將定義好的action 取出
        private static List<FixerCMDAction> _FixerCMDAction;
        /// <summary>
        /// Entries alternate name, command, name, command, so the array length must stay even. An
        /// odd length would make the loop below read past the end.
        /// </summary>
        public static List<FixerCMDAction> FixerCMDAction
        {
            get
            {
                // The list is built once, on first read. Assigning null through the setter makes
                // the next read rebuild it from _name_action.
                if(_FixerCMDAction == null)
                {
                    _FixerCMDAction = InitFixerCMDAction();
                }
                return _FixerCMDAction;
            }
            set
            {
                _FixerCMDAction = value;
            }
        }

        private static List<FixerCMDAction> InitFixerCMDAction()
        {
            List<FixerCMDAction> _Result = new List<FixerCMDAction>();


           FixerCMDAction _fixcmd_action=null;
           // Steps by two so each pair becomes one action. With 16 entries, _index takes the
           // values 0, 2, …, 14 and yields 8 actions, each name at _index and its command at
           // _index + 1.
           for(int _index=0;_index<_name_action.Length;_index=_index+2)
           {
                _fixcmd_action = new FixerCMDAction();
                _fixcmd_action.name = _name_action[_index];
                _fixcmd_action.action = _name_action[_index + 1];
                _Result.Add(_fixcmd_action);
           }

            return _Result;
        }
    }
}
