namespace DorraNo.forms
{
	using System.Windows.Forms;

	public partial class MergeSelect
	{
		/// <summary>
		/// The method is used to clean up any resources being used.
		/// </summary>

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// The method is required for Designer support - do not modify the contents of this method in the code editor.
		/// </summary>

		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.DataShareCheckBox = new System.Windows.Forms.CheckBox();
            this.OkBtn = new System.Windows.Forms.Button();
            this.CancelBtn = new System.Windows.Forms.Button();
            this.ToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.DataPackCheckBox = new System.Windows.Forms.CheckBox();
            this.OpenCheckBox = new System.Windows.Forms.CheckBox();
            this.DataStoreCheckBox = new System.Windows.Forms.CheckBox();
            this.CreateCheckBox = new System.Windows.Forms.CheckBox();
            this.ViewDataPackBtn = new System.Windows.Forms.Button();
            this.ViewDataShareBtn = new System.Windows.Forms.Button();
            this.ViewDataStoreBtn = new System.Windows.Forms.Button();
            this.CreateDataPackBtn = new System.Windows.Forms.Button();
            this.OpenDataPackBtn = new System.Windows.Forms.Button();
            this.EditDataPackBtn = new System.Windows.Forms.Button();
            this.EditDataShareBtn = new System.Windows.Forms.Button();
            this.EditDataStoreBtn = new System.Windows.Forms.Button();
            this.MergeBtn = new System.Windows.Forms.Button();
            this.ViewBtn = new System.Windows.Forms.Button();
            this.SaveBtn = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // DataShareCheckBox
            // 
            this.DataShareCheckBox.AutoSize = true;
            this.DataShareCheckBox.Enabled = false;
            this.DataShareCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DataShareCheckBox.Location = new System.Drawing.Point(26, 98);
            this.DataShareCheckBox.Name = "DataShareCheckBox";
            this.DataShareCheckBox.Size = new System.Drawing.Size(213, 20);
            this.DataShareCheckBox.TabIndex = 64;
            this.DataShareCheckBox.Text = "The currently active Data Share";
            this.ToolTip.SetToolTip(this.DataShareCheckBox, "Merge the currently active Data Share");
            this.DataShareCheckBox.UseVisualStyleBackColor = true;
            this.DataShareCheckBox.CheckedChanged += new System.EventHandler(this.DataShareCheckBox_CheckedChanged);
            // 
            // OkBtn
            // 
            this.OkBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OkBtn.BackColor = System.Drawing.SystemColors.ControlDark;
            this.OkBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkBtn.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OkBtn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.OkBtn.Location = new System.Drawing.Point(486, 271);
            this.OkBtn.Margin = new System.Windows.Forms.Padding(2);
            this.OkBtn.Name = "OkBtn";
            this.OkBtn.Size = new System.Drawing.Size(100, 40);
            this.OkBtn.TabIndex = 66;
            this.OkBtn.Text = "OK";
            this.ToolTip.SetToolTip(this.OkBtn, "Close this form and update the appropriate currently active DataPack / DataShare" +
        " / DataStore");
            this.OkBtn.UseVisualStyleBackColor = false;
            this.OkBtn.Click += new System.EventHandler(this.OkBtn_Click);
            // 
            // CancelBtn
            // 
            this.CancelBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CancelBtn.BackColor = System.Drawing.SystemColors.ControlDark;
            this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBtn.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CancelBtn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CancelBtn.Location = new System.Drawing.Point(371, 271);
            this.CancelBtn.Margin = new System.Windows.Forms.Padding(2);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new System.Drawing.Size(100, 40);
            this.CancelBtn.TabIndex = 67;
            this.CancelBtn.Text = "Cancel";
            this.ToolTip.SetToolTip(this.CancelBtn, "Cancel this merge operation and close this form");
            this.CancelBtn.UseVisualStyleBackColor = false;
            // 
            // DataPackCheckBox
            // 
            this.DataPackCheckBox.AutoSize = true;
            this.DataPackCheckBox.Enabled = false;
            this.DataPackCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DataPackCheckBox.Location = new System.Drawing.Point(26, 59);
            this.DataPackCheckBox.Name = "DataPackCheckBox";
            this.DataPackCheckBox.Size = new System.Drawing.Size(208, 20);
            this.DataPackCheckBox.TabIndex = 72;
            this.DataPackCheckBox.Text = "The currently active Data Pack";
            this.ToolTip.SetToolTip(this.DataPackCheckBox, "Merge the currently active Data Pack");
            this.DataPackCheckBox.UseVisualStyleBackColor = true;
            this.DataPackCheckBox.CheckedChanged += new System.EventHandler(this.DataPackCheckBox_CheckedChanged);
            // 
            // OpenCheckBox
            // 
            this.OpenCheckBox.AutoSize = true;
            this.OpenCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OpenCheckBox.Location = new System.Drawing.Point(26, 223);
            this.OpenCheckBox.Name = "OpenCheckBox";
            this.OpenCheckBox.Size = new System.Drawing.Size(194, 20);
            this.OpenCheckBox.TabIndex = 74;
            this.OpenCheckBox.Text = "Open an extisting Data Pack";
            this.ToolTip.SetToolTip(this.OpenCheckBox, "Open a Data Store as a Data Pack from a file on disk");
            this.OpenCheckBox.UseVisualStyleBackColor = true;
            this.OpenCheckBox.CheckedChanged += new System.EventHandler(this.OpenCheckBox_CheckedChanged);
            // 
            // DataStoreCheckBox
            // 
            this.DataStoreCheckBox.AutoSize = true;
            this.DataStoreCheckBox.Enabled = false;
            this.DataStoreCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DataStoreCheckBox.Location = new System.Drawing.Point(26, 139);
            this.DataStoreCheckBox.Name = "DataStoreCheckBox";
            this.DataStoreCheckBox.Size = new System.Drawing.Size(209, 20);
            this.DataStoreCheckBox.TabIndex = 75;
            this.DataStoreCheckBox.Text = "The currently active Data Store";
            this.ToolTip.SetToolTip(this.DataStoreCheckBox, "Merge the currently active Data Store");
            this.DataStoreCheckBox.UseVisualStyleBackColor = true;
            this.DataStoreCheckBox.CheckedChanged += new System.EventHandler(this.DataStoreCheckBox_CheckedChanged);
            // 
            // CreateCheckBox
            // 
            this.CreateCheckBox.AutoSize = true;
            this.CreateCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CreateCheckBox.Location = new System.Drawing.Point(26, 181);
            this.CreateCheckBox.Name = "CreateCheckBox";
            this.CreateCheckBox.Size = new System.Drawing.Size(170, 20);
            this.CreateCheckBox.TabIndex = 76;
            this.CreateCheckBox.Text = "Create a new Data Pack";
            this.ToolTip.SetToolTip(this.CreateCheckBox, "Create a new Data Pack to merge");
            this.CreateCheckBox.UseVisualStyleBackColor = true;
            this.CreateCheckBox.CheckedChanged += new System.EventHandler(this.CreateCheckBox_CheckedChanged);
            // 
            // ViewDataPackBtn
            // 
            this.ViewDataPackBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ViewDataPackBtn.BackColor = System.Drawing.SystemColors.ControlDark;
            this.ViewDataPackBtn.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ViewDataPackBtn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ViewDataPackBtn.Location = new System.Drawing.Point(278, 50);
            this.ViewDataPackBtn.Margin = new System.Windows.Forms.Padding(2);
            this.ViewDataPackBtn.Name = "ViewDataPackBtn";
            this.ViewDataPackBtn.Size = new System.Drawing.Size(143, 31);
            this.ViewDataPackBtn.TabIndex = 77;
            this.ViewDataPackBtn.Text = "View DataPack";
            this.ToolTip.SetToolTip(this.ViewDataPackBtn, "View the currently active Data Pack");
            this.ViewDataPackBtn.UseVisualStyleBackColor = false;
            this.ViewDataPackBtn.Visible = false;
            this.ViewDataPackBtn.Click += new System.EventHandler(this.ViewDataPackBtn_Click);
            // 
            // ViewDataShareBtn
            // 
            this.ViewDataShareBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ViewDataShareBtn.BackColor = System.Drawing.SystemColors.ControlDark;
            this.ViewDataShareBtn.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ViewDataShareBtn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ViewDataShareBtn.Location = new System.Drawing.Point(278, 92);
            this.ViewDataShareBtn.Margin = new System.Windows.Forms.Padding(2);
            this.ViewDataShareBtn.Name = "ViewDataShareBtn";
            this.ViewDataShareBtn.Size = new System.Drawing.Size(143, 31);
            this.ViewDataShareBtn.TabIndex = 78;
            this.ViewDataShareBtn.Text = "View DataShare";
            this.ToolTip.SetToolTip(this.ViewDataShareBtn, "View the currently active Data Share");
            this.ViewDataShareBtn.UseVisualStyleBackColor = false;
            this.ViewDataShareBtn.Visible = false;
            this.ViewDataShareBtn.Click += new System.EventHandler(this.ViewDataShareBtn_Click);
            // 
            // ViewDataStoreBtn
            // 
            this.ViewDataStoreBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ViewDataStoreBtn.BackColor = System.Drawing.SystemColors.ControlDark;
            this.ViewDataStoreBtn.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ViewDataStoreBtn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ViewDataStoreBtn.Location = new System.Drawing.Point(278, 133);
            this.ViewDataStoreBtn.Margin = new System.Windows.Forms.Padding(2);
            this.ViewDataStoreBtn.Name = "ViewDataStoreBtn";
            this.ViewDataStoreBtn.Size = new System.Drawing.Size(143, 31);
            this.ViewDataStoreBtn.TabIndex = 79;
            this.ViewDataStoreBtn.Text = "View DataStore";
            this.ToolTip.SetToolTip(this.ViewDataStoreBtn, "View the currently active Data Store");
            this.ViewDataStoreBtn.UseVisualStyleBackColor = false;
            this.ViewDataStoreBtn.Visible = false;
            this.ViewDataStoreBtn.Click += new System.EventHandler(this.ViewDataStoreBtn_Click);
            // 
            // CreateDataPackBtn
            // 
            this.CreateDataPackBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CreateDataPackBtn.BackColor = System.Drawing.SystemColors.ControlDark;
            this.CreateDataPackBtn.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CreateDataPackBtn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CreateDataPackBtn.Location = new System.Drawing.Point(278, 175);
            this.CreateDataPackBtn.Margin = new System.Windows.Forms.Padding(2);
            this.CreateDataPackBtn.Name = "CreateDataPackBtn";
            this.CreateDataPackBtn.Size = new System.Drawing.Size(143, 31);
            this.CreateDataPackBtn.TabIndex = 80;
            this.CreateDataPackBtn.Text = "Create DataPack";
            this.ToolTip.SetToolTip(this.CreateDataPackBtn, "Create and populate a new Data Pack");
            this.CreateDataPackBtn.UseVisualStyleBackColor = false;
            this.CreateDataPackBtn.Visible = false;
            this.CreateDataPackBtn.Click += new System.EventHandler(this.CreateDataPackBtn_Click);
            // 
            // OpenDataPackBtn
            // 
            this.OpenDataPackBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OpenDataPackBtn.BackColor = System.Drawing.SystemColors.ControlDark;
            this.OpenDataPackBtn.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OpenDataPackBtn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.OpenDataPackBtn.Location = new System.Drawing.Point(278, 217);
            this.OpenDataPackBtn.Margin = new System.Windows.Forms.Padding(2);
            this.OpenDataPackBtn.Name = "OpenDataPackBtn";
            this.OpenDataPackBtn.Size = new System.Drawing.Size(143, 31);
            this.OpenDataPackBtn.TabIndex = 81;
            this.OpenDataPackBtn.Text = "Open DataPack";
            this.ToolTip.SetToolTip(this.OpenDataPackBtn, "Open a DataStore as a DataPack from a file on disk");
            this.OpenDataPackBtn.UseVisualStyleBackColor = false;
            this.OpenDataPackBtn.Visible = false;
            this.OpenDataPackBtn.Click += new System.EventHandler(this.OpenDataPackBtn_Click);
            // 
            // EditDataPackBtn
            // 
            this.EditDataPackBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.EditDataPackBtn.BackColor = System.Drawing.SystemColors.ControlDark;
            this.EditDataPackBtn.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.EditDataPackBtn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.EditDataPackBtn.Location = new System.Drawing.Point(443, 50);
            this.EditDataPackBtn.Margin = new System.Windows.Forms.Padding(2);
            this.EditDataPackBtn.Name = "EditDataPackBtn";
            this.EditDataPackBtn.Size = new System.Drawing.Size(143, 31);
            this.EditDataPackBtn.TabIndex = 82;
            this.EditDataPackBtn.Text = "Edit DataPack";
            this.ToolTip.SetToolTip(this.EditDataPackBtn, "Edit the currently active Data Pack");
            this.EditDataPackBtn.UseVisualStyleBackColor = false;
            this.EditDataPackBtn.Visible = false;
            this.EditDataPackBtn.Click += new System.EventHandler(this.EditDataPackBtn_Click);
            // 
            // EditDataShareBtn
            // 
            this.EditDataShareBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.EditDataShareBtn.BackColor = System.Drawing.SystemColors.ControlDark;
            this.EditDataShareBtn.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.EditDataShareBtn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.EditDataShareBtn.Location = new System.Drawing.Point(443, 92);
            this.EditDataShareBtn.Margin = new System.Windows.Forms.Padding(2);
            this.EditDataShareBtn.Name = "EditDataShareBtn";
            this.EditDataShareBtn.Size = new System.Drawing.Size(143, 31);
            this.EditDataShareBtn.TabIndex = 83;
            this.EditDataShareBtn.Text = "Edit DataShare";
            this.ToolTip.SetToolTip(this.EditDataShareBtn, "Edit the currently active Data Share");
            this.EditDataShareBtn.UseVisualStyleBackColor = false;
            this.EditDataShareBtn.Visible = false;
            this.EditDataShareBtn.Click += new System.EventHandler(this.EditDataShareBtn_Click);
            // 
            // EditDataStoreBtn
            // 
            this.EditDataStoreBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.EditDataStoreBtn.BackColor = System.Drawing.SystemColors.ControlDark;
            this.EditDataStoreBtn.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.EditDataStoreBtn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.EditDataStoreBtn.Location = new System.Drawing.Point(443, 133);
            this.EditDataStoreBtn.Margin = new System.Windows.Forms.Padding(2);
            this.EditDataStoreBtn.Name = "EditDataStoreBtn";
            this.EditDataStoreBtn.Size = new System.Drawing.Size(143, 31);
            this.EditDataStoreBtn.TabIndex = 84;
            this.EditDataStoreBtn.Text = "Edit DataStore";
            this.ToolTip.SetToolTip(this.EditDataStoreBtn, "Edit the currently active Data Store");
            this.EditDataStoreBtn.UseVisualStyleBackColor = false;
            this.EditDataStoreBtn.Visible = false;
            this.EditDataStoreBtn.Click += new System.EventHandler(this.EditDataStoreBtn_Click);
            // 
            // MergeBtn
            // 
            this.MergeBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.MergeBtn.BackColor = System.Drawing.SystemColors.ControlDark;
            this.MergeBtn.Enabled = false;
            this.MergeBtn.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MergeBtn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.MergeBtn.Location = new System.Drawing.Point(26, 271);
            this.MergeBtn.Margin = new System.Windows.Forms.Padding(2);
            this.MergeBtn.Name = "MergeBtn";
            this.MergeBtn.Size = new System.Drawing.Size(100, 40);
            this.MergeBtn.TabIndex = 85;
            this.MergeBtn.Text = "Merge";
            this.ToolTip.SetToolTip(this.MergeBtn, "Merge the 2 DataPacks / DataShares / DataStores together");
            this.MergeBtn.UseVisualStyleBackColor = false;
            this.MergeBtn.Click += new System.EventHandler(this.MergeBtn_Click);
            // 
            // ViewBtn
            // 
            this.ViewBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ViewBtn.BackColor = System.Drawing.SystemColors.ControlDark;
            this.ViewBtn.Enabled = false;
            this.ViewBtn.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ViewBtn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ViewBtn.Location = new System.Drawing.Point(139, 271);
            this.ViewBtn.Margin = new System.Windows.Forms.Padding(2);
            this.ViewBtn.Name = "ViewBtn";
            this.ViewBtn.Size = new System.Drawing.Size(100, 40);
            this.ViewBtn.TabIndex = 86;
            this.ViewBtn.Text = "View/Edit";
            this.ToolTip.SetToolTip(this.ViewBtn, "View and / or edit the merged DataPack / DataShare or DataStore");
            this.ViewBtn.UseVisualStyleBackColor = false;
            this.ViewBtn.Click += new System.EventHandler(this.ViewBtn_Click);
            // 
            // SaveBtn
            // 
            this.SaveBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.SaveBtn.BackColor = System.Drawing.SystemColors.ControlDark;
            this.SaveBtn.Enabled = false;
            this.SaveBtn.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SaveBtn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.SaveBtn.Location = new System.Drawing.Point(254, 271);
            this.SaveBtn.Margin = new System.Windows.Forms.Padding(2);
            this.SaveBtn.Name = "SaveBtn";
            this.SaveBtn.Size = new System.Drawing.Size(100, 40);
            this.SaveBtn.TabIndex = 87;
            this.SaveBtn.Text = "Save";
            this.ToolTip.SetToolTip(this.SaveBtn, "Save the merged DataPack / DataShare or DataStore to a file on disk");
            this.SaveBtn.UseVisualStyleBackColor = false;
            this.SaveBtn.Click += new System.EventHandler(this.SaveBtn_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label8.Location = new System.Drawing.Point(23, 21);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(563, 16);
            this.label8.TabIndex = 73;
            this.label8.Text = "Select which of the available Data Packs, Data Shares and Data Stores to Merge";
            // 
            // MergeSelect
            // 
            this.AcceptButton = this.OkBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.CancelButton = this.CancelBtn;
            this.ClientSize = new System.Drawing.Size(604, 336);
            this.Controls.Add(this.SaveBtn);
            this.Controls.Add(this.ViewBtn);
            this.Controls.Add(this.MergeBtn);
            this.Controls.Add(this.EditDataStoreBtn);
            this.Controls.Add(this.EditDataShareBtn);
            this.Controls.Add(this.EditDataPackBtn);
            this.Controls.Add(this.OpenDataPackBtn);
            this.Controls.Add(this.CreateDataPackBtn);
            this.Controls.Add(this.ViewDataStoreBtn);
            this.Controls.Add(this.ViewDataShareBtn);
            this.Controls.Add(this.ViewDataPackBtn);
            this.Controls.Add(this.CreateCheckBox);
            this.Controls.Add(this.DataStoreCheckBox);
            this.Controls.Add(this.OpenCheckBox);
            this.Controls.Add(this.DataShareCheckBox);
            this.Controls.Add(this.OkBtn);
            this.Controls.Add(this.CancelBtn);
            this.Controls.Add(this.DataPackCheckBox);
            this.Controls.Add(this.label8);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "MergeSelect";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Select which Data Pack, Data Share and Data Stores to Merge";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ToolTip ToolTip;
		private CheckBox DataShareCheckBox;
		private Button OkBtn;
		private Button CancelBtn;
		private CheckBox DataPackCheckBox;
		private Label label8;
		private CheckBox OpenCheckBox;
		private CheckBox DataStoreCheckBox;
		private CheckBox CreateCheckBox;
		private Button ViewDataPackBtn;
		private Button ViewDataShareBtn;
		private Button ViewDataStoreBtn;
		private Button CreateDataPackBtn;
		private Button OpenDataPackBtn;
		private Button EditDataPackBtn;
		private Button EditDataShareBtn;
		private Button EditDataStoreBtn;
		private Button MergeBtn;
		private Button ViewBtn;
		private Button SaveBtn;
		private DataPack.TYPE _type = DataPack.TYPE.DATAPACK;
		private System.ComponentModel.IContainer components = null;
	}
}
