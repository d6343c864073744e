/*
 * A dialog that turns a type picked from a list, plus name, code and value text, into Data Items.
 * It either gathers several new items in DataItems or makes one edited replacement in DataItem.
 * createItem builds an item from the fields through DataItem.CreateDataItem. addItem checks the
 * name against the collection, appends the item and clears the fields. OkBtn_Click either finishes
 * an edit or adds a pending filled-in item before closing with OK. Failures show Data.LastError in
 * the status bar and in a message box. The form's own code never changes the collection; the
 * caller reads the result after an OK.
 */
using System;
using System.Windows.Forms;

namespace DorraNo.forms
{
	using DorraNo.Types;

	/// <summary>
	/// Makes new Data Items for a collection, or one edited copy of an existing item.
	/// </summary>
	public class AddDataItem : Form
	{
		/// <summary>
		/// Starts as an empty DataPack(0) and grows with each successful addItem. In edit mode
		/// nothing calls addItem, so it stays empty.
		/// </summary>
		public DataPack DataItems { get; private set; } = new DataPack(0);
		/// <summary>
		/// Set only by OK in edit mode. A failed createItem leaves it null, and the dialog then
		/// stays open.
		/// </summary>
		public DataItem DataItem { get; private set; } = null;

		private System.Windows.Forms.StatusStrip StatusBar;
		private System.Windows.Forms.ToolStripStatusLabel StatusLabel;
		private System.Windows.Forms.Label TypeLabel;
		private System.Windows.Forms.Label NameLabel;
		private System.Windows.Forms.Label CodeLabel;
		private System.Windows.Forms.Label ValueLabel;
		private System.Windows.Forms.ComboBox TypeComboBox;
		private System.Windows.Forms.TextBox NameTextBox;
		private System.Windows.Forms.TextBox CodeTextBox;
		private System.Windows.Forms.TextBox ValueTextBox;
		private System.Windows.Forms.Button AddBtn;
		private System.Windows.Forms.Button OkBtn;
		private System.Windows.Forms.Button CancelBtn;
		private DataPack _collection = null;
		private DataItem _item = null;

		/// <summary>
		/// With no item, Add (and OK on filled-in fields) collects new items in DataItems for the
		/// caller to add or insert at index. With an item, OK makes its edited copy in DataItem.
		/// The collection, which may be null when editing, gives the code caption and the names
		/// already taken.
		/// </summary>
		public AddDataItem(DataPack collection, DataItem item, int index)
		{
			InitializeComponent();
			_collection = collection;
			_item = item;
			// In the order of DataType.TYPE, so a type is its index in the list.
			TypeComboBox.Items.AddRange(new object[] { Bool.Desc, Byte.Desc, Char.Desc, Short.Desc, Int.Desc, Long.Desc, Float.Desc, Double.Desc, Decimal.Desc, String.Desc, Datapack.Desc });
			if (collection != null) CodeLabel.Text = collection.CodeDescription;
			if (item == null)
			{
				// New items start as STRING, the index of that member in the combo list.
				TypeComboBox.SelectedIndex = (int)DataType.TYPE.STRING;
				// The index only changes the caption. A negative index reads as an append.
				Text = index < 0 ? "Add Data Items" : "Insert Data Items at index " + index.ToString();
			}
			else
			{
				TypeComboBox.SelectedIndex = (int)item.Type;
				NameTextBox.Text = item.Name;
				CodeTextBox.Text = item.Code;
				// The value is shown as text because OK rebuilds the item from that text, except
				// for a nested pack.
				ValueTextBox.Text = item.AsStringValue;
				// Hiding Add keeps an edit to exactly one resulting item.
				AddBtn.Visible = false;
				Text = "Edit Data Item " + item.Name;
			}
		}

