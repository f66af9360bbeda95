// Stand-in for Borland's DB Web controls (Borland.Data.Web): a calendar that shows the current row's date of ColumnName selected and writes a newly selected date back.
using System;
using System.Web.UI.WebControls;

namespace Borland.Data.Web
{
	public class DBWebCalendar : Calendar
	{
		public string DBDataSource { get; set; }
		public string TableName { get; set; }
		public string ColumnName { get; set; }
		private bool monthChanged;

		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);
			object value = DBWebBinding.Source(this, DBDataSource).GetValue(TableName, ColumnName);
			SelectedDates.Clear();
			if (value is DateTime)
			{
				SelectedDate = (DateTime)value;
				if (!monthChanged)
					VisibleDate = SelectedDate;
			}
		}

		protected override void OnSelectionChanged()
		{
			DBWebBinding.Source(this, DBDataSource).SetValue(TableName, ColumnName, SelectedDate);
			base.OnSelectionChanged();
		}

		protected override void OnVisibleMonthChanged(DateTime newDate, DateTime previousDate)
		{
			monthChanged = true;
			base.OnVisibleMonthChanged(newDate, previousDate);
		}
	}
}
