// Stand-in for Borland's DB Web controls (Borland.Data.Web): a drop-down list of the rows of LookupTableName (text DataTextField, value DataValueField), with the current row's ColumnName selected; a new selection is written back.
using System;
using System.Web.UI.WebControls;

namespace Borland.Data.Web
{
	public class DBWebDropDownList : DropDownList
	{
		public string DBDataSource { get; set; }
		public string TableName { get; set; }
		public string ColumnName { get; set; }
		public string LookupTableName { get; set; }

		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);
			DBWebBinding.Fill(this, DBWebBinding.Source(this, DBDataSource), TableName, ColumnName, LookupTableName);
		}

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			DBWebBinding.Source(this, DBDataSource).SetValue(TableName, ColumnName, SelectedValue);
			base.OnSelectedIndexChanged(e);
		}
	}
}
