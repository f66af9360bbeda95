// Stand-in for Borland Data Provider (Borland.Data.Provider): an adapter that, while Active, fills its
// DataSet through SelectCommand and TableMappings, from StartRecord, at most MaxRecords rows (0: all).
// A DataSet or DataTable still in its init (ISupportInitializeNotification) is filled once it has ended it.
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using MySqlConnector;

namespace Borland.Data.Provider
{
	public class BdpDataAdapter : Component, ISupportInitialize
	{
		public BdpCommand SelectCommand;
		public BdpCommand InsertCommand;
		public BdpCommand UpdateCommand;
		public BdpCommand DeleteCommand;
		public DataSet DataSet;
		public DataTable DataTable;
		public int StartRecord;
		public int MaxRecords;
		public readonly DataTableMappingCollection TableMappings = new DataTableMappingCollection();
		private bool active;
		private bool initializing;

		public bool Active
		{
			get { return active; }
			set
			{
				active = value;
				if (active && !initializing)
					FillWhenReady(null, EventArgs.Empty);
			}
		}

		public void BeginInit()
		{
			initializing = true;
		}

		public void EndInit()
		{
			initializing = false;
			if (active)
				FillWhenReady(null, EventArgs.Empty);
		}

		private void FillWhenReady(object sender, EventArgs e)
		{
			foreach (ISupportInitializeNotification part in new ISupportInitializeNotification[] { DataSet, DataTable })
				if (part != null && !part.IsInitialized)
				{
					part.Initialized -= FillWhenReady;
					part.Initialized += FillWhenReady;
					return;
				}
			Fill();
		}

		private void Fill()
		{
			using (MySqlConnection connection = SelectCommand.Connection.CreateConnection())
			using (MySqlDataAdapter adapter = new MySqlDataAdapter(new MySqlCommand(SelectCommand.CommandText, connection)))
			{
				foreach (DataTableMapping mapping in TableMappings)
					adapter.TableMappings.Add(((ICloneable)mapping).Clone());
				if (DataSet != null)
					adapter.Fill(DataSet, StartRecord, MaxRecords, "Table");
				else
					adapter.Fill(StartRecord, MaxRecords, DataTable);
			}
		}
	}
}
