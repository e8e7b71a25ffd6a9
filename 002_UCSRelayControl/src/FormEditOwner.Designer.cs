namespace UCSRelayControl {
	partial class FormEditOwner {
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			this.labelOwnerCD = new System.Windows.Forms.Label();
			this.textBoxOwnerCD = new System.Windows.Forms.TextBox();
			this.labelRelayType = new System.Windows.Forms.Label();
			this.comboBoxRelayType = new System.Windows.Forms.ComboBox();
			this.labelCommandPath = new System.Windows.Forms.Label();
			this.textBoxCommandPath = new System.Windows.Forms.TextBox();
			this.buttonRef = new System.Windows.Forms.Button();
			this.labelArguments = new System.Windows.Forms.Label();
			this.textBoxArguments = new System.Windows.Forms.TextBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.checkBoxEnable = new System.Windows.Forms.CheckBox();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.labelAcceptReturnCodes = new System.Windows.Forms.Label();
			this.textBoxAcceptReturnCodes = new System.Windows.Forms.TextBox();
			this.labelRelayFileEncode = new System.Windows.Forms.Label();
			this.comboBoxRelayFileEncode = new System.Windows.Forms.ComboBox();
			this.labelNotRelayReturnCodes = new System.Windows.Forms.Label();
			this.textBoxNotRelayReturnCodes = new System.Windows.Forms.TextBox();
			this.checkBoxStandardErrorOutput = new System.Windows.Forms.CheckBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.textBoxCommandExclusiveString = new System.Windows.Forms.TextBox();
			this.labelCommandExclusiveString = new System.Windows.Forms.Label();
			this.checkBoxCommandExclusive = new System.Windows.Forms.CheckBox();
			this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			this.buttonRefWorkingDirectoryPath = new System.Windows.Forms.Button();
			this.textBoxWorkingDirectoryPath = new System.Windows.Forms.TextBox();
			this.labelWorkingDirectoryPath = new System.Windows.Forms.Label();
			this.labelSelectType = new System.Windows.Forms.Label();
			this.comboBoxSelectType = new System.Windows.Forms.ComboBox();
			this.checkBoxCustom = new System.Windows.Forms.CheckBox();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelOwnerCD
			// 
			this.labelOwnerCD.AutoSize = true;
			this.labelOwnerCD.Location = new System.Drawing.Point(15, 13);
			this.labelOwnerCD.Name = "labelOwnerCD";
			this.labelOwnerCD.Size = new System.Drawing.Size(57, 12);
			this.labelOwnerCD.TabIndex = 0;
			this.labelOwnerCD.Text = "Owner CD";
			// 
			// textBoxOwnerCD
			// 
			this.textBoxOwnerCD.Location = new System.Drawing.Point(15, 29);
			this.textBoxOwnerCD.Name = "textBoxOwnerCD";
			this.textBoxOwnerCD.ReadOnly = true;
			this.textBoxOwnerCD.Size = new System.Drawing.Size(217, 19);
			this.textBoxOwnerCD.TabIndex = 1;
			this.textBoxOwnerCD.TabStop = false;
			// 
			// labelRelayType
			// 
			this.labelRelayType.AutoSize = true;
			this.labelRelayType.Location = new System.Drawing.Point(15, 110);
			this.labelRelayType.Name = "labelRelayType";
			this.labelRelayType.Size = new System.Drawing.Size(63, 12);
			this.labelRelayType.TabIndex = 6;
			this.labelRelayType.Text = "Relay Type";
			// 
			// comboBoxRelayType
			// 
			this.comboBoxRelayType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxRelayType.FormattingEnabled = true;
			this.comboBoxRelayType.Items.AddRange(new object[] {
            "All Messages",
            "First Message",
            "Batch"});
			this.comboBoxRelayType.Location = new System.Drawing.Point(15, 126);
			this.comboBoxRelayType.Name = "comboBoxRelayType";
			this.comboBoxRelayType.Size = new System.Drawing.Size(217, 20);
			this.comboBoxRelayType.TabIndex = 7;
			this.comboBoxRelayType.SelectedIndexChanged += new System.EventHandler(this.comboBoxRelayType_SelectedIndexChanged);
			// 
			// labelCommandPath
			// 
			this.labelCommandPath.AutoSize = true;
			this.labelCommandPath.Location = new System.Drawing.Point(15, 164);
			this.labelCommandPath.Name = "labelCommandPath";
			this.labelCommandPath.Size = new System.Drawing.Size(82, 12);
			this.labelCommandPath.TabIndex = 10;
			this.labelCommandPath.Text = "Command Path";
			// 
			// textBoxCommandPath
			// 
			this.textBoxCommandPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxCommandPath.Location = new System.Drawing.Point(15, 180);
			this.textBoxCommandPath.Name = "textBoxCommandPath";
			this.textBoxCommandPath.Size = new System.Drawing.Size(285, 19);
			this.textBoxCommandPath.TabIndex = 11;
			// 
			// buttonRef
			// 
			this.buttonRef.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonRef.Location = new System.Drawing.Point(306, 178);
			this.buttonRef.Name = "buttonRef";
			this.buttonRef.Size = new System.Drawing.Size(48, 23);
			this.buttonRef.TabIndex = 12;
			this.buttonRef.Text = "Ref...";
			this.buttonRef.UseVisualStyleBackColor = true;
			this.buttonRef.Click += new System.EventHandler(this.buttonRef_Click);
			// 
			// labelArguments
			// 
			this.labelArguments.AutoSize = true;
			this.labelArguments.Location = new System.Drawing.Point(15, 249);
			this.labelArguments.Name = "labelArguments";
			this.labelArguments.Size = new System.Drawing.Size(60, 12);
			this.labelArguments.TabIndex = 16;
			this.labelArguments.Text = "Arguments";
			// 
			// textBoxArguments
			// 
			this.textBoxArguments.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxArguments.Location = new System.Drawing.Point(15, 264);
			this.textBoxArguments.Multiline = true;
			this.textBoxArguments.Name = "textBoxArguments";
			this.textBoxArguments.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBoxArguments.Size = new System.Drawing.Size(339, 59);
			this.textBoxArguments.TabIndex = 17;
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOK.Location = new System.Drawing.Point(198, 545);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 24;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(279, 545);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 25;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// checkBoxEnable
			// 
			this.checkBoxEnable.AutoSize = true;
			this.checkBoxEnable.Location = new System.Drawing.Point(248, 31);
			this.checkBoxEnable.Name = "checkBoxEnable";
			this.checkBoxEnable.Size = new System.Drawing.Size(58, 16);
			this.checkBoxEnable.TabIndex = 2;
			this.checkBoxEnable.Text = "Enable";
			this.checkBoxEnable.UseVisualStyleBackColor = true;
			// 
			// labelAcceptReturnCodes
			// 
			this.labelAcceptReturnCodes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.labelAcceptReturnCodes.AutoSize = true;
			this.labelAcceptReturnCodes.Location = new System.Drawing.Point(15, 334);
			this.labelAcceptReturnCodes.Name = "labelAcceptReturnCodes";
			this.labelAcceptReturnCodes.Size = new System.Drawing.Size(115, 12);
			this.labelAcceptReturnCodes.TabIndex = 18;
			this.labelAcceptReturnCodes.Text = "Accept Return Codes";
			// 
			// textBoxAcceptReturnCodes
			// 
			this.textBoxAcceptReturnCodes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxAcceptReturnCodes.Location = new System.Drawing.Point(15, 350);
			this.textBoxAcceptReturnCodes.Name = "textBoxAcceptReturnCodes";
			this.textBoxAcceptReturnCodes.Size = new System.Drawing.Size(339, 19);
			this.textBoxAcceptReturnCodes.TabIndex = 19;
			// 
			// labelRelayFileEncode
			// 
			this.labelRelayFileEncode.AutoSize = true;
			this.labelRelayFileEncode.Location = new System.Drawing.Point(248, 110);
			this.labelRelayFileEncode.Name = "labelRelayFileEncode";
			this.labelRelayFileEncode.Size = new System.Drawing.Size(98, 12);
			this.labelRelayFileEncode.TabIndex = 8;
			this.labelRelayFileEncode.Text = "Relay File Encode";
			// 
			// comboBoxRelayFileEncode
			// 
			this.comboBoxRelayFileEncode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxRelayFileEncode.FormattingEnabled = true;
			this.comboBoxRelayFileEncode.Items.AddRange(new object[] {
            "UTF-8",
            "Default"});
			this.comboBoxRelayFileEncode.Location = new System.Drawing.Point(248, 126);
			this.comboBoxRelayFileEncode.Name = "comboBoxRelayFileEncode";
			this.comboBoxRelayFileEncode.Size = new System.Drawing.Size(106, 20);
			this.comboBoxRelayFileEncode.TabIndex = 9;
			// 
			// labelNotRelayReturnCodes
			// 
			this.labelNotRelayReturnCodes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.labelNotRelayReturnCodes.AutoSize = true;
			this.labelNotRelayReturnCodes.Location = new System.Drawing.Point(15, 376);
			this.labelNotRelayReturnCodes.Name = "labelNotRelayReturnCodes";
			this.labelNotRelayReturnCodes.Size = new System.Drawing.Size(130, 12);
			this.labelNotRelayReturnCodes.TabIndex = 20;
			this.labelNotRelayReturnCodes.Text = "Not Relay Return Codes";
			// 
			// textBoxNotRelayReturnCodes
			// 
			this.textBoxNotRelayReturnCodes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxNotRelayReturnCodes.Location = new System.Drawing.Point(15, 392);
			this.textBoxNotRelayReturnCodes.Name = "textBoxNotRelayReturnCodes";
			this.textBoxNotRelayReturnCodes.Size = new System.Drawing.Size(339, 19);
			this.textBoxNotRelayReturnCodes.TabIndex = 21;
			// 
			// checkBoxStandardErrorOutput
			// 
			this.checkBoxStandardErrorOutput.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.checkBoxStandardErrorOutput.AutoSize = true;
			this.checkBoxStandardErrorOutput.Location = new System.Drawing.Point(15, 420);
			this.checkBoxStandardErrorOutput.Name = "checkBoxStandardErrorOutput";
			this.checkBoxStandardErrorOutput.Size = new System.Drawing.Size(172, 16);
			this.checkBoxStandardErrorOutput.TabIndex = 22;
			this.checkBoxStandardErrorOutput.Text = "Check Standard Error Output";
			this.checkBoxStandardErrorOutput.UseVisualStyleBackColor = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.textBoxCommandExclusiveString);
			this.groupBox1.Controls.Add(this.labelCommandExclusiveString);
			this.groupBox1.Controls.Add(this.checkBoxCommandExclusive);
			this.groupBox1.Location = new System.Drawing.Point(15, 439);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(339, 100);
			this.groupBox1.TabIndex = 23;
			this.groupBox1.TabStop = false;
			// 
			// textBoxCommandExclusiveString
			// 
			this.textBoxCommandExclusiveString.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxCommandExclusiveString.Location = new System.Drawing.Point(26, 66);
			this.textBoxCommandExclusiveString.Multiline = true;
			this.textBoxCommandExclusiveString.Name = "textBoxCommandExclusiveString";
			this.textBoxCommandExclusiveString.Size = new System.Drawing.Size(288, 19);
			this.textBoxCommandExclusiveString.TabIndex = 3;
			// 
			// labelCommandExclusiveString
			// 
			this.labelCommandExclusiveString.AutoSize = true;
			this.labelCommandExclusiveString.Location = new System.Drawing.Point(26, 51);
			this.labelCommandExclusiveString.Name = "labelCommandExclusiveString";
			this.labelCommandExclusiveString.Size = new System.Drawing.Size(142, 12);
			this.labelCommandExclusiveString.TabIndex = 2;
			this.labelCommandExclusiveString.Text = "Command Exclusive String";
			// 
			// checkBoxCommandExclusive
			// 
			this.checkBoxCommandExclusive.AutoSize = true;
			this.checkBoxCommandExclusive.Checked = true;
			this.checkBoxCommandExclusive.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxCommandExclusive.Location = new System.Drawing.Point(26, 18);
			this.checkBoxCommandExclusive.Name = "checkBoxCommandExclusive";
			this.checkBoxCommandExclusive.Size = new System.Drawing.Size(127, 16);
			this.checkBoxCommandExclusive.TabIndex = 1;
			this.checkBoxCommandExclusive.Text = "Command Exclusive";
			this.checkBoxCommandExclusive.UseVisualStyleBackColor = true;
			this.checkBoxCommandExclusive.CheckedChanged += new System.EventHandler(this.checkBoxCommandExclusive_CheckedChanged);
			// 
			// folderBrowserDialog1
			// 
			this.folderBrowserDialog1.Description = "Select Working Directory";
			this.folderBrowserDialog1.ShowNewFolderButton = false;
			// 
			// buttonRefWorkingDirectoryPath
			// 
			this.buttonRefWorkingDirectoryPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonRefWorkingDirectoryPath.Location = new System.Drawing.Point(306, 221);
			this.buttonRefWorkingDirectoryPath.Name = "buttonRefWorkingDirectoryPath";
			this.buttonRefWorkingDirectoryPath.Size = new System.Drawing.Size(48, 23);
			this.buttonRefWorkingDirectoryPath.TabIndex = 15;
			this.buttonRefWorkingDirectoryPath.Text = "Ref...";
			this.buttonRefWorkingDirectoryPath.UseVisualStyleBackColor = true;
			this.buttonRefWorkingDirectoryPath.Click += new System.EventHandler(this.buttonRefWorkingDirectoryPath_Click);
			// 
			// textBoxWorkingDirectoryPath
			// 
			this.textBoxWorkingDirectoryPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxWorkingDirectoryPath.Location = new System.Drawing.Point(15, 223);
			this.textBoxWorkingDirectoryPath.Name = "textBoxWorkingDirectoryPath";
			this.textBoxWorkingDirectoryPath.Size = new System.Drawing.Size(285, 19);
			this.textBoxWorkingDirectoryPath.TabIndex = 14;
			// 
			// labelWorkingDirectoryPath
			// 
			this.labelWorkingDirectoryPath.AutoSize = true;
			this.labelWorkingDirectoryPath.Location = new System.Drawing.Point(15, 209);
			this.labelWorkingDirectoryPath.Name = "labelWorkingDirectoryPath";
			this.labelWorkingDirectoryPath.Size = new System.Drawing.Size(123, 12);
			this.labelWorkingDirectoryPath.TabIndex = 13;
			this.labelWorkingDirectoryPath.Text = "Working Directory Path";
			// 
			// labelSelectType
			// 
			this.labelSelectType.AutoSize = true;
			this.labelSelectType.Location = new System.Drawing.Point(15, 60);
			this.labelSelectType.Name = "labelSelectType";
			this.labelSelectType.Size = new System.Drawing.Size(66, 12);
			this.labelSelectType.TabIndex = 3;
			this.labelSelectType.Text = "Select Type";
			// 
			// comboBoxSelectType
			// 
			this.comboBoxSelectType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxSelectType.FormattingEnabled = true;
			this.comboBoxSelectType.Items.AddRange(new object[] {
            "Unconfirmed Error Messages",
            "Unexcepted Error Messages",
            "All Error Messages",
            "All Messages"});
			this.comboBoxSelectType.Location = new System.Drawing.Point(15, 76);
			this.comboBoxSelectType.Name = "comboBoxSelectType";
			this.comboBoxSelectType.Size = new System.Drawing.Size(217, 20);
			this.comboBoxSelectType.TabIndex = 4;
			// 
			// checkBoxCustom
			// 
			this.checkBoxCustom.AutoSize = true;
			this.checkBoxCustom.Location = new System.Drawing.Point(248, 78);
			this.checkBoxCustom.Name = "checkBoxCustom";
			this.checkBoxCustom.Size = new System.Drawing.Size(98, 16);
			this.checkBoxCustom.TabIndex = 5;
			this.checkBoxCustom.Text = "Custom Watch";
			this.checkBoxCustom.UseVisualStyleBackColor = true;
			// 
			// FormEditOwner
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(366, 580);
			this.ControlBox = false;
			this.Controls.Add(this.checkBoxCustom);
			this.Controls.Add(this.comboBoxSelectType);
			this.Controls.Add(this.labelSelectType);
			this.Controls.Add(this.buttonRefWorkingDirectoryPath);
			this.Controls.Add(this.textBoxWorkingDirectoryPath);
			this.Controls.Add(this.labelWorkingDirectoryPath);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.checkBoxStandardErrorOutput);
			this.Controls.Add(this.textBoxNotRelayReturnCodes);
			this.Controls.Add(this.labelNotRelayReturnCodes);
			this.Controls.Add(this.comboBoxRelayFileEncode);
			this.Controls.Add(this.labelRelayFileEncode);
			this.Controls.Add(this.textBoxAcceptReturnCodes);
			this.Controls.Add(this.labelAcceptReturnCodes);
			this.Controls.Add(this.checkBoxEnable);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.textBoxArguments);
			this.Controls.Add(this.labelArguments);
			this.Controls.Add(this.buttonRef);
			this.Controls.Add(this.textBoxCommandPath);
			this.Controls.Add(this.labelCommandPath);
			this.Controls.Add(this.comboBoxRelayType);
			this.Controls.Add(this.labelRelayType);
			this.Controls.Add(this.textBoxOwnerCD);
			this.Controls.Add(this.labelOwnerCD);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(382, 617);
			this.Name = "FormEditOwner";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "FormEditOwner";
			this.Shown += new System.EventHandler(this.FormEditOwner_Shown);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label labelOwnerCD;
		private System.Windows.Forms.TextBox textBoxOwnerCD;
		private System.Windows.Forms.Label labelRelayType;
		private System.Windows.Forms.ComboBox comboBoxRelayType;
		private System.Windows.Forms.Label labelCommandPath;
		private System.Windows.Forms.TextBox textBoxCommandPath;
		private System.Windows.Forms.Button buttonRef;
		private System.Windows.Forms.Label labelArguments;
		private System.Windows.Forms.TextBox textBoxArguments;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.CheckBox checkBoxEnable;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.Label labelAcceptReturnCodes;
		private System.Windows.Forms.TextBox textBoxAcceptReturnCodes;
		private System.Windows.Forms.Label labelRelayFileEncode;
		private System.Windows.Forms.ComboBox comboBoxRelayFileEncode;
		private System.Windows.Forms.Label labelNotRelayReturnCodes;
		private System.Windows.Forms.TextBox textBoxNotRelayReturnCodes;
		private System.Windows.Forms.CheckBox checkBoxStandardErrorOutput;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox textBoxCommandExclusiveString;
		private System.Windows.Forms.Label labelCommandExclusiveString;
		private System.Windows.Forms.CheckBox checkBoxCommandExclusive;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
		private System.Windows.Forms.Button buttonRefWorkingDirectoryPath;
		private System.Windows.Forms.TextBox textBoxWorkingDirectoryPath;
		private System.Windows.Forms.Label labelWorkingDirectoryPath;
		private System.Windows.Forms.Label labelSelectType;
		private System.Windows.Forms.ComboBox comboBoxSelectType;
		private System.Windows.Forms.CheckBox checkBoxCustom;
	}
}
