// Stand-in for Borland's DB Web controls (Borland.Data.Web): buttons that move the current row of TableName
// to the first, prior, next and last row.
using System;
using System.Web.UI.WebControls;

namespace Borland.Data.Web
{
	public class DBWebNavigator : CompositeControl
	{
		public string DBDataSource { get; set; }
		public string TableName { get; set; }

		protected override void CreateChildControls()
		{
			foreach (string direction in new string[] { "First", "Prior", "Next", "Last" })
			{
				Button button = new Button();
				button.ID = direction;
				button.Text = direction;
				button.CommandName = direction;
				button.Command += Move;
				Controls.Add(button);
			}
		}

		private void Move(object sender, CommandEventArgs e)
		{
			DBWebBinding.Source(this, DBDataSource).Move(TableName, e.CommandName);
		}
	}
}
