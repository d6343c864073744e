/*
 * Lists error history entries in two columns, time and message. Each entry is split at its first "
 * - ".
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace DorraNo.forms
{
    public class ListErrorMessages : Form
    {
        private ToolTip ToolTip;
        private ListView ListView;
        private ColumnHeader ErrorTime;
        private ColumnHeader ErrorMessage;
        private Button CloseBtn;

        private IContainer components = null;

        /// <summary>
        /// Each entry is written by Data.LastError as the time stamp, " - ", then the message, so
        /// the first " - " splits it into the two columns.
        /// </summary>
        public ListErrorMessages(List<string> errors)
        {
            InitializeComponent();
            foreach (string error in errors)
            {
                // Only the first separator splits the entry. "T - Disk full - retry" gives "T" as
                // the time and "Disk full - retry" as the message.
                int i = error.IndexOf(" - ");
                ListViewItem aItem = new ListViewItem(error.Substring(0, i));
                // Adding 3 skips the three characters of " - ".
                aItem.SubItems.Add(error.Substring(i + 3));
                ListView.Items.Add(aItem);
            }
        }

        private void CloseBtn_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// components owns the ToolTip, so it is released with the form.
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
            ListView = new ListView();
            ErrorTime = new ColumnHeader();
            ErrorMessage = new ColumnHeader();
            CloseBtn = new Button();
            SuspendLayout();
            // ListView
            ListView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            ListView.BackColor = SystemColors.ControlLight;
            ListView.Columns.AddRange(new ColumnHeader[] { ErrorTime, ErrorMessage });
            ListView.FullRowSelect = true;
            ListView.GridLines = true;
            ListView.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            ListView.Location = new Point(0, 0);
            ListView.MultiSelect = false;
            ListView.Name = "ListView";
            ListView.Size = new Size(784, 300);
            ListView.TabIndex = 0;
            ListView.UseCompatibleStateImageBehavior = false;
            ListView.View = View.Details;
            ErrorTime.Text = "Time";
            ErrorTime.Width = 160;
            ErrorMessage.Text = "Message";
            ErrorMessage.Width = 600;
            // CloseBtn
            CloseBtn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            CloseBtn.BackColor = SystemColors.ControlDark;
            CloseBtn.DialogResult = DialogResult.OK;
            CloseBtn.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            CloseBtn.ForeColor = SystemColors.ControlText;
            CloseBtn.Location = new Point(652, 312);
            CloseBtn.Name = "CloseBtn";
            CloseBtn.Size = new Size(112, 36);
            CloseBtn.TabIndex = 1;
            CloseBtn.Text = "Close";
            ToolTip.SetToolTip(CloseBtn, "Close this form");
            CloseBtn.UseVisualStyleBackColor = false;
            CloseBtn.Click += CloseBtn_Click;
            // ListErrorMessages
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.AppWorkspace;
            CancelButton = CloseBtn;
            ClientSize = new Size(784, 360);
            Controls.Add(ListView);
            Controls.Add(CloseBtn);
            Name = "ListErrorMessages";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Error Messages";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
