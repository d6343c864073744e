using System.Windows.Forms;

namespace DorraNo.forms
{
	/// <summary>
	/// AddDataItem for the Data pack of a DataShare or DataStore header.
	/// </summary>
	public class AddHeaderItem : AddDataItem
	{
		public DataHeader DataHeader { get; private set; } = null;

		/// <summary>
		/// A null header becomes a new, empty one.
		/// </summary>
		public AddHeaderItem(DataHeader header) : base(header?.Data, null, -1)
		{
			DataHeader = header ?? new DataHeader();
			Text = "Add Data Items to the Header";
		}

		/// <summary>
		/// On OK the new items go into the header's Data pack.
		/// </summary>
		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			if (DialogResult == DialogResult.OK) DataHeader.Data.AddRange(DataItems);
			base.OnFormClosed(e);
		}
	}
}
