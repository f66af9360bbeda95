// Stand-in for Borland's DB Web controls (Borland.Data.Web): a text box that shows the current row's value of ColumnName and writes a changed text back to it.
using System;
using System.Web.UI.WebControls;

namespace Borland.Data.Web
{
	public class DBWebTextBox : TextBox
	{
		public string DBDataSource { get; set; }
		public string TableName { get; set; }
		public string ColumnName { get; set; }

		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);
			DBWebDataSource source = DBWebBinding.Source(this, DBDataSource);
			Text = source.Format(source.GetValue(TableName, ColumnName));
		}

		protected override void OnTextChanged(EventArgs e)
		{
			DBWebBinding.Source(this, DBDataSource).SetValue(TableName, ColumnName, Text);
			base.OnTextChanged(e);
		}
	}
}
