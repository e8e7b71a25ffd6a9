/*
 * Edits one connection settings object that the caller's load callback supplies. On Load the
 * callback must set INIRelayENV, or the form closes at once; otherwise the title gets the settings
 * file path and the controls take its values. OK writes back the trimmed FQDN and access ID, the
 * port, the timeout and the untrimmed secret key, then calls Save. Only a successful save closes
 * the form with OK; a failure shows the error and leaves the form open for correction.
 */
using System;
using lorrevia.com.Bridge.Common;
using lorrevia.com.UCS.Relay.Common;

namespace UCSRelaySetting
{
    /// <summary>
    /// Shows the values of a connection settings file and saves them on OK. Which file it is, the
    /// load callback decides; without one set the window closes.
    /// </summary>
    public partial class FormRelaySetting : FormBase
    {
        public INIRelayENV INIRelayENV { get; set; }

        public FormRelaySetting(string inSystemCD, ResourceBase inResourceBase, Action<FormRelaySetting> inLoad)
            : base(inSystemCD, inResourceBase)
        {
            InitializeComponent();
            Load += (sender, e) =>
            {
                inLoad(this);
                if (INIRelayENV == null)
                {
                    Close();
                    return;
                }
                Text = Text + " - " + INIRelayENV.INIFile.FilePath;
                textBoxFQDN.Text = INIRelayENV.FQDN;
                // Assigning a Value outside the designer ranges (port 1 to 65535, timeout 1000 to
                // 3600000) makes NumericUpDown throw, so a stored value outside them fails here
                // during Load.
                numericPort.Value = INIRelayENV.Port;
                numericTimeout.Value = INIRelayENV.HttpTimeoutMilliseconds;
                textBoxAccessID.Text = INIRelayENV.AccessID;
                textBoxSecretAccessKey.Text = INIRelayENV.SecretAccessKey;
            };
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            SetCursorWait();
            try
            {
                INIRelayENV.FQDN = textBoxFQDN.Text.Trim();
                INIRelayENV.Port = (int)numericPort.Value;
                INIRelayENV.HttpTimeoutMilliseconds = (int)numericTimeout.Value;
                INIRelayENV.AccessID = textBoxAccessID.Text.Trim();
                INIRelayENV.SecretAccessKey = textBoxSecretAccessKey.Text;
                INIRelayENV.Save();
                DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                ExceptionMessage(ex);
            }
            finally
            {
                SetCursorNormal();
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }
    }
}
