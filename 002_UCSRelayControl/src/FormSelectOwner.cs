/*
 * Fills a single-select list with the owner codes and names from the main form's
 * JsonOwnerDictionary, skipping each code the main form's ContainOwnerCD reports it already has,
 * and lets the user confirm one. Selecting a row copies its code into the public textBoxOwnerCD
 * and enables OK only when that code is not empty. A double-click goes through OK's PerformClick,
 * which does nothing while OK is disabled. The caller reads textBoxOwnerCD after a DialogResult of
 * OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using lorrevia.com.Bridge.Common;
using lorrevia.com.UCS.Json;

namespace UCSRelayControl
{
    /// <summary>
    /// Picks an owner from the server's owner list, leaving out the owners already listed in the
    /// main window; the pick lands in textBoxOwnerCD.
    /// </summary>
    public partial class FormSelectOwner : FormBase
    {
        private readonly FormMain m_FormMain;

        public FormSelectOwner(FormMain inFormMain) : base(true)
        {
            InitializeComponent();
            m_FormMain = inFormMain;
        }

        private void FormSelectOwner_Load(object sender, EventArgs e)
        {
            SetCursorWait();
            try
            {
                foreach (KeyValuePair<string, JsonOwner> _Owner in m_FormMain.JsonOwnerDictionary)
                {
                    if (!m_FormMain.ContainOwnerCD(_Owner.Key))
                    {
                        ListViewItem _Item = new ListViewItem(_Owner.Key);
                        _Item.SubItems.Add(_Owner.Value.OwnerName);
                        listViewOwners.Items.Add(_Item);
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure while filling the list shows the error, then cancels and closes the
                // dialog, so the caller gets Cancel rather than a partly filled list.
                ExceptionMessage(ex);
                DialogResult = DialogResult.Cancel;
                Close();
            }
            finally
            {
                SetCursorNormal();
            }
        }

        private void listViewOwners_SelectedIndexChanged(object sender, EventArgs e)
        {
            textBoxOwnerCD.Text = listViewOwners.SelectedItems.Count == 1 ? listViewOwners.SelectedItems[0].Text : string.Empty;
            buttonOK.Enabled = textBoxOwnerCD.Text.Length > 0;
        }

        private void listViewOwners_DoubleClick(object sender, EventArgs e)
        {
            buttonOK.PerformClick();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
