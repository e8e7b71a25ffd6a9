namespace UCSRelaySetting
{
    partial class FormRelaySetting
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labelFQDN;
        private System.Windows.Forms.TextBox textBoxFQDN;
        private System.Windows.Forms.Label labelPort;
        private System.Windows.Forms.NumericUpDown numericPort;
        private System.Windows.Forms.Label labelTimeout;
        private System.Windows.Forms.NumericUpDown numericTimeout;
        private System.Windows.Forms.Label labelAccessID;
        private System.Windows.Forms.TextBox textBoxAccessID;
        private System.Windows.Forms.Label labelSecretAccessKey;
        private System.Windows.Forms.TextBox textBoxSecretAccessKey;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        public System.Windows.Forms.OpenFileDialog openFileDialog1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelFQDN = new System.Windows.Forms.Label();
            this.textBoxFQDN = new System.Windows.Forms.TextBox();
            this.labelPort = new System.Windows.Forms.Label();
            this.numericPort = new System.Windows.Forms.NumericUpDown();
            this.labelTimeout = new System.Windows.Forms.Label();
            this.numericTimeout = new System.Windows.Forms.NumericUpDown();
            this.labelAccessID = new System.Windows.Forms.Label();
            this.textBoxAccessID = new System.Windows.Forms.TextBox();
            this.labelSecretAccessKey = new System.Windows.Forms.Label();
            this.textBoxSecretAccessKey = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            this.labelFQDN.AutoSize = true;
            this.labelFQDN.Location = new System.Drawing.Point(12, 18);
            this.labelFQDN.Name = "labelFQDN";
            this.labelFQDN.Text = "FQDN:";
            this.textBoxFQDN.Location = new System.Drawing.Point(140, 15);
            this.textBoxFQDN.Name = "textBoxFQDN";
            this.textBoxFQDN.Size = new System.Drawing.Size(260, 20);
            this.textBoxFQDN.TabIndex = 0;
            this.labelPort.AutoSize = true;
            this.labelPort.Location = new System.Drawing.Point(12, 50);
            this.labelPort.Name = "labelPort";
            this.labelPort.Text = "Port:";
            this.numericPort.Location = new System.Drawing.Point(140, 47);
            this.numericPort.Name = "numericPort";
            this.numericPort.Size = new System.Drawing.Size(260, 20);
            this.numericPort.TabIndex = 1;
            this.labelTimeout.AutoSize = true;
            this.labelTimeout.Location = new System.Drawing.Point(12, 82);
            this.labelTimeout.Name = "labelTimeout";
            this.labelTimeout.Text = "HTTP timeout (ms):";
            this.numericTimeout.Location = new System.Drawing.Point(140, 79);
            this.numericTimeout.Name = "numericTimeout";
            this.numericTimeout.Size = new System.Drawing.Size(260, 20);
            this.numericTimeout.TabIndex = 2;
            this.labelAccessID.AutoSize = true;
            this.labelAccessID.Location = new System.Drawing.Point(12, 114);
            this.labelAccessID.Name = "labelAccessID";
            this.labelAccessID.Text = "Access ID:";
            this.textBoxAccessID.Location = new System.Drawing.Point(140, 111);
            this.textBoxAccessID.Name = "textBoxAccessID";
            this.textBoxAccessID.Size = new System.Drawing.Size(260, 20);
            this.textBoxAccessID.TabIndex = 3;
            this.labelSecretAccessKey.AutoSize = true;
            this.labelSecretAccessKey.Location = new System.Drawing.Point(12, 146);
            this.labelSecretAccessKey.Name = "labelSecretAccessKey";
            this.labelSecretAccessKey.Text = "Secret access key:";
            this.textBoxSecretAccessKey.Location = new System.Drawing.Point(140, 143);
            this.textBoxSecretAccessKey.Name = "textBoxSecretAccessKey";
            this.textBoxSecretAccessKey.Size = new System.Drawing.Size(260, 20);
            this.textBoxSecretAccessKey.TabIndex = 4;
            this.numericPort.Minimum = 1;
            this.numericPort.Maximum = 65535;
            this.numericTimeout.Minimum = 1000;
            this.numericTimeout.Maximum = 3600000;
            this.numericTimeout.Increment = 1000;
            this.textBoxSecretAccessKey.UseSystemPasswordChar = true;
            this.buttonOK.Location = new System.Drawing.Point(244, 185);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 25);
            this.buttonOK.TabIndex = 5;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(325, 185);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 25);
            this.buttonCancel.TabIndex = 6;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(414, 222);
            this.Controls.Add(this.labelFQDN);
            this.Controls.Add(this.textBoxFQDN);
            this.Controls.Add(this.labelPort);
            this.Controls.Add(this.numericPort);
            this.Controls.Add(this.labelTimeout);
            this.Controls.Add(this.numericTimeout);
            this.Controls.Add(this.labelAccessID);
            this.Controls.Add(this.textBoxAccessID);
            this.Controls.Add(this.labelSecretAccessKey);
            this.Controls.Add(this.textBoxSecretAccessKey);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FormRelaySetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "UCS Relay Setting";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
