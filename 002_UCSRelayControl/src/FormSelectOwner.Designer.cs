namespace UCSRelayControl
{
    partial class FormSelectOwner
    {
        private System.ComponentModel.IContainer components = null;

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
            this.listViewOwners = new System.Windows.Forms.ListView();
            this.columnHeaderOwnerCD = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeaderOwnerName = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.labelOwnerCD = new System.Windows.Forms.Label();
            this.textBoxOwnerCD = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listViewOwners
            // 
            this.listViewOwners.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderOwnerCD,
            this.columnHeaderOwnerName});
            this.listViewOwners.FullRowSelect = true;
            this.listViewOwners.HideSelection = false;
            this.listViewOwners.Location = new System.Drawing.Point(12, 12);
            this.listViewOwners.MultiSelect = false;
            this.listViewOwners.Name = "listViewOwners";
            this.listViewOwners.Size = new System.Drawing.Size(360, 200);
            this.listViewOwners.TabIndex = 0;
            this.listViewOwners.UseCompatibleStateImageBehavior = false;
            this.listViewOwners.View = System.Windows.Forms.View.Details;
            this.listViewOwners.SelectedIndexChanged += new System.EventHandler(this.listViewOwners_SelectedIndexChanged);
            this.listViewOwners.DoubleClick += new System.EventHandler(this.listViewOwners_DoubleClick);
            // 
            // columnHeaderOwnerCD
            // 
            this.columnHeaderOwnerCD.Text = "OwnerCD";
            this.columnHeaderOwnerCD.Width = 150;
            // 
            // columnHeaderOwnerName
            // 
            this.columnHeaderOwnerName.Text = "Name";
            this.columnHeaderOwnerName.Width = 190;
            // 
            // labelOwnerCD
            // 
            this.labelOwnerCD.AutoSize = true;
            this.labelOwnerCD.Location = new System.Drawing.Point(12, 225);
            this.labelOwnerCD.Name = "labelOwnerCD";
            this.labelOwnerCD.Text = "OwnerCD:";
            // 
            // textBoxOwnerCD
            // 
            this.textBoxOwnerCD.Location = new System.Drawing.Point(80, 222);
            this.textBoxOwnerCD.Name = "textBoxOwnerCD";
            this.textBoxOwnerCD.ReadOnly = true;
            this.textBoxOwnerCD.Size = new System.Drawing.Size(292, 20);
            this.textBoxOwnerCD.TabIndex = 1;
            // 
            // buttonOK
            // 
            this.buttonOK.Enabled = false;
            this.buttonOK.Location = new System.Drawing.Point(216, 254);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 25);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(297, 254);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 25);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // FormSelectOwner
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(384, 291);
            this.Controls.Add(this.listViewOwners);
            this.Controls.Add(this.labelOwnerCD);
            this.Controls.Add(this.textBoxOwnerCD);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSelectOwner";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select Owner";
            this.Load += new System.EventHandler(this.FormSelectOwner_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ListView listViewOwners;
        private System.Windows.Forms.ColumnHeader columnHeaderOwnerCD;
        private System.Windows.Forms.ColumnHeader columnHeaderOwnerName;
        private System.Windows.Forms.Label labelOwnerCD;
        public System.Windows.Forms.TextBox textBoxOwnerCD;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
