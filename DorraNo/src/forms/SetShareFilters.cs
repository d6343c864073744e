/*
 * A dialog for editing a share list's filters. The constructor copies a ShareList.Filters into six
 * check boxes and two owner text boxes. OK builds a new Filters from the controls. Cancel leaves
 * Filters null, so the caller reads Filters only after ShowDialog returns OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace DorraNo.forms
{
    public class SetShareFilters : Form
    {
        private ToolTip ToolTip;
        private Label FlagsLabel;
        private CheckBox PublicOnlyCheckBox;
        private CheckBox PrivateOnlyCheckBox;
        private CheckBox WriteOnlyCheckBox;
        private CheckBox ReadOnlyCheckBox;
        private CheckBox DirtyOnlyCheckBox;
        private CheckBox UnlockedOnlyCheckBox;
        private Label OwnerOnlyLabel;
        private TextBox OwnerOnlyTextBox;
        private Label ExcludeOwnerLabel;
        private TextBox ExcludeOwnerTextBox;
        private Button OkBtn;
        private Button CancelBtn;

        /// <summary>
        /// Stays null until OK is clicked. A fresh dialog is needed for each edit, because nothing
        /// resets this property.
        /// </summary>
        public ShareList.Filters Filters { get; private set; } = null;

        /// <summary>
        /// Owns the ToolTip, so disposing the form also disposes the tooltip.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// A null filters shows every box cleared and both owners blank, which is what a new
        /// ShareList.Filters holds.
        /// </summary>
        public SetShareFilters(ShareList.Filters filters)
        {
            // Must run first, because the controls that the following lines fill are created here.
            InitializeComponent();
            if (filters == null) return;
            PublicOnlyCheckBox.Checked = filters.PublicOnly;
            PrivateOnlyCheckBox.Checked = filters.PrivateOnly;
            WriteOnlyCheckBox.Checked = filters.WriteOnly;
            ReadOnlyCheckBox.Checked = filters.ReadOnly;
            DirtyOnlyCheckBox.Checked = filters.DirtyOnly;
            UnlockedOnlyCheckBox.Checked = filters.UnlockedOnly;
            OwnerOnlyTextBox.Text = filters.OwnerOnly;
            ExcludeOwnerTextBox.Text = filters.ExcludeOwner;
        }

        /// <summary>
        /// Enter also reaches this handler, since OkBtn is the AcceptButton. The button's
        /// DialogResult.OK closes the form, and this handler runs before ShowDialog returns.
        /// </summary>
        private void OkBtn_Click(object sender, EventArgs e)
        {
            // A blank owner box gives an empty string, which the filter treats as no owner check.
            Filters = new ShareList.Filters(PublicOnlyCheckBox.Checked, PrivateOnlyCheckBox.Checked, WriteOnlyCheckBox.Checked,
                ReadOnlyCheckBox.Checked, DirtyOnlyCheckBox.Checked, UnlockedOnlyCheckBox.Checked, OwnerOnlyTextBox.Text, ExcludeOwnerTextBox.Text);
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
            FlagsLabel = new Label();
            PublicOnlyCheckBox = new CheckBox();
            PrivateOnlyCheckBox = new CheckBox();
            WriteOnlyCheckBox = new CheckBox();
            ReadOnlyCheckBox = new CheckBox();
            DirtyOnlyCheckBox = new CheckBox();
            UnlockedOnlyCheckBox = new CheckBox();
            OwnerOnlyLabel = new Label();
            OwnerOnlyTextBox = new TextBox();
            ExcludeOwnerLabel = new Label();
            ExcludeOwnerTextBox = new TextBox();
            OkBtn = new Button();
            CancelBtn = new Button();
            SuspendLayout();
            // FlagsLabel
            FlagsLabel.AutoSize = true;
            FlagsLabel.Location = new Point(20, 15);
            FlagsLabel.Name = "FlagsLabel";
            FlagsLabel.Text = "List only the Data Shares that are:";
            // PublicOnlyCheckBox
            PublicOnlyCheckBox.AutoSize = true;
            PublicOnlyCheckBox.Location = new Point(20, 40);
            PublicOnlyCheckBox.Name = "PublicOnlyCheckBox";
            PublicOnlyCheckBox.TabIndex = 0;
            PublicOnlyCheckBox.Text = "Public";
            ToolTip.SetToolTip(PublicOnlyCheckBox, "List only the Shares that are not Private");
            PublicOnlyCheckBox.UseVisualStyleBackColor = true;
            // PrivateOnlyCheckBox
            PrivateOnlyCheckBox.AutoSize = true;
            PrivateOnlyCheckBox.Location = new Point(220, 40);
            PrivateOnlyCheckBox.Name = "PrivateOnlyCheckBox";
            PrivateOnlyCheckBox.TabIndex = 1;
            PrivateOnlyCheckBox.Text = "Private";
            ToolTip.SetToolTip(PrivateOnlyCheckBox, "List only the Private Shares");
            PrivateOnlyCheckBox.UseVisualStyleBackColor = true;
            // WriteOnlyCheckBox
            WriteOnlyCheckBox.AutoSize = true;
            WriteOnlyCheckBox.Location = new Point(20, 70);
            WriteOnlyCheckBox.Name = "WriteOnlyCheckBox";
            WriteOnlyCheckBox.TabIndex = 2;
            WriteOnlyCheckBox.Text = "Writable";
            ToolTip.SetToolTip(WriteOnlyCheckBox, "List only the Shares that are not Read Only");
            WriteOnlyCheckBox.UseVisualStyleBackColor = true;
            // ReadOnlyCheckBox
            ReadOnlyCheckBox.AutoSize = true;
            ReadOnlyCheckBox.Location = new Point(220, 70);
            ReadOnlyCheckBox.Name = "ReadOnlyCheckBox";
            ReadOnlyCheckBox.TabIndex = 3;
            ReadOnlyCheckBox.Text = "Read Only";
            ToolTip.SetToolTip(ReadOnlyCheckBox, "List only the Read Only Shares");
            ReadOnlyCheckBox.UseVisualStyleBackColor = true;
            // DirtyOnlyCheckBox
            DirtyOnlyCheckBox.AutoSize = true;
            DirtyOnlyCheckBox.Location = new Point(20, 100);
            DirtyOnlyCheckBox.Name = "DirtyOnlyCheckBox";
            DirtyOnlyCheckBox.TabIndex = 4;
            DirtyOnlyCheckBox.Text = "Dirty";
            ToolTip.SetToolTip(DirtyOnlyCheckBox, "List only the Shares with changes not yet saved");
            DirtyOnlyCheckBox.UseVisualStyleBackColor = true;
            // UnlockedOnlyCheckBox
            UnlockedOnlyCheckBox.AutoSize = true;
            UnlockedOnlyCheckBox.Location = new Point(220, 100);
            UnlockedOnlyCheckBox.Name = "UnlockedOnlyCheckBox";
            UnlockedOnlyCheckBox.TabIndex = 5;
            UnlockedOnlyCheckBox.Text = "Unlocked";
            ToolTip.SetToolTip(UnlockedOnlyCheckBox, "List only the Shares that are not Locked");
            UnlockedOnlyCheckBox.UseVisualStyleBackColor = true;
            // OwnerOnlyLabel
            OwnerOnlyLabel.AutoSize = true;
            OwnerOnlyLabel.Location = new Point(20, 138);
            OwnerOnlyLabel.Name = "OwnerOnlyLabel";
            OwnerOnlyLabel.Text = "Owner only";
            // OwnerOnlyTextBox
            OwnerOnlyTextBox.Location = new Point(120, 135);
            OwnerOnlyTextBox.Name = "OwnerOnlyTextBox";
            OwnerOnlyTextBox.Size = new Size(280, 20);
            OwnerOnlyTextBox.TabIndex = 6;
            ToolTip.SetToolTip(OwnerOnlyTextBox, "List only the Shares of this owner (exact match); blank for any owner");
            // ExcludeOwnerLabel
            ExcludeOwnerLabel.AutoSize = true;
            ExcludeOwnerLabel.Location = new Point(20, 173);
            ExcludeOwnerLabel.Name = "ExcludeOwnerLabel";
            ExcludeOwnerLabel.Text = "Exclude owner";
            // ExcludeOwnerTextBox
            ExcludeOwnerTextBox.Location = new Point(120, 170);
            ExcludeOwnerTextBox.Name = "ExcludeOwnerTextBox";
            ExcludeOwnerTextBox.Size = new Size(280, 20);
            ExcludeOwnerTextBox.TabIndex = 7;
            ToolTip.SetToolTip(ExcludeOwnerTextBox, "Leave out the Shares of this owner (exact match); blank to leave none out");
            // OkBtn
            OkBtn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            OkBtn.BackColor = SystemColors.ControlDark;
            OkBtn.DialogResult = DialogResult.OK;
            OkBtn.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            OkBtn.ForeColor = SystemColors.ControlText;
            OkBtn.Location = new Point(300, 215);
            OkBtn.Name = "OkBtn";
            OkBtn.Size = new Size(100, 40);
            OkBtn.TabIndex = 8;
            OkBtn.Text = "OK";
            ToolTip.SetToolTip(OkBtn, "Apply these filters to the list of Shares");
            OkBtn.UseVisualStyleBackColor = false;
            OkBtn.Click += OkBtn_Click;
            // CancelBtn
            CancelBtn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            CancelBtn.BackColor = SystemColors.ControlDark;
            CancelBtn.DialogResult = DialogResult.Cancel;
            CancelBtn.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            CancelBtn.ForeColor = SystemColors.ControlText;
            CancelBtn.Location = new Point(185, 215);
            CancelBtn.Name = "CancelBtn";
            CancelBtn.Size = new Size(100, 40);
            CancelBtn.TabIndex = 9;
            CancelBtn.Text = "Cancel";
            ToolTip.SetToolTip(CancelBtn, "Close this form without setting any filters");
            CancelBtn.UseVisualStyleBackColor = false;
            // SetShareFilters
            AcceptButton = OkBtn;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.AppWorkspace;
            CancelButton = CancelBtn;
            ClientSize = new Size(420, 275);
            Controls.Add(FlagsLabel);
            Controls.Add(PublicOnlyCheckBox);
            Controls.Add(PrivateOnlyCheckBox);
            Controls.Add(WriteOnlyCheckBox);
            Controls.Add(ReadOnlyCheckBox);
            Controls.Add(DirtyOnlyCheckBox);
            Controls.Add(UnlockedOnlyCheckBox);
            Controls.Add(OwnerOnlyLabel);
            Controls.Add(OwnerOnlyTextBox);
            Controls.Add(ExcludeOwnerLabel);
            Controls.Add(ExcludeOwnerTextBox);
            Controls.Add(OkBtn);
            Controls.Add(CancelBtn);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "SetShareFilters";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Filter the List of Data Shares";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
