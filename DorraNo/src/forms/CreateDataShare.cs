/*
 * A dialog that collects a name, an owner and the read-only and private flags, then builds a
 * DataShare around an optional payload. The owner starts as Data.CurrentOwnerUser. The caller
 * reads DataShare once ShowDialog returns OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace DorraNo.forms
{
    public class CreateDataShare : Form
    {
        private ToolTip ToolTip;
        private Label NameLabel;
        private TextBox NameTextBox;
        private Label OwnerLabel;
        private TextBox OwnerTextBox;
        private CheckBox ReadOnlyCheckBox;
        private CheckBox PrivateCheckBox;
        private Button OkBtn;
        private Button CancelBtn;

        public DataShare DataShare { get; private set; } = null;

        /// <summary>
        /// The DataPack, DataShare or DataStore whose items go into the new DataShare; null gives
        /// an empty share
        /// </summary>
        private DataPack _payload = null;

        private IContainer components = null;

        public CreateDataShare(DataPack payload)
        {
            InitializeComponent();
            _payload = payload;
            // Keeps typed names within DataShare.MaxNameLength characters.
            NameTextBox.MaxLength = DataShare.MaxNameLength;
            OwnerTextBox.Text = Data.CurrentOwnerUser;
        }

        /// <summary>
        /// OkBtn carries no DialogResult of its own: the dialog closes with OK only once the
        /// DataShare is made, and a constructor error (a private share with no owner, no free ID)
        /// is shown and leaves the dialog open.
        /// </summary>
        private void OkBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // If the constructor throws, the assignment does not happen, so DataShare keeps
                // its earlier value, null on a first attempt.
                DataShare = new DataShare(_payload, NameTextBox.Text, OwnerTextBox.Text, ReadOnlyCheckBox.Checked, PrivateCheckBox.Checked);
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Create Data Share", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// components owns the ToolTip, so disposing it frees the tooltip too.
        /// </summary>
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
            OwnerLabel = new Label();
            OwnerTextBox = new TextBox();
            ReadOnlyCheckBox = new CheckBox();
            PrivateCheckBox = new CheckBox();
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
            ToolTip.SetToolTip(NameTextBox, "The name other processes use to find the Data Share");
            // OwnerLabel
            OwnerLabel.AutoSize = true;
            OwnerLabel.Location = new Point(20, 58);
            OwnerLabel.Name = "OwnerLabel";
            OwnerLabel.Text = "Owner";
            // OwnerTextBox
            OwnerTextBox.Location = new Point(100, 55);
            OwnerTextBox.Name = "OwnerTextBox";
            OwnerTextBox.Size = new Size(300, 20);
            OwnerTextBox.TabIndex = 1;
            ToolTip.SetToolTip(OwnerTextBox, "The owner / group of the Data Share");
            // ReadOnlyCheckBox
            ReadOnlyCheckBox.AutoSize = true;
            ReadOnlyCheckBox.Location = new Point(100, 90);
            ReadOnlyCheckBox.Name = "ReadOnlyCheckBox";
            ReadOnlyCheckBox.TabIndex = 2;
            ReadOnlyCheckBox.Text = "Read Only";
            ToolTip.SetToolTip(ReadOnlyCheckBox, "Other processes may read the Data Share but not update it");
            ReadOnlyCheckBox.UseVisualStyleBackColor = true;
            // PrivateCheckBox
            PrivateCheckBox.AutoSize = true;
            PrivateCheckBox.Location = new Point(220, 90);
            PrivateCheckBox.Name = "PrivateCheckBox";
            PrivateCheckBox.TabIndex = 3;
            PrivateCheckBox.Text = "Private";
            ToolTip.SetToolTip(PrivateCheckBox, "Only the owner may open the Data Share");
            PrivateCheckBox.UseVisualStyleBackColor = true;
            // OkBtn
            OkBtn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            OkBtn.BackColor = SystemColors.ControlDark;
            OkBtn.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            OkBtn.ForeColor = SystemColors.ControlText;
            OkBtn.Location = new Point(300, 130);
            OkBtn.Name = "OkBtn";
            OkBtn.Size = new Size(100, 40);
            OkBtn.TabIndex = 4;
            OkBtn.Text = "OK";
            ToolTip.SetToolTip(OkBtn, "Create the Data Share and close this form");
            OkBtn.UseVisualStyleBackColor = false;
            OkBtn.Click += OkBtn_Click;
            // CancelBtn
            CancelBtn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            CancelBtn.BackColor = SystemColors.ControlDark;
            CancelBtn.DialogResult = DialogResult.Cancel;
            CancelBtn.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            CancelBtn.ForeColor = SystemColors.ControlText;
            CancelBtn.Location = new Point(185, 130);
            CancelBtn.Name = "CancelBtn";
            CancelBtn.Size = new Size(100, 40);
            CancelBtn.TabIndex = 5;
            CancelBtn.Text = "Cancel";
            ToolTip.SetToolTip(CancelBtn, "Close this form without creating a Data Share");
            CancelBtn.UseVisualStyleBackColor = false;
            // CreateDataShare
            AcceptButton = OkBtn;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.AppWorkspace;
            CancelButton = CancelBtn;
            ClientSize = new Size(420, 190);
            Controls.Add(NameLabel);
            Controls.Add(NameTextBox);
            Controls.Add(OwnerLabel);
            Controls.Add(OwnerTextBox);
            Controls.Add(ReadOnlyCheckBox);
            Controls.Add(PrivateCheckBox);
            Controls.Add(OkBtn);
            Controls.Add(CancelBtn);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "CreateDataShare";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Create Data Share";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
