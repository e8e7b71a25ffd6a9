/*
 * Checks the relay settings window and its program: the window fills its fields from a relay
 * settings file set through a callback, writes the edited values back on OK and closes itself when
 * the callback sets no file. The program test runs the executable named by
 * FoundationTests.s_ThisExe under Mono and compares its printed output.
 */
using System.IO;
using System.Windows.Forms;
using lorrevia.com.Bridge.Common;
using lorrevia.com.UCS.Relay.Common;
using lorrevia.com.UCS.Relay.Resource;
using UCSRelaySetting;
using Xunit;

namespace UCSRelay.Tests
{
    public class RelaySettingFormTests
    {
        public RelaySettingFormTests()
        {
            // Fails every test in the class at construction when the environment's home folder is
            // not set.
            Assert.NotNull(TestEnvironment.Home);
        }

        private static T Find<T>(Form inForm, string inName) where T : Control
        {
            return (T)inForm.Controls.Find(inName, true)[0];
        }

        [Fact]
        public void FormRelaySetting_ShowsTheFileAndSavesOnOK()
        {
            using (TestFolder _Folder = new TestFolder())
            {
                string _Path = _Folder.File("relay.ini", "FQDN=old.example.com\nPort=8443\n");
                // The callback assigns the window's INIRelayENV from the test file, which is how
                // the window gets its settings here.
                using (FormRelaySetting _Form = new FormRelaySetting("UCS", new UCSRelayResource("UCSRelaySetting"), f => f.INIRelayENV = new INIRelayENV(new FileInfo(_Path))))
                {
                    _Form.Show();
                    Assert.Equal("old.example.com", Find<TextBox>(_Form, "textBoxFQDN").Text);
                    Assert.Equal(8443, Find<NumericUpDown>(_Form, "numericPort").Value);
                    // The spaces around the FQDN are trimmed on save, and the untouched port keeps
                    // 8443.
                    Find<TextBox>(_Form, "textBoxFQDN").Text = " ucs.example.com ";
                    Find<TextBox>(_Form, "textBoxAccessID").Text = "OWNER0\\relay";
                    Find<TextBox>(_Form, "textBoxSecretAccessKey").Text = "secret";
                    Find<Button>(_Form, "buttonOK").PerformClick();
                    Assert.Equal(DialogResult.OK, _Form.DialogResult);
                }
                INIRelayENV _Saved = new INIRelayENV(new FileInfo(_Path));
                Assert.Equal("ucs.example.com", _Saved.FQDN);
                Assert.Equal(8443, _Saved.Port);
                Assert.Equal("secret", _Saved.SecretAccessKey);
            }
        }

        [Fact]
        public void Program_OpensTheNamedSettingsFileAndReportsABadDialogValue()
        {
            string _Path = Path.Combine(INISystem.INIFileFolderPath, "relay-program.ini");
            File.WriteAllText(_Path, "FQDN=program.example.com\n");
            int _ExitCode;
            // -ini takes a file name relative to the settings folder, and the output reports the
            // full path it opened.
            Assert.Equal("file=" + _Path + " FQDN=program.example.com", TestFolder.RunMono(FoundationTests.s_ThisExe, "-ini relay-program.ini", out _ExitCode).Trim());
            // An invalid -s value yields an argument error naming the option and its value.
            Assert.Equal("message=Argument Error -s:1", TestFolder.RunMono(FoundationTests.s_ThisExe, "-s 1", out _ExitCode).Trim());
            File.Delete(_Path);
        }

        [Fact]
        public void FormRelaySetting_ClosesWhenNoFileIsChosen()
        {
            // The callback sets no INIRelayENV, so showing the window closes it at once.
            using (FormRelaySetting _Form = new FormRelaySetting("UCS", new UCSRelayResource("UCSRelaySetting"), f => { }))
            {
                _Form.Show();
                Assert.False(_Form.Visible);
            }
        }
    }
}
