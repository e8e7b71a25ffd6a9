/*
 * Runs a small window that starts and stops the relay service and keeps the list of per-owner INI
 * settings. The parameterised constructor reads the service state and starts a once-a-second timer
 * that polls it again. Load fetches the shared INIRelayENV, and Shown checks it, looks up the
 * service and fills the list from the saved owner settings. Start and Stop pause polling through
 * WaitRefresh and the m_RefreshingService flag, then turn the timer back on. Add, edit and remove
 * go through dialogs, save or remove the INIOwnerSetting, and keep each list row's Tag pointing at
 * that setting.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

using lorrevia.com.Bridge.Common;
using lorrevia.com.UCS;
using lorrevia.com.UCS.Relay.Common;
using lorrevia.com.UCS.Rest;
using lorrevia.com.UCS.Json;

namespace UCSRelayControl
{
    public partial class FormMain : FormBase
    {
        /// <summary>
        /// Replaced by every RefreshService call; null when the relay service cannot be found,
        /// which hides the status label and disables every Start/Stop item.
        /// </summary>
        private NTService m_UCSRelaySRV;

        /// <summary>
        /// Only builds the controls: it does not read the service state or start the timer as the
        /// other constructor does.
        /// </summary>
        public FormMain()
        {
            InitializeComponent();
        }
        public FormMain(string inSystemCD, ResourceBase inResource)
            : base(inSystemCD, inResource)
        {
            // The status label and menu items must exist before RefreshService sets their state.
            InitializeComponent();

            // サービスの状態取得・設定
            RefreshService();

            // From here timer1_Tick calls RefreshService every 1000 ms (the designer interval).
            timer1.Enabled = true;
        }

        /// <summary>
        /// INI-RelayENVクラスを表すオブジェクトを取得します。
        /// </summary>
        public INIRelayENV INIRelayENV { get; private set; }

        #region FormMain_Load
        private void FormMain_Load(object sender, EventArgs e)
        {
            // Failures only show a message, so INIRelayENV stays null and later code that reads it
            // will throw.
            this.SetCursorWait();
            try
            {
                // INI-Relay ENVクラスを表すオブジェクト取得
                INIRelayENV = INIRelayENV.GetInstance();
            }
            catch (Exception ex)
            {
                ExceptionMessage(ex);
            }
            finally
            {
                this.SetCursorNormal();
            }
        }
        #endregion

        #region JsonOwnerDictionary
        private SortedDictionary<string, JsonOwner> m_JsonOwnerDictionary;
        /// <summary>
        /// Colsa契約者マスタからデータを取得します
        /// </summary>
        public SortedDictionary<string, JsonOwner> JsonOwnerDictionary
        {
            // Loads on first access and then returns the cached result for the life of the form;
            // if the fetch throws, the field stays null and the next access tries again.
            get
            {
                if (m_JsonOwnerDictionary == null)
                {
                    m_JsonOwnerDictionary = doGetJsonOwners();
                }
                return m_JsonOwnerDictionary;
            }
        }

        /// <summary>
        /// Pages through the REST owner list until the server reports no more pages, and keys the
        /// result by OwnerCD in sorted order.
        /// </summary>
        private SortedDictionary<string, JsonOwner> doGetJsonOwners()
        {
            SortedDictionary<string, JsonOwner> ret = new SortedDictionary<string, JsonOwner>();
            int skipNum = 0;
            // One client is used for every page and is disposed when the loop ends, including when
            // a page fails.
            using (UCSRestClient ucsRestClient = INIRelayENV.GetUCSRestClient())
            {
                while (true)
                {
                    Dictionary<string, string> SearchParams = new Dictionary<string, string>();
                    SearchParams.Add("Select", 100.ToString());
                    SearchParams.Add("Status", false.ToString());
                    SearchParams.Add("Count", 100.ToString());
                    // The offset is the number of owners already received, so if the first page
                    // returns 100 owners, the second request sends Skip=100.
                    SearchParams.Add("Skip", skipNum.ToString());

                    UCSResultInfo GetResult = ucsRestClient.Get("/api/2014-11-23/Owners", SearchParams);

                    if (GetResult.HttpStatus != System.Net.HttpStatusCode.OK)
                    {
                        // Any status other than OK stops paging and throws the exception carried
                        // in the result, so no partial dictionary is returned.
                        throw GetResult.BRGRestException;
                    }
                    JsonOwners JsonData = JsonOwners.GetObject(GetResult.Content);

                    foreach (JsonOwner JsonObj in JsonData.Owners)
                    {
                        // Counted before the duplicate check so that the offset tracks records
                        // received, not records kept.
                        skipNum++;
                        // When an OwnerCD repeats across pages, the first owner received is kept.
                        if (!ret.ContainsKey(JsonObj.OwnerCD))
                        {
                            ret.Add(JsonObj.OwnerCD, JsonObj);
                        }
                    }
                    // An empty page with hasNext still true would ask for the same Skip again.
                    if (!JsonData.hasNext)
                    {
                        break;
                    }
                }
            }
            return ret;
        }
        #endregion

        #region FormMain_Shown
        private void FormMain_Shown(object sender, EventArgs e)
        {
            this.SetCursorWait();
            try
            {
                // Without an FQDN the form shows error 1450 and closes before it touches the
                // service or the list.
                if (string.IsNullOrEmpty(INIRelayENV.FQDN))
                {
                    ErrorMessage(1450);
                    Close();
                    return;
                }

                // サービスの状態取得・設定
                RefreshService();
                // If the service is not found, the form shows error 1400 and closes.
                if (m_UCSRelaySRV == null)
                {
                    ErrorMessage(1400);
                    Close();
                    return;
                }

                //契約者を表示
                listView1.BeginUpdate();
                try
                {
                    // Each row holds OwnerCD in column 0 and Enable in column 1, and its Tag is
                    // the setting itself, which edit and remove cast back.
                    foreach (INIOwnerSetting INIOwnerSetting in INIOwnerSetting.GetINIOwnerSettings())
                    {
                        ListViewItem item = new ListViewItem(INIOwnerSetting.OwnerCD);
                        item.SubItems.Add(INIOwnerSetting.Enable.ToString());
                        item.Tag = INIOwnerSetting;
                        listView1.Items.Add(item);
                    }
                }
                finally
                {
                    listView1.EndUpdate();
                }

                // サービスメニュー設定
                doSetMenu();
            }
            catch (Exception ex)
            {
                ExceptionMessage(ex);
            }
            finally
            {
                // Runs on every path, including after Close or an error.
                timer1.Enabled = true;
                this.SetCursorNormal();
            }
        }

        /// <summary>
        /// Builds a row with the same layout as the rows loaded in FormMain_Shown, so edit and
        /// remove work on it the same way.
        /// </summary>
        private void doAddListViewItem(INIOwnerSetting inINIOwnerSetting)
        {
            ListViewItem item = new ListViewItem(inINIOwnerSetting.OwnerCD);
            item.SubItems.Add(inINIOwnerSetting.Enable.ToString());
            item.Tag = inINIOwnerSetting;
            listView1.Items.Add(item);
        }

        /// <summary>
        /// Compares the text in the first column, the OwnerCD, exactly and with case, against every
        /// row shown.
        /// </summary>
        public bool ContainOwnerCD(string inOwnerCD)
        {
            foreach (ListViewItem item in listView1.Items)
            {
                if (item.SubItems[0].Text == inOwnerCD)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region menuFile_Exit_Click
        private void menuFile_Exit_Click(object sender, EventArgs e)
        {
            this.SetCursorWait();
            try
            {
                // Close runs inside the same try/catch, so an exception it raises is shown as a
                // message.
                this.Close();
            }
            catch (Exception ex)
            {
                ExceptionMessage(ex);
            }
            finally
            {
                this.SetCursorNormal();
            }
        }
        #endregion

        #region RefreshService
        /// <summary>
        /// Reads the service object again on every call, so its status is fresh rather than cached.
        /// </summary>
        private void RefreshService()
        {
            m_UCSRelaySRV = NTService.GetNTService(BRGEnvironments_Service.UCSRelaySRV);
            doServiceRefreshControl(m_UCSRelaySRV);
        }
        #endregion

        #region doServiceRefreshControl
        /// <summary>
        /// Sets the status label and every Start/Stop item from the service state.
        /// </summary>
        private void doServiceRefreshControl(NTService inService)
        {
            if (inService == null)
            {
                // The menu Start/Stop items stay visible but disabled, while the context items are
                // also hidden.
                toolServiceStatus.Enabled = false;
                toolServiceStatus.Visible = false;
                menuService_Start.Enabled = false;
                menuService_Stop.Enabled = false;
                menuContextServiceStart.Enabled = false;
                menuContextServiceStart.Visible = false;
                menuContextServiceStop.Enabled = false;
                menuContextServiceStop.Visible = false;
                return;
            }

            inService.WaitSeconds = int.MaxValue;

            // The label starts as "???" from the designer, so the first real status always gets
            // past the next check.
            string ToolServiceText = "Relay Service " + inService.Status.ToString();
            // ステータスに変更が無い場合終了
            if (toolServiceStatus.Text == ToolServiceText)
            {
                // Nothing else is updated when the status text is unchanged, so menu states and
                // the image change only when the status text changes.
                return;
            }

            toolServiceStatus.Enabled = true;
            toolServiceStatus.Visible = true;
            toolServiceStatus.Text = "Relay Service " + inService.Status.ToString();
            // Running enables only Stop; Stopped enables only Start; Pending and every other
            // status disable both and differ only in image.
            if (inService.Status == NTService.NTServiceStatus.Running)
            {
                menuService_Start.Enabled = false;
                menuService_Stop.Enabled = true;
                toolServiceStatus.Image = global::UCSRelayControl.Properties.Resources.Running2;
            }
            else
            {
                menuService_Stop.Enabled = false;
                if (inService.Status == NTService.NTServiceStatus.Stopped)
                {
                    menuService_Start.Enabled = true;
                    toolServiceStatus.Image = global::UCSRelayControl.Properties.Resources.stop2;
                }
                else
                {
                    menuService_Start.Enabled = false;
                    if (inService.Status == NTService.NTServiceStatus.Pending)
                    {
                        toolServiceStatus.Image = global::UCSRelayControl.Properties.Resources.Pending2;
                    }
                    else
                    {
                        toolServiceStatus.Image = global::UCSRelayControl.Properties.Resources.PendingB2;
                    }
                }
            }

            // Context items mirror the menu and are hidden rather than greyed, so a stopped
            // service shows only "Service Start".
            menuContextServiceStart.Enabled = menuService_Start.Enabled;
            menuContextServiceStart.Visible = menuService_Start.Enabled;
            menuContextServiceStop.Enabled = menuService_Stop.Enabled;
            menuContextServiceStop.Visible = menuService_Stop.Enabled;
        }
        #endregion

        #region menuService_Start_Click
        private void menuService_Start_Click(object sender, EventArgs e)
        {
            this.SetCursorWait();
            try
            {
                // サービス開始処理
                doStartService();

            }
            catch (Exception ex)
            {
                ExceptionMessage(ex);
            }
            finally
            {
                this.SetCursorNormal();
            }
        }

        /// <summary>
        /// Returns true when the service is running at the end, false when it is missing, the user
        /// cancels or the start does not reach Running.
        /// </summary>
        private bool doStartService()
        {
            // 再取得中は次の再取得を行わないよう
            WaitRefresh();

            try
            {
                // サービスの状態取得・設定
                RefreshService();
                // A missing service shows error 1400 here, but the click handler ignores the
                // returned value.
                if (m_UCSRelaySRV == null)
                {
                    ErrorMessage(1400);
                    return false;
                }

                // 実行中
                if (m_UCSRelaySRV.Status == NTService.NTServiceStatus.Running)
                {
                    // Already running: returns at once without asking.
                    return true;
                }

                // サービス開始処理へ進むかどうか確認
                if (ResultMessage(MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, 1200)
                    == DialogResult.Cancel)
                {
                    return false;
                }

                // サービス開始
                m_UCSRelaySRV.Start(new[] { BRGEnvironments_Service.Argument_QuickStart });
                // サービスの状態取得・設定
                RefreshService();
                if (m_UCSRelaySRV.Status == NTService.NTServiceStatus.Running)
                {
                    return true;
                }
            }
            finally
            {
                // Restores the polling that WaitRefresh turned off, on every return and on
                // exceptions.
                timer1.Enabled = true;
            }

            return false;
        }
        #endregion

        #region menuService_Stop_Click
        private void menuService_Stop_Click(object sender, EventArgs e)
        {
            this.SetCursorWait();
            try
            {
                // サービス停止処理
                doStopService();
            }
            catch (Exception ex)
            {
                ExceptionMessage(ex);
            }
            finally
            {
                this.SetCursorNormal();
            }
        }
        /// <summary>
        /// Returns true when the service ends up stopped, false when it is missing (with no
        /// message), the user cancels or Stop does not report Stopped.
        /// </summary>
        private bool doStopService()
        {
            // 再取得中は次の再取得を行わないよう
            WaitRefresh();

            try
            {
                // サービスの状態取得・設定
                RefreshService();
                if (m_UCSRelaySRV == null)
                {
                    return false;
                }

                // 初期処理中はサービス終了不可のため、疑似待ち
                m_UCSRelaySRV.Wait();
                // 停止中
                if (m_UCSRelaySRV.Status == NTService.NTServiceStatus.Stopped)
                {
                    return true;
                }

                // サービス停止処理へ進むかどうか確認
                if (ResultMessage(MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, 1300)
                    == DialogResult.Cancel)
                {
                    return false;
                }

                // サービス停止
                if (m_UCSRelaySRV.Stop() == NTService.NTServiceStatus.Stopped)
                {
                    return true;
                }
            }
            finally
            {
                timer1.Enabled = true;
            }
            return false;
        }
        #endregion

        #region timer1_Tick
        /// <summary>
        /// True while timer1_Tick is inside RefreshService; WaitRefresh polls it.
        /// </summary>
        private bool m_RefreshingService = false;
        /// <summary>
        /// Runs every second while timer1 is enabled; an error shows a message on each tick that
        /// fails, and the flag is cleared in finally either way.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // 通信の待ち合わせ
            m_RefreshingService = true;
            try
            {
                RefreshService();
            }
            catch (Exception ex)
            {
                ExceptionMessage(ex);
            }
            finally
            {
                // 通信の待ち合わせ解消
                m_RefreshingService = false;
            }
        }
        /// <summary>
        /// サービス再取得中の場合、再取得が完了するまで待ちます
        /// </summary>
        private void WaitRefresh()
        {
            // Turned off first so that no new tick can set the flag while the loop waits; callers
            // turn it back on in their finally blocks.
            timer1.Enabled = false;

            while (true)
            {
                // Repaints the form on each pass, then checks the flag every 500 ms until it is
                // clear.
                Refresh();
                if (!m_RefreshingService)
                {
                    return;
                }
                Thread.Sleep(500);
            }
        }
        #endregion

        #region contextMenuStrip1_Opening

        /// <summary>
        /// Sets the list context menu from the selection: none shows only Add; one shows Add, Edit
        /// and Remove; several show Add and Remove.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            this.SetCursorWait();
            try
            {
                if (listView1.SelectedItems.Count == 0)
                {
                    menuContextEditOwner.Enabled = false;
                    menuContextRemoveOwner.Enabled = false;
                }
                else if (listView1.SelectedItems.Count == 1)
                {
                    menuContextEditOwner.Enabled = true;
                    menuContextRemoveOwner.Enabled = true;
                }
                else
                {
                    menuContextEditOwner.Enabled = false;
                    menuContextRemoveOwner.Enabled = true;
                }

                // Each separator follows the item below it, so hidden items leave no separators
                // that lead nowhere.
                menuContextEditOwner.Visible = menuContextEditOwner.Enabled;
                menuContextSepEditOwner.Visible = menuContextEditOwner.Enabled;
                menuContextRemoveOwner.Visible = menuContextRemoveOwner.Enabled;
                menuContextSepRemoveOwner.Visible = menuContextRemoveOwner.Enabled;
            }
            catch (Exception ex)
            {
                ExceptionMessage(ex);
            }
            finally
            {
                this.SetCursorNormal();
            }
        }
        #endregion

        #region menuEditAddOwner_Click
        private void menuEditAddOwner_Click(object sender, EventArgs e)
        {
            this.SetCursorWait();
            try
            {
                doAddOwner();
            }
            catch (Exception ex)
            {
                ExceptionMessage(ex);
            }
            finally
            {
                this.SetCursorNormal();
            }
        }

        private void menuContextAddOwner_Click(object sender, EventArgs e)
        {
            this.SetCursorWait();
            try
            {
                doAddOwner();
            }
            catch (Exception ex)
            {
                ExceptionMessage(ex);
            }
            finally
            {
                this.SetCursorNormal();
            }
        }

        /// <summary>
        /// Nothing is saved unless both dialogs end with a result other than Cancel, first choosing
        /// an OwnerCD and then editing a new setting for it.
        /// </summary>
        private void doAddOwner()
        {
            using (FormSelectOwner FormSelectOwner = new FormSelectOwner(this))
            {
                if (FormSelectOwner.ShowDialog(this) == DialogResult.Cancel)
                {
                    return;
                }

                // Takes the OwnerCD from the selection dialog's text box; the edit dialog is
                // opened with true, unlike the false used for an existing owner.
                INIOwnerSetting INIOwnerSetting = new INIOwnerSetting(FormSelectOwner.textBoxOwnerCD.Text);
                using (FormEditOwner FormEditOwner = new FormEditOwner(INIOwnerSetting, true))
                {
                    if (FormEditOwner.ShowDialog(this) == DialogResult.Cancel)
                    {
                        return;
                    }
                }

                // Saved only after both dialogs succeed, then shown as a new row at the end of the
                // list.
                INIOwnerSetting.Save();

                doAddListViewItem(INIOwnerSetting);
            }
        }
        #endregion

        #region listView1_DoubleClick
        private void listView1_DoubleClick(object sender, EventArgs e)
        {
            this.SetCursorWait();
            try
            {
                doEditOwner();
            }
            catch (Exception ex)
            {
                ExceptionMessage(ex);
            }
            finally
            {
                this.SetCursorNormal();
            }
        }

        private void menuEditEditOwner_Click(object sender, EventArgs e)
        {
            this.SetCursorWait();
            try
            {
                doEditOwner();
            }
            catch (Exception ex)
            {
                ExceptionMessage(ex);
            }
            finally
            {
                this.SetCursorNormal();
            }

        }

        private void menuContextEditOwner_Click(object sender, EventArgs e)
        {
            this.SetCursorWait();
            try
            {
                doEditOwner();
            }
            catch (Exception ex)
            {
                ExceptionMessage(ex);
            }
            finally
            {
                this.SetCursorNormal();
            }
        }

        private void doEditOwner()
        {
            // Only exactly one selected row is edited; a double-click or menu click with none or
            // several selected does nothing.
            if (listView1.SelectedItems.Count != 1)
            {
                return;
            }
            ListViewItem item = listView1.SelectedItems[0];
            INIOwnerSetting INIOwnerSetting = (INIOwnerSetting)item.Tag;

            // The dialog edits the same setting object that the row's Tag holds, so a saved change
            // reaches the row without a new lookup.
            using (FormEditOwner FormEditOwner = new FormEditOwner(INIOwnerSetting, false))
            {
                if (FormEditOwner.ShowDialog(this) == DialogResult.Cancel)
                {
                    return;
                }
            }

            // Only the Enable column is rewritten afterwards; the OwnerCD column is left as it
            // was.
            INIOwnerSetting.Save();

            //契約者一覧の更新
            item.SubItems[1].Text = INIOwnerSetting.Enable.ToString();
        }

        #endregion

        #region menuEditRemoveOwner_Click
        private void menuEditRemoveOwner_Click(object sender, EventArgs e)
        {
            this.SetCursorWait();
            try
            {
                doRemoveOwner();
            }
            catch (Exception ex)
            {
                ExceptionMessage(ex);
            }
            finally
            {
                this.SetCursorNormal();
            }

        }

        private void menuContextRemoveOwner_Click(object sender, EventArgs e)
        {
            this.SetCursorWait();
            try
            {
                doRemoveOwner();
            }
            catch (Exception ex)
            {
                ExceptionMessage(ex);
            }
            finally
            {
                this.SetCursorNormal();
            }

        }

        /// <summary>
        /// Asks once for the whole selection, then deletes each setting and its row.
        /// </summary>
        private void doRemoveOwner()
        {
            if (listView1.SelectedItems.Count == 0)
            {
                return;
            }
            // Message 4100 receives the count formatted with grouping, for example 1234 selected
            // rows become "1,234".
            if (ResultMessage(MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, 4100, listView1.SelectedItems.Count.ToString("#,##0")) == DialogResult.Cancel)
            {
                return;
            }

            // If a Remove throws, rows already handled are gone, the rest remain, and EndUpdate
            // still runs.
            try
            {
                listView1.BeginUpdate();
                foreach (ListViewItem item in listView1.SelectedItems)
                {
                    ((INIOwnerSetting)item.Tag).Remove();
                    listView1.Items.Remove(item);
                }
            }
            finally
            {
                listView1.EndUpdate();
            }
        }
        #endregion
        #region contextMenuStrip2_Opening
        /// <summary>
        /// Reads the service status again before the status bar menu opens, so its Start/Stop items
        /// match the current state.
        /// </summary>
        private void contextMenuStrip2_Opening(object sender, CancelEventArgs e)
        {
            this.SetCursorWait();
            try
            {
                // サービスの状態取得
                RefreshService();
            }
            catch (Exception ex)
            {
                ExceptionMessage(ex);
            }
            finally
            {
                this.SetCursorNormal();
            }
        }
        #endregion
        #region listView1_SelectedIndexChanged
        /// <summary>
        /// Keeps the Edit menu in line with the list selection.
        /// </summary>
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SetCursorWait();
            try
            {
                // サービスメニュー設定
                doSetMenu();
            }
            catch (Exception ex)
            {
                ExceptionMessage(ex);
            }
            finally
            {
                this.SetCursorNormal();
            }
        }
        #endregion

        #region doSetMenu
        /// <summary>
        /// Uses the same selection rules as the list context menu: Edit needs exactly one row,
        /// Remove needs at least one, and hidden items take their separators with them.
        /// </summary>
        private void doSetMenu()
        {
            // 項目が未選択の場合
            if (listView1.SelectedItems.Count == 0)
            {
                menuEditEditOwner.Enabled = false;
                menuEditRemoveOwner.Enabled = false;
            }
            // 項目選択１の場合
            else if (listView1.SelectedItems.Count == 1)
            {
                menuEditEditOwner.Enabled = true;
                menuEditRemoveOwner.Enabled = true;
            }
            // 項目選択複数の場合
            else
            {
                menuEditEditOwner.Enabled = false;
                menuEditRemoveOwner.Enabled = true;
            }

            menuEditEditOwner.Visible = menuEditEditOwner.Enabled;
            menuEditSepEditOwner.Visible = menuEditEditOwner.Enabled;
            menuEditRemoveOwner.Visible = menuEditRemoveOwner.Enabled;
            menuEditSepRemoveOwner.Visible = menuEditRemoveOwner.Enabled;
        }

        #endregion
    }
}
