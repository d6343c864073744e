/*
 * A dialog for choosing the share list's sort field and direction. The constructor fills the
 * drop-down with every SORTBY value and selects the current one. OK builds a new ShareList.Sort
 * from the selection and the Descending box. Cancel leaves Sort null.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace DorraNo.forms
{
    public class SortShareList : Form
    {
        private ToolTip ToolTip;
        private Label SortByLabel;
        private ComboBox SortByComboBox;
        private CheckBox DescendingCheckBox;
        private Button OkBtn;
        private Button CancelBtn;

        public ShareList.Sort Sort { get; private set; } = null;

        private IContainer components = null;

        /// <summary>
        /// A null sort starts on ID, the order ShareList uses when none is given. The sort's
        /// direction is not readable from ShareList.Sort, so Descending always starts cleared.
        /// </summary>
        public SortShareList(ShareList.Sort sort)
        {
            InitializeComponent();
            // This must follow InitializeComponent. The items are the enum values themselves, so
            // the SelectedItem assignment below matches one of them by value.
            foreach (ShareList.Sort.SORTBY s in Enum.GetValues(typeof(ShareList.Sort.SORTBY))) SortByComboBox.Items.Add(s);
            SortByComboBox.SelectedItem = sort == null ? ShareList.Sort.SORTBY.ID : sort.SortBy;
        }

        private void OkBtn_Click(object sender, EventArgs e)
        {
            // The cast works because the list is DropDownList-style and the constructor always
            // selects a SORTBY value.
            Sort = new ShareList.Sort((ShareList.Sort.SORTBY)SortByComboBox.SelectedItem, DescendingCheckBox.Checked);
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
            SortByLabel = new Label();
            SortByComboBox = new ComboBox();
            DescendingCheckBox = new CheckBox();
            OkBtn = new Button();
            CancelBtn = new Button();
            SuspendLayout();
            // SortByLabel
            SortByLabel.AutoSize = true;
            SortByLabel.Location = new Point(20, 23);
            SortByLabel.Name = "SortByLabel";
            SortByLabel.Text = "Sort by";
            // SortByComboBox
            SortByComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            SortByComboBox.Location = new Point(100, 20);
            SortByComboBox.Name = "SortByComboBox";
            SortByComboBox.Size = new Size(160, 21);
            SortByComboBox.TabIndex = 0;
            ToolTip.SetToolTip(SortByComboBox, "The Share field the list is sorted on");
            // DescendingCheckBox
            DescendingCheckBox.AutoSize = true;
            DescendingCheckBox.Location = new Point(100, 55);
            DescendingCheckBox.Name = "DescendingCheckBox";
            DescendingCheckBox.TabIndex = 1;
            DescendingCheckBox.Text = "Descending";
            ToolTip.SetToolTip(DescendingCheckBox, "Sort from the highest to the lowest");
            DescendingCheckBox.UseVisualStyleBackColor = true;
            // OkBtn
            OkBtn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            OkBtn.BackColor = SystemColors.ControlDark;
            OkBtn.DialogResult = DialogResult.OK;
            OkBtn.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            OkBtn.ForeColor = SystemColors.ControlText;
            OkBtn.Location = new Point(190, 95);
            OkBtn.Name = "OkBtn";
            OkBtn.Size = new Size(100, 40);
            OkBtn.TabIndex = 2;
            OkBtn.Text = "OK";
            ToolTip.SetToolTip(OkBtn, "Apply this sort order to the list of Shares");
            OkBtn.UseVisualStyleBackColor = false;
            OkBtn.Click += OkBtn_Click;
            // CancelBtn
            CancelBtn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            CancelBtn.BackColor = SystemColors.ControlDark;
            CancelBtn.DialogResult = DialogResult.Cancel;
            CancelBtn.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            CancelBtn.ForeColor = SystemColors.ControlText;
            CancelBtn.Location = new Point(75, 95);
            CancelBtn.Name = "CancelBtn";
            CancelBtn.Size = new Size(100, 40);
            CancelBtn.TabIndex = 3;
            CancelBtn.Text = "Cancel";
            ToolTip.SetToolTip(CancelBtn, "Close this form without setting a sort order");
            CancelBtn.UseVisualStyleBackColor = false;
            // SortShareList
            AcceptButton = OkBtn;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.AppWorkspace;
            CancelButton = CancelBtn;
            ClientSize = new Size(310, 155);
            Controls.Add(SortByLabel);
            Controls.Add(SortByComboBox);
            Controls.Add(DescendingCheckBox);
            Controls.Add(OkBtn);
            Controls.Add(CancelBtn);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "SortShareList";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Sort the List of Data Shares";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
