/*
 * Shows a pack's items in a ListView, filled by EditDataItems.FillList. When the pack is a
 * DataShare, closing the form hands back the caller's use of it.
 */
using System;
using System.Windows.Forms;

namespace DorraNo.forms
{
	/// <summary>
	/// Read-only list of the Data Items in a DataPack, DataShare or DataStore.
	/// </summary>
	public class ListDataItems : Form
	{
		private System.Windows.Forms.ListView ListView;
		private System.Windows.Forms.Button CloseBtn;
		private DataShare _dataShare = null;

		/// <summary>
		/// A DataShare here was opened by the caller, and closing the form releases it.
		/// </summary>
		public ListDataItems(DataPack data)
		{
			InitializeComponent();
			// Null for anything that is not a DataShare; closing then does nothing extra.
			_dataShare = data as DataShare;
			// Column 2 is the Code column, by the order the columns are added.
			ListView.Columns[2].Text = data.CodeDescription;
			EditDataItems.FillList(ListView, data);
		}

		/// <summary>
		/// Gives back the user count and any lock held locally, as EditDataItems does.
		/// </summary>
		private void ListDataItems_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (_dataShare != null)
			{
				_dataShare.decUserCount();
				if (_dataShare.LocalLock) _dataShare.releaseLock();
			}
		}

		private void CloseBtn_Click(object sender, EventArgs e)
		{
			// Close raises FormClosing, so the share is released alike by this button, by Esc or
			// by closing the window.
			Close();
		}

		private void InitializeComponent()
		{
			this.ListView = new System.Windows.Forms.ListView();
			this.CloseBtn = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// ListView
			// 
			this.ListView.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.ListView.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ListView.Columns.Add("Index", 50);
			this.ListView.Columns.Add("Type", 60);
			this.ListView.Columns.Add("Code", 100);
			this.ListView.Columns.Add("Name", 200);
			this.ListView.Columns.Add("Value", 570);
			this.ListView.FullRowSelect = true;
			this.ListView.GridLines = true;
			this.ListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.ListView.Location = new System.Drawing.Point(0, 0);
			this.ListView.MultiSelect = false;
			this.ListView.Name = "ListView";
			this.ListView.Size = new System.Drawing.Size(984, 363);
			this.ListView.TabIndex = 0;
			this.ListView.View = System.Windows.Forms.View.Details;
			// 
			// CloseBtn
			// 
			this.CloseBtn.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.CloseBtn.BackColor = System.Drawing.SystemColors.ControlDark;
			this.CloseBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.CloseBtn.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.CloseBtn.Location = new System.Drawing.Point(851, 375);
			this.CloseBtn.Name = "CloseBtn";
			this.CloseBtn.Size = new System.Drawing.Size(112, 36);
			this.CloseBtn.TabIndex = 1;
			this.CloseBtn.Text = "Close";
			this.CloseBtn.UseVisualStyleBackColor = false;
			this.CloseBtn.Click += new System.EventHandler(this.CloseBtn_Click);
			// 
			// ListDataItems
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.CancelButton = this.CloseBtn;
			this.ClientSize = new System.Drawing.Size(984, 423);
			this.Controls.Add(this.ListView);
			this.Controls.Add(this.CloseBtn);
			this.Name = "ListDataItems";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "List the Data Items in the DataPack / DataShare / DataStore";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ListDataItems_FormClosing);
			this.ResumeLayout(false);
		}
	}
}
