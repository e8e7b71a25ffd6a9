/*
 * Drives the relay control window and the owner edit window through their menus, buttons and
 * dialogs, each test inside a RelayHarness that prepares relay settings, a server with owners and
 * a recording command. Subclasses of both windows replace the message box with a list that records
 * each text and answers OK, so tests can compare the exact message sequence. PerformClick does not
 * return while a modal dialog it opened is up, so ClickAnswering answers those dialogs from a
 * timer. RegisterService writes or deletes the relay service registration, and tests call it
 * before creating a window, whose startup messages and service status depend on it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using lorrevia.com.Bridge.Common;
using lorrevia.com.UCS.Relay.Common;
using lorrevia.com.UCS.Relay.Resource;
using ServiceManagerStandIn;
using UCSRelayControl;
using Xunit;

namespace UCSRelay.Tests
{
    public class RelayControlFormTests
    {
        /// <summary>
        /// The windows with their messages recorded and answered OK instead of shown.
        /// </summary>
        private class TestFormMain : FormMain
        {
            /// <summary>
            /// Every text passed to ShowMessage, in call order; tests compare the whole list, so an
            /// unexpected extra message fails the assertion.
            /// </summary>
            public readonly List<string> Messages = new List<string>();
            /// <summary>
            /// Builds the window with the resource set named UCSRelayControl, the same one the
            /// tests use with GetMessage to get the expected message texts.
            /// </summary>
            public TestFormMain() : base("UCS", new UCSRelayResource("UCSRelayControl")) { }
            protected override DialogResult ShowMessage(string inMessage, MessageBoxButtons inButtons, MessageBoxIcon inIcon)
            {
                Messages.Add(inMessage);
                // Answering OK acts as the user confirming, so a confirmation such as the
                // remove-owner prompt goes ahead.
                return DialogResult.OK;
            }
        }

        private class TestFormEditOwner : FormEditOwner
        {
            public readonly List<string> Messages = new List<string>();
            public TestFormEditOwner(INIOwnerSetting inSetting) : base(inSetting, true) { }
            protected override DialogResult ShowMessage(string inMessage, MessageBoxButtons inButtons, MessageBoxIcon inIcon)
            {
                Messages.Add(inMessage);
                return DialogResult.OK;
            }
        }

        /// <summary>
        /// Searches nested controls as well, since named controls sit inside containers; indexing
        /// [0] throws IndexOutOfRangeException when no control has the name, so a renamed control
        /// fails the test at the lookup.
        /// </summary>
        private static T Find<T>(Form inForm, string inName) where T : Control
        {
            return (T)inForm.Controls.Find(inName, true)[0];
        }

        private static void Show(Form inForm)
        {
            inForm.Show();
            // Pumps the message queue a fixed 20 times so that work queued by showing, such as the
            // Shown event and any startup message, runs before the test inspects the window; it
            // does not wait for any specific event.
            for (int _i = 0; _i < 20; _i++)
            {
                Application.DoEvents();
            }
        }

        private static void RegisterService(bool inRegistered)
        {
            // The registration is a file under the root folder's services subfolder, named after
            // the relay service with a .service extension; the start test looks the running
            // service up in the same folder.
            string _Folder = Path.Combine(BRGEnvironments.RootFolderPath, "services");
            Directory.CreateDirectory(_Folder);
            string _Registration = Path.Combine(_Folder, BRGEnvironments_Service.UCSRelaySRV + ".service");
            // Deleting first makes each call reset what an earlier test left; File.Delete does
            // nothing when the file is absent, so the false case leaves no registration.
            File.Delete(_Registration);
            if (inRegistered)
            {
                // The registration points the service at UCSRelaySRV.exe in the test assembly's
                // base directory.
                File.WriteAllText(_Registration, "Exe=" + Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "UCSRelaySRV.exe") + "\n");
            }
        }

        /// <summary>
        /// Clicks the item while a timer answers the dialogs it opens, in order, each once shown; a
        /// dialog beyond the answers is closed, so a stray message fails the test instead of waiting.
        /// </summary>
        private static void ClickAnswering(ToolStripItem inItem, params Action<Form>[] inAnswers)
        {
            Queue<Action<Form>> _Answers = new Queue<Action<Form>>(inAnswers);
            List<Form> _Answered = new List<Form>();
            // Holds the top form from the previous tick, so a dialog is answered only after it has
            // been on top for two ticks in a row, giving it a tick to finish showing.
            Form _Seen = null;
            // Disposing the timer when the click returns stops it, so it cannot act on later
            // dialogs in the same test.
            using (Timer _Timer = new Timer { Interval = 200 })
            {
                _Timer.Tick += (sender, e) =>
                {
                    // Application.OpenForms lists forms in opening order, so the last entry is
                    // taken as the newest dialog.
                    Form _Top = Application.OpenForms[Application.OpenForms.Count - 1];
                    // Skips the main window (not modal), a dialog already answered that is still
                    // closing, and a dialog seen for the first time, recording it for the next
                    // tick.
                    if (!_Top.Modal || _Answered.Contains(_Top) || _Seen != _Top)
                    {
                        _Seen = _Top;
                        return;
                    }
                    // Recorded before the answer runs, so a dialog still open on later ticks is
                    // not answered a second time.
                    _Answered.Add(_Top);
                    // In the add-owner test the owner picker gets the first answer and the owner
                    // editor that opens after it gets the second.
                    if (_Answers.Count > 0) { _Answers.Dequeue()(_Top); }
                    else { _Top.Close(); }
                };
                // The timer starts before the click because the WinForms timer ticks on the UI
                // thread, and during PerformClick that thread runs the modal dialog's message
                // loop, which is where the answers reach the dialogs.
                _Timer.Start();
                inItem.PerformClick();
            }
        }

        [Fact]
        public void FormMain_ListsOwnersAndAddsAPickedOwnerWithTheSampleDefaults()
        {
            using (RelayHarness _Relay = new RelayHarness())
            {
                RegisterService(true);
                INIOwnerSetting _Listed = _Relay.AddOwner("%Body%", INIOwnerSetting.RelayTypeCode.SingleMessage, true);
                // NEW01 has no owner file, so it is the only owner the picker is expected to
                // offer; the listed owner already has one.
                _Relay.Server.AddOwner("NEW01");
                string _Sample = Path.Combine(INISystem.INIFileFolderPath, INIOwnerSetting.c_SampleFileName);
                // The sample file supplies the defaults a new owner takes; RelayType=2 is checked
                // later as RelayTypeCode.Batch and the return codes as "0,2".
                File.WriteAllText(_Sample, "CommandPath=" + _Relay.CommandPath + "\nRelayType=2\nAcceptReturnCodes=0,2\n");
                // The sample sits in the shared settings folder rather than the harness folder, so
                // finally deletes it even when an assertion fails.
                try
                {
                    using (TestFormMain _Main = new TestFormMain())
                    {
                        Show(_Main);
                        Assert.Empty(_Main.Messages);
                        ListView _List = Find<ListView>(_Main, "listView1");
                        Assert.Equal(_Listed.OwnerCD, _List.Items[0].Text);
                        // The service is registered but not started yet, so the status bar reports
                        // it stopped.
                        Assert.Equal("Relay Service Stopped", Find<StatusStrip>(_Main, "statusStrip1").Items["toolServiceStatus"].Text);
                        List<string> _Offered = new List<string>();
                        string _ShownCommandPath = null;
                        ToolStripMenuItem _Edit = (ToolStripMenuItem)Find<MenuStrip>(_Main, "menuStrip1").Items["menuEdit"];
                        ClickAnswering(_Edit.DropDownItems["menuEditAddOwner"],
                            f =>
                            {
                                ListView _Owners = Find<ListView>(f, "listViewOwners");
                                // Cast here is the ListViewItems extension at the end of this
                                // file.
                                _Offered.AddRange(_Owners.Items.Cast().Select(i => i.Text));
                                _Owners.Items[0].Selected = true;
                                Find<Button>(f, "buttonOK").PerformClick();
                            },
                            f =>
                            {
                                // Captures the command path the editor shows before OK is clicked,
                                // to prove it came from the sample file.
                                _ShownCommandPath = Find<TextBox>(f, "textBoxCommandPath").Text;
                                Find<Button>(f, "buttonOK").PerformClick();
                            });
                        Assert.Equal(new string[] { "NEW01" }, _Offered.ToArray());
                        Assert.Equal(_Relay.CommandPath, _ShownCommandPath);
                        Assert.Equal(new string[] { _Listed.OwnerCD, "NEW01" }, _List.Items.Cast().Select(i => i.Text).ToArray());
                    }
                    // A new INIOwnerSetting for NEW01 is built after the window is disposed, so
                    // these checks see the saved owner file rather than the window's objects.
                    INIOwnerSetting _Added = new INIOwnerSetting("NEW01");
                    Assert.Equal(_Relay.CommandPath, _Added.CommandPath);
                    Assert.Equal(INIOwnerSetting.RelayTypeCode.Batch, _Added.RelayType);
                    Assert.Equal("0,2", _Added.AcceptReturnCodeString);
                }
                finally
                {
                    File.Delete(_Sample);
                }
            }
        }

        [Fact]
        public void FormMain_StartsTheServiceFromTheServiceMenuAndStopsItFromTheStatusBar()
        {
            using (RelayHarness _Relay = new RelayHarness())
            {
                RegisterService(true);
                using (TestFormMain _Main = new TestFormMain())
                {
                    Show(_Main);
                    ToolStripMenuItem _Service = (ToolStripMenuItem)Find<MenuStrip>(_Main, "menuStrip1").Items["menuService"];
                    _Service.DropDownItems["menuService_Start"].PerformClick();
                    StatusStrip _Status = Find<StatusStrip>(_Main, "statusStrip1");
                    Assert.Equal("Relay Service Running", _Status.Items["toolServiceStatus"].Text);
                    // The service's lock file holds the started process ID; /proc/<id> exists only
                    // while that process runs, so this checks that a real process was started and
                    // later ended.
                    string _Process = "/proc/" + File.ReadAllText(StandInService.Find(Path.Combine(BRGEnvironments.RootFolderPath, "services"), BRGEnvironments_Service.UCSRelaySRV).LockPath).Trim();
                    Assert.True(Directory.Exists(_Process));

                    // Stops through the status bar's context menu rather than the Service menu, so
                    // both ways in are exercised.
                    _Status.ContextMenuStrip.Items["menuContextServiceStop"].PerformClick();
                    Assert.Equal(NTService.NTServiceStatus.Stopped, NTService.GetNTService(BRGEnvironments_Service.UCSRelaySRV).Status);
                    Assert.False(Directory.Exists(_Process));
                    UCSRelayResource _Resource = new UCSRelayResource("UCSRelayControl");
                    // The recorded messages are exactly resource messages 1200 and 1300, in that
                    // order; any other message fails the comparison.
                    Assert.Equal(new string[] { _Resource.GetMessage(1200), _Resource.GetMessage(1300) }, _Main.Messages.ToArray());
                }
            }
        }

        [Fact]
        public void FormMain_ClosesWithoutFQDNOrService()
        {
            using (RelayHarness _Relay = new RelayHarness())
            {
                // With no registration the window shows message 1400 and ends hidden; the second
                // half registers the service and clears the FQDN to get message 1450 instead.
                RegisterService(false);
                using (TestFormMain _Main = new TestFormMain())
                {
                    Show(_Main);
                    Assert.Equal(new string[] { new UCSRelayResource("UCSRelayControl").GetMessage(1400) }, _Main.Messages.ToArray());
                    Assert.False(_Main.Visible);
                }
                RegisterService(true);
                // The harness saved an FQDN; clearing it through the shared INIRelayENV instance
                // and saving writes the empty value before the second window is created.
                INIRelayENV _ENV = INIRelayENV.GetInstance();
                _ENV.FQDN = string.Empty;
                _ENV.Save();
                using (TestFormMain _Main = new TestFormMain())
                {
                    Show(_Main);
                    Assert.Equal(new string[] { new UCSRelayResource("UCSRelayControl").GetMessage(1450) }, _Main.Messages.ToArray());
                }
            }
        }

        [Fact]
        public void FormMain_RemovesTheSelectedOwnersAfterConfirming()
        {
            using (RelayHarness _Relay = new RelayHarness())
            {
                RegisterService(true);
                INIOwnerSetting _First = _Relay.AddOwner("%Body%", INIOwnerSetting.RelayTypeCode.SingleMessage, true);
                INIOwnerSetting _Second = _Relay.AddOwner("%Body%", INIOwnerSetting.RelayTypeCode.SingleMessage, true);
                using (TestFormMain _Main = new TestFormMain())
                {
                    Show(_Main);
                    ListView _List = Find<ListView>(_Main, "listView1");
                    _List.Items[0].Selected = true;
                    _List.Items[1].Selected = true;
                    ToolStripMenuItem _Edit = (ToolStripMenuItem)Find<MenuStrip>(_Main, "menuStrip1").Items["menuEdit"];
                    _Edit.DropDownItems["menuEditRemoveOwner"].PerformClick();
                    // Assert.Single also proves the confirmation was the only message; its count
                    // of 2 comes from the two selected items.
                    Assert.Equal("Remove the 2 selected owner(s)?", Assert.Single(_Main.Messages));
                    Assert.Empty(_List.Items);
                    // The removal reaches the saved owner settings, not just the list view.
                    Assert.Empty(INIOwnerSetting.GetINIOwnerSettings());
                }
            }
        }

        [Fact]
        public void FormEditOwner_RejectsBadInputAndSavesTheChecked()
        {
            // CommandArgumentsMaximumLength=10 makes "%Body% %NodeCD%" (15 characters) too long,
            // while " %Body% " (8 characters) fits and is saved trimmed as "%Body%".
            using (RelayHarness _Relay = new RelayHarness("CommandArgumentsMaximumLength=10"))
            {
                INIOwnerSetting _Setting = new INIOwnerSetting("EDIT01");
                using (TestFormEditOwner _Edit = new TestFormEditOwner(_Setting))
                {
                    Show(_Edit);
                    TextBox _Command = Find<TextBox>(_Edit, "textBoxCommandPath");
                    TextBox _Accept = Find<TextBox>(_Edit, "textBoxAcceptReturnCodes");
                    TextBox _NotRelay = Find<TextBox>(_Edit, "textBoxNotRelayReturnCodes");
                    TextBox _Arguments = Find<TextBox>(_Edit, "textBoxArguments");
                    TextBox _Folder = Find<TextBox>(_Edit, "textBoxWorkingDirectoryPath");
                    TextBox _Exclusive = Find<TextBox>(_Edit, "textBoxCommandExclusiveString");
                    Button _OK = Find<Button>(_Edit, "buttonOK");
                    // With exclusivity checked, the exclusive string is validated, and the final
                    // save records UseCommandExclusive as true.
                    Find<CheckBox>(_Edit, "checkBoxCommandExclusive").Checked = true;

                    // Each step makes one field bad, clicks OK, then corrects it before the next,
                    // so each click adds exactly one message and the expected list follows the
                    // order of the checks.
                    _Command.Text = "  ";
                    _OK.PerformClick();
                    _Command.Text = Path.Combine(_Relay.Folder.Path, "none.sh");
                    _OK.PerformClick();
                    _Command.Text = _Relay.CommandPath;
                    _Folder.Text = Path.Combine(_Relay.Folder.Path, "none");
                    _OK.PerformClick();
                    _Folder.Text = _Relay.Folder.Path;
                    _Arguments.Text = "%Body% %NodeCD%";
                    _OK.PerformClick();
                    _Arguments.Text = " %Body% ";
                    // The error quotes " x" with its leading space, while the valid "0, 2" later
                    // saves as "0,2".
                    _Accept.Text = "0, x";
                    _OK.PerformClick();
                    _Accept.Text = "0, 2";
                    // Code 2 is then in both the Accept and the Not Relay lists, which is
                    // rejected.
                    _NotRelay.Text = "2";
                    _OK.PerformClick();
                    _NotRelay.Text = "1";
                    // The lowercase "job_01" is rejected here, while "JOB_01" below is accepted.
                    _Exclusive.Text = "job_01";
                    _OK.PerformClick();
                    Assert.Equal(new string[] {
                        "Command Path is required.",
                        "Command Path is not valid.",
                        "Working Directory Path is not valid.",
                        "Arguments is too long.",
                        "Accept Return Codes is not valid: Not a return code: \" x\"",
                        "Not Relay Return Codes is not valid: The return code is in both lists: 2",
                        "Command Exclusive String holds characters that are not allowed." }, _Edit.Messages.ToArray());
                    // Failed validation leaves DialogResult unset to OK, so the window stays open
                    // for the next edit.
                    Assert.NotEqual(DialogResult.OK, _Edit.DialogResult);

                    _Exclusive.Text = "JOB_01";
                    _OK.PerformClick();
                    // The count staying at 7 shows the last click raised no message.
                    Assert.Equal(7, _Edit.Messages.Count);
                    Assert.Equal(DialogResult.OK, _Edit.DialogResult);
                }
                // The window wrote into the same _Setting object passed to its constructor.
                Assert.Equal(_Relay.CommandPath, _Setting.CommandPath);
                Assert.Equal("%Body%", _Setting.CommandArguments);
                Assert.Equal("0,2", _Setting.AcceptReturnCodeString);
                Assert.Equal("JOB_01", _Setting.CommandExclusiveString);
                Assert.True(_Setting.UseCommandExclusive);
            }
        }
    }

    internal static class ListViewItems
    {
        /// <summary>
        /// ListViewItemCollection implements only the non-generic IEnumerable, so LINQ needs a
        /// typed sequence; a call to Cast() without a type argument binds to this extension rather
        /// than Enumerable.Cast&lt;TResult&gt;.
        /// </summary>
        public static IEnumerable<ListViewItem> Cast(this ListView.ListViewItemCollection inItems)
        {
            foreach (ListViewItem _Item in inItems)
            {
                yield return _Item;
            }
        }
    }
}