		/// <summary>
		/// Null, with the reason in Data.LastError, when the value does not suit the type.
		/// </summary>
		private DataItem createItem()
		{
			DataType.TYPE type = (DataType.TYPE)TypeComboBox.SelectedIndex;
			// An edited nested pack keeps its items; from text CreateDataItem makes an empty one.
			if (type == DataType.TYPE.DATAPACK && _item != null && _item.Type == DataType.TYPE.DATAPACK)
				return DataItem.CreateDataItem(type, _item.DatapackValue, NameTextBox.Text, CodeTextBox.Text);
			return DataItem.CreateDataItem(type, ValueTextBox.Text, NameTextBox.Text, CodeTextBox.Text);
		}

		/// <summary>
		/// Adds the item in the fields to DataItems and clears the fields for the next one.
		/// </summary>
		private bool addItem()
		{
			DataItem item = createItem();
			// AddRange and InsertRange skip a name the collection already holds, so it is refused here.
			if (item != null && item.Name != null && _collection != null && _collection.Exists(item.Name))
				Data.LastError = "A Data Item with the Name " + item.Name + " already exists";
			else if (item != null && DataItems.Add(item) > -1)
			{
				setStatusBar("Data Item " + item.Name + " added. " + DataItems.ItemCount.ToString() + " Data Item(s) to add");
				// The type selection is kept, so several items of one type can be entered in a
				// row.
				NameTextBox.Text = CodeTextBox.Text = ValueTextBox.Text = string.Empty;
				NameTextBox.Focus();
				return true;
			}
			// Reached on a value that does not suit the type, a duplicate name or a failed Add.
			MessageBox.Show(setStatusBar(Data.LastError), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			return false;
		}

		private void AddBtn_Click(object sender, EventArgs e)
		{
			addItem();
		}

		/// <summary>
		/// The dialog closes only when the edited item or the filled-in new item could be made.
		/// </summary>
		private void OkBtn_Click(object sender, EventArgs e)
		{
			if (_item != null)
			{
				// The assignment inside the test sets DataItem even when createItem returns null.
				if ((DataItem = createItem()) == null)
				{
					MessageBox.Show(setStatusBar(Data.LastError), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
			}
			else if ((NameTextBox.Text.Length > 0 || ValueTextBox.Text.Length > 0) && !addItem()) return;
			DialogResult = DialogResult.OK;
		}

		private string setStatusBar(string status)
		{
			// Items[0] is StatusLabel, the strip's only item.
			StatusBar.Items[0].Text = status;
			return status;
		}

		private void InitializeComponent()
		{
			this.StatusBar = new System.Windows.Forms.StatusStrip();
			this.StatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.TypeLabel = new System.Windows.Forms.Label();
			this.NameLabel = new System.Windows.Forms.Label();
			this.CodeLabel = new System.Windows.Forms.Label();
			this.ValueLabel = new System.Windows.Forms.Label();
			this.TypeComboBox = new System.Windows.Forms.ComboBox();
			this.NameTextBox = new System.Windows.Forms.TextBox();
			this.CodeTextBox = new System.Windows.Forms.TextBox();
			this.ValueTextBox = new System.Windows.Forms.TextBox();
			this.AddBtn = new System.Windows.Forms.Button();
			this.OkBtn = new System.Windows.Forms.Button();
			this.CancelBtn = new System.Windows.Forms.Button();
			this.StatusBar.SuspendLayout();
			this.SuspendLayout();
			// 
			// StatusBar
			// 
			this.StatusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.StatusLabel });
			this.StatusBar.Name = "StatusBar";
			// 
			// TypeLabel, NameLabel, CodeLabel, ValueLabel
			// 
			this.TypeLabel.AutoSize = true;
			this.TypeLabel.Location = new System.Drawing.Point(20, 23);
			this.TypeLabel.Text = "Type";
			this.NameLabel.AutoSize = true;
			this.NameLabel.Location = new System.Drawing.Point(20, 58);
			this.NameLabel.Text = "Name";
			this.CodeLabel.AutoSize = true;
			this.CodeLabel.Location = new System.Drawing.Point(20, 93);
			this.CodeLabel.Text = "Code";
			this.ValueLabel.AutoSize = true;
			this.ValueLabel.Location = new System.Drawing.Point(20, 128);
			this.ValueLabel.Text = "Value";
			// 
			// TypeComboBox
			// 
			this.TypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.TypeComboBox.Location = new System.Drawing.Point(120, 20);
			this.TypeComboBox.Name = "TypeComboBox";
			this.TypeComboBox.Size = new System.Drawing.Size(150, 21);
			this.TypeComboBox.TabIndex = 0;
			// 
			// NameTextBox
			// 
			this.NameTextBox.Location = new System.Drawing.Point(120, 55);
			this.NameTextBox.Name = "NameTextBox";
			this.NameTextBox.Size = new System.Drawing.Size(340, 20);
			this.NameTextBox.TabIndex = 1;
			// 
			// CodeTextBox
			// 
			this.CodeTextBox.Location = new System.Drawing.Point(120, 90);
			this.CodeTextBox.Name = "CodeTextBox";
			this.CodeTextBox.Size = new System.Drawing.Size(340, 20);
			this.CodeTextBox.TabIndex = 2;
			// 
			// ValueTextBox
			// 
			this.ValueTextBox.Location = new System.Drawing.Point(120, 125);
			this.ValueTextBox.Name = "ValueTextBox";
			this.ValueTextBox.Size = new System.Drawing.Size(340, 20);
			this.ValueTextBox.TabIndex = 3;
			// 
			// AddBtn
			// 
			this.AddBtn.BackColor = System.Drawing.SystemColors.ControlDark;
			this.AddBtn.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.AddBtn.Location = new System.Drawing.Point(20, 170);
			this.AddBtn.Name = "AddBtn";
			this.AddBtn.Size = new System.Drawing.Size(112, 36);
			this.AddBtn.TabIndex = 4;
			this.AddBtn.Text = "Add";
			this.AddBtn.UseVisualStyleBackColor = false;
			this.AddBtn.Click += new System.EventHandler(this.AddBtn_Click);
			// 
			// CancelBtn
			// 
			this.CancelBtn.BackColor = System.Drawing.SystemColors.ControlDark;
			this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelBtn.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.CancelBtn.Location = new System.Drawing.Point(220, 170);
			this.CancelBtn.Name = "CancelBtn";
			this.CancelBtn.Size = new System.Drawing.Size(112, 36);
			this.CancelBtn.TabIndex = 6;
			this.CancelBtn.Text = "Cancel";
			this.CancelBtn.UseVisualStyleBackColor = false;
			// 
			// OkBtn
			// 
			this.OkBtn.BackColor = System.Drawing.SystemColors.ControlDark;
			this.OkBtn.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.OkBtn.Location = new System.Drawing.Point(348, 170);
			this.OkBtn.Name = "OkBtn";
			this.OkBtn.Size = new System.Drawing.Size(112, 36);
			this.OkBtn.TabIndex = 5;
			this.OkBtn.Text = "OK";
			this.OkBtn.UseVisualStyleBackColor = false;
			this.OkBtn.Click += new System.EventHandler(this.OkBtn_Click);
			// 
			// AddDataItem
			// 
			this.AcceptButton = this.OkBtn;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.CancelButton = this.CancelBtn;
			this.ClientSize = new System.Drawing.Size(484, 245);
			this.Controls.Add(this.TypeLabel);
			this.Controls.Add(this.NameLabel);
			this.Controls.Add(this.CodeLabel);
			this.Controls.Add(this.ValueLabel);
			this.Controls.Add(this.TypeComboBox);
			this.Controls.Add(this.NameTextBox);
			this.Controls.Add(this.CodeTextBox);
			this.Controls.Add(this.ValueTextBox);
			this.Controls.Add(this.AddBtn);
			this.Controls.Add(this.OkBtn);
			this.Controls.Add(this.CancelBtn);
			this.Controls.Add(this.StatusBar);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "AddDataItem";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.StatusBar.ResumeLayout(false);
			this.StatusBar.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
