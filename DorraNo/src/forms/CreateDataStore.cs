/*
 * A dialog that takes a name and a folder and builds a DataStore around an optional payload. OkBtn
 * carries DialogResult.OK itself, so the form closes with OK once its Click handler has built the
 * store. The caller then reads DataStore.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace DorraNo.forms
{
    public class CreateDataStore : Form
    {
        private ToolTip ToolTip;
        private Label NameLabel;
        private TextBox NameTextBox;
        private Label FolderLabel;
        private TextBox FolderTextBox;
        private Button OkBtn;
        private Button CancelBtn;

        public DataStore DataStore { get; private set; } = null;

        /// <summary>
        /// The DataPack, DataShare or DataStore whose items go into the new DataStore; null gives
        /// an empty store
        /// </summary>
        private DataPack _payload = null;

        private IContainer components = null;

        /// <summary>
        /// Every caller passes false as the second argument, and the form does not read it.
        /// </summary>
        public CreateDataStore(DataPack payload, bool open)
        {
            InitializeComponent();
            _payload = payload;
            // The folder starts as Data.LastPath.
            FolderTextBox.Text = Data.LastPath;
        }

        /// <summary>
        /// Both constructors used here only name the file; neither opens one. A DataShare payload
        /// goes through DataStore(DataShare, ...), which also takes the share's name when none is
        /// entered.
        /// </summary>
        private void OkBtn_Click(object sender, EventArgs e)
        {
            // A null payload fails the type test, so it goes to the DataPack constructor as null.
            if (_payload is DataShare) DataStore = new DataStore((DataShare)_payload, NameTextBox.Text, FolderTextBox.Text);
            else DataStore = new DataStore(_payload, NameTextBox.Text, FolderTextBox.Text);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            ToolTip = new ToolTip(components);
            NameLabel = new Label();
            NameTextBox = new TextBox();
            FolderLabel = new Label();
            FolderTextBox = new TextBox();
            OkBtn = new Button();
            CancelBtn = new Button();
            SuspendLayout();
            // NameLabel
            NameLabel.AutoSize = true;
            NameLabel.Location = new Point(20, 23);
            NameLabel.Name = "NameLabel";
            NameLabel.Text = "Name";
            // NameTextBox
            NameTextBox.Location = new Point(100, 20);
            NameTextBox.Name = "NameTextBox";
            NameTextBox.Size = new Size(300, 20);
            NameTextBox.TabIndex = 0;
            ToolTip.SetToolTip(NameTextBox, "The name of the Data Store, also the name of its file");
            // FolderLabel
            FolderLabel.AutoSize = true;
            FolderLabel.Location = new Point(20, 58);
            FolderLabel.Name = "FolderLabel";
            FolderLabel.Text = "Folder";
            // FolderTextBox
            FolderTextBox.Location = new Point(100, 55);
            FolderTextBox.Name = "FolderTextBox";
            FolderTextBox.Size = new Size(300, 20);
            FolderTextBox.TabIndex = 1;
            ToolTip.SetToolTip(FolderTextBox, "The folder the Data Store file is saved in");
            // OkBtn
            OkBtn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            OkBtn.BackColor = SystemColors.ControlDark;
            OkBtn.DialogResult = DialogResult.OK;
            OkBtn.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            OkBtn.ForeColor = SystemColors.ControlText;
            OkBtn.Location = new Point(300, 100);
            OkBtn.Name = "OkBtn";
            OkBtn.Size = new Size(100, 40);
            OkBtn.TabIndex = 2;
            OkBtn.Text = "OK";
            ToolTip.SetToolTip(OkBtn, "Create the Data Store and close this form");
            OkBtn.UseVisualStyleBackColor = false;
            OkBtn.Click += OkBtn_Click;
            // CancelBtn
            CancelBtn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            CancelBtn.BackColor = SystemColors.ControlDark;
            CancelBtn.DialogResult = DialogResult.Cancel;
            CancelBtn.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            CancelBtn.ForeColor = SystemColors.ControlText;
            CancelBtn.Location = new Point(185, 100);
            CancelBtn.Name = "CancelBtn";
            CancelBtn.Size = new Size(100, 40);
            CancelBtn.TabIndex = 3;
            CancelBtn.Text = "Cancel";
            ToolTip.SetToolTip(CancelBtn, "Close this form without creating a Data Store");
            CancelBtn.UseVisualStyleBackColor = false;
            // CreateDataStore
            AcceptButton = OkBtn;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.AppWorkspace;
            CancelButton = CancelBtn;
            ClientSize = new Size(420, 160);
            Controls.Add(NameLabel);
            Controls.Add(NameTextBox);
            Controls.Add(FolderLabel);
            Controls.Add(FolderTextBox);
            Controls.Add(OkBtn);
            Controls.Add(CancelBtn);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "CreateDataStore";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Create Data Store";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
