// Stand-in for Borland's DB Web controls (Borland.Data.Web): a label that shows the current row's value of ColumnName.
using System;
using System.Web.UI.WebControls;

namespace Borland.Data.Web
{
	public class DBWebLabel : Label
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
	}
}
