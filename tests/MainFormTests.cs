/*
 * Opens mainForm against a registry entry and a temp install folder to check which product and
 * settings the form picks on start. Find looks a control up by name through all nested containers
 * and takes the first match, throwing if none exists.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace WebSecurityIssueFixer.Tests
{
    public class MainFormTests
    {
        private static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        [Fact]
        public void StartSelectsTheProductFoundInTheRegistry()
        {
            string install = Path.Combine(Path.GetTempPath(), "WIP-" + Guid.NewGuid());
            Directory.CreateDirectory(Path.Combine(install, "a-other"));
            Directory.CreateDirectory(Path.Combine(install, "jboss-4.0.5"));
            // Writing under HKEY_LOCAL_MACHINE needs administrator rights, so this test fails when
            // run without them.
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\MELVATIA\WIP"))
            {
                key.SetValue("InstallPath", install);
            }
            try
            {
                using (mainForm form = new mainForm())
                {
                    form.Show();
                    // Lets the form's pending messages, including those from showing it, be
                    // handled before the controls are read.
                    Application.DoEvents();

                    Assert.True(Find<RadioButton>(form, "radioButton4").Checked);
                    Assert.Equal(install, Find<TextBox>(form, "installedPathTxt").Text);
                    Assert.Equal("23888", Find<TextBox>(form, "portTxt").Text);
                    // a-other sorts before the server folder by name, yet the server folder is
                    // expected first in the list.
                    Assert.Equal("jboss-4.0.5", Find<ComboBox>(form, "serverDirCbx").Items[0]);
                }
            }
            finally
            {
                // Deletes the whole key tree created above, even when an assertion fails.
                Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\MELVATIA");
                Directory.Delete(install, true);
            }
        }
    }
}
