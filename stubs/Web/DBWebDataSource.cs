// Stand-in for Borland's DB Web controls (Borland.Data.Web): the data source that the DB Web controls bind to.
// It keeps each visitor's copy of DataSource (a DataSet) and the current row of each table in the session,
// so that edits stay across postbacks (nothing writes them to the database), and shows the errors of a
// postback in one box drawn in ErrorDlgBackColor, ErrorDlgBorderColor and ErrorDlgForeColor.
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Borland.Data.Web
{
	public class DBWebDataSource : Component, ISupportInitialize
	{
		public object DataSource;
		public Color ErrorDlgBackColor;
		public Color ErrorDlgBorderColor;
		public Color ErrorDlgForeColor;
		private Page page;
		private DataSet data;
		private Hashtable positions;
		private readonly ArrayList errors = new ArrayList();

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		internal void Attach(Page APage, string key)
		{
			if (page != null)
				return;
			page = APage;
			data = page.Session[key] as DataSet;
			positions = page.Session[key + ".positions"] as Hashtable;
			if (data == null || positions == null)
			{
				data = (DataSet)DataSource;
				positions = new Hashtable();
				page.Session[key] = data;
				page.Session[key + ".positions"] = positions;
			}
			page.PreRenderComplete += ShowErrors;
		}

		internal DataRow CurrentRow(string tableName)
		{
			DataTable table = data.Tables[tableName];
			int position = positions.Contains(tableName) ? (int)positions[tableName] : 0;
			return position < table.Rows.Count ? table.Rows[position] : null;
		}

		internal DataRowCollection Rows(string tableName)
		{
			return data.Tables[tableName].Rows;
		}

		internal void Move(string tableName, string direction)
		{
			int position = positions.Contains(tableName) ? (int)positions[tableName] : 0;
			int last = data.Tables[tableName].Rows.Count - 1;
			if (direction == "First")
				position = 0;
			else if (direction == "Prior")
				position--;
			else if (direction == "Next")
				position++;
			else if (direction == "Last")
				position = last;
			positions[tableName] = Math.Max(0, Math.Min(position, last));
		}

		internal string Format(object value)
		{
			return value == DBNull.Value ? "" : Convert.ToString(value, data.Locale);
		}

		internal object GetValue(string tableName, string columnName)
		{
			DataRow row = CurrentRow(tableName);
			return row == null ? DBNull.Value : row[columnName];
		}

		/// <summary>Stores a value, or text read in the data's Locale, in the current row; a value that the column refuses goes to the error box.</summary>
		internal void SetValue(string tableName, string columnName, object value)
		{
			DataRow row = CurrentRow(tableName);
			if (row == null)
				return;
			DataColumn column = row.Table.Columns[columnName];
			try
			{
				string text = value as string;
				if (text != null)
					value = text.Length == 0 ? DBNull.Value : Convert.ChangeType(text, column.DataType, data.Locale);
				row[column] = value;
			}
			catch (Exception e)
			{
				errors.Add(columnName + ": " + e.Message);
			}
		}

		private void ShowErrors(object sender, EventArgs e)
		{
			if (errors.Count == 0)
				return;
			Panel box = new Panel();
			box.BackColor = ErrorDlgBackColor;
			box.BorderColor = ErrorDlgBorderColor;
			box.ForeColor = ErrorDlgForeColor;
			box.BorderStyle = BorderStyle.Solid;
			box.BorderWidth = Unit.Pixel(2);
			foreach (string error in errors)
				box.Controls.Add(new LiteralControl("<p>" + HttpUtility.HtmlEncode(error) + "</p>"));
			page.Form.Controls.Add(box);
		}
	}
}
