// Stand-in for Borland's DB Web controls (Borland.Data.Web): what the bound controls share. A control names
// its data source by the id of the page's DBWebDataSource field, which the page's InitializeComponent sets.
using System.Data;
using System.Reflection;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Borland.Data.Web
{
	internal static class DBWebBinding
	{
		internal static DBWebDataSource Source(Control control, string id)
		{
			FieldInfo field = control.Page.GetType().GetField(id, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			DBWebDataSource source = (DBWebDataSource)field.GetValue(control.Page);
			source.Attach(control.Page, control.Page.GetType().FullName + "." + id);
			return source;
		}

		/// <summary>Fills a list with the lookup table's rows and selects the current row's value.</summary>
		internal static void Fill(ListControl list, DBWebDataSource source, string tableName, string columnName, string lookupTableName)
		{
			list.Items.Clear();
			foreach (DataRow row in source.Rows(lookupTableName))
				list.Items.Add(new ListItem(source.Format(row[list.DataTextField]), source.Format(row[list.DataValueField])));
			list.ClearSelection();
			ListItem current = list.Items.FindByValue(source.Format(source.GetValue(tableName, columnName)));
			if (current != null)
				current.Selected = true;
		}
	}
}
