/*
 * Builds an ASP.NET page whose InterBase tables NAKLS, TYPES and FIRMS are read and written
 * through three BDP data adapters. Each adapter fills its own table inside the one shared
 * DataSet2, and DBWebDataSource1 exposes that data set to the page's DB web controls. OnInit calls
 * InitializeComponent, which also hooks Page_Load, before the base Init runs.
 */
#pragma warning disable 1591

namespace WebForm1
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Data;
	using System.Data.Common;
	using System.Web;
	using System.Web.SessionState;
	using Borland.Data.Common;
	using Borland.Data.Provider;
	using Borland.Data.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	public class TWebForm1 : System.Web.UI.Page
	{
		#region Designer Components

		/// <summary>
		/// One connection serves all twelve select, insert, update and delete commands.
		/// </summary>
		protected BdpConnection BdpConnection1;
		protected BdpDataAdapter BdpDataAdapter1;
		protected BdpCommand bdpSelectCommand1;
		protected BdpCommand bdpInsertCommand1;
		protected BdpCommand bdpUpdateCommand1;
		protected BdpCommand bdpDeleteCommand1;
		protected DataSet DataSet1;
		protected DBWebDataSource DBWebDataSource1;
		protected DBWebNavigator DBWebNavigator1;
		protected System.Data.DataTable DataTable1;
		protected System.Data.DataColumn DataColumn1;
		protected System.Data.DataColumn DataColumn2;
		protected System.Data.DataColumn DataColumn3;
		protected System.Data.DataColumn DataColumn4;
		protected System.Data.DataColumn DataColumn5;
		protected System.Data.DataColumn DataColumn6;
		protected System.Data.DataColumn DataColumn7;
		protected System.Data.DataColumn DataColumn8;
		protected System.Data.DataColumn DataColumn9;
		protected DBWebCalendar DBWebCalendar1;
		protected DBWebLabel DBWebLabel1;
		protected DBWebRadioButtonList DBWebRadioButtonList1;
		protected BdpCommand bdpSelectCommand2;
		protected BdpCommand bdpInsertCommand2;
		protected BdpCommand bdpUpdateCommand2;
		protected BdpCommand bdpDeleteCommand2;
		protected BdpDataAdapter BdpDataAdapter2;
		protected System.Data.DataTable DataTable2;
		protected System.Data.DataColumn DataColumn10;
		protected System.Data.DataColumn DataColumn11;
		protected DBWebDropDownList DBWebDropDownList1;
		protected DataSet DataSet2;
		protected System.Data.DataColumn DataColumn12;
		protected BdpCommand bdpSelectCommand3;
		protected BdpCommand bdpInsertCommand3;
		protected BdpCommand bdpUpdateCommand3;
		protected BdpCommand bdpDeleteCommand3;
		protected BdpDataAdapter BdpDataAdapter3;
		protected System.Data.DataTable DataTable3;
		protected System.Data.DataColumn DataColumn13;
		protected System.Data.DataColumn DataColumn14;
		protected DBWebTextBox DBWebTextBox1;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.Label Label4;
		protected System.Web.UI.WebControls.Label Label5;
		protected DBWebTextBox DBWebTextBox2;
		protected System.Web.UI.WebControls.Label Label6;
		/// <summary>
		/// The NAKLS update matches rows by their original values, so the update fails to find a
		/// row changed since the read. Ten current-value parameters set the new row. Sixteen
		/// original-value parameters test the old one: each of the six nullable columns needs two
		/// markers for "= ? OR ... IS NULL AND ? IS NULL", giving 10 + 10 + 6 = 26. The delete uses
		/// only those 16 original-value parameters. Parameters bind by position, so their order
		/// must follow the "?" markers.
		/// </summary>
		private void InitializeComponent()
		{
			this.BdpConnection1 = new Borland.Data.Provider.BdpConnection();
			this.bdpSelectCommand1 = new Borland.Data.Provider.BdpCommand();
			this.bdpInsertCommand1 = new Borland.Data.Provider.BdpCommand();
			this.bdpUpdateCommand1 = new Borland.Data.Provider.BdpCommand();
			this.bdpDeleteCommand1 = new Borland.Data.Provider.BdpCommand();
			this.BdpDataAdapter1 = new Borland.Data.Provider.BdpDataAdapter();
			this.DataSet2 = new System.Data.DataSet();
			this.DataTable1 = new System.Data.DataTable();
			this.DataColumn1 = new System.Data.DataColumn();
			this.DataColumn2 = new System.Data.DataColumn();
			this.DataColumn3 = new System.Data.DataColumn();
			this.DataColumn4 = new System.Data.DataColumn();
			this.DataColumn5 = new System.Data.DataColumn();
			this.DataColumn6 = new System.Data.DataColumn();
			this.DataColumn7 = new System.Data.DataColumn();
			this.DataColumn8 = new System.Data.DataColumn();
			this.DataColumn9 = new System.Data.DataColumn();
			this.DataColumn10 = new System.Data.DataColumn();
			this.DataTable2 = new System.Data.DataTable();
			this.DataColumn11 = new System.Data.DataColumn();
			this.DataColumn12 = new System.Data.DataColumn();
			this.bdpSelectCommand2 = new Borland.Data.Provider.BdpCommand();
			this.bdpInsertCommand2 = new Borland.Data.Provider.BdpCommand();
			this.bdpUpdateCommand2 = new Borland.Data.Provider.BdpCommand();
			this.bdpDeleteCommand2 = new Borland.Data.Provider.BdpCommand();
			this.BdpDataAdapter2 = new Borland.Data.Provider.BdpDataAdapter();
			this.DBWebDataSource1 = new Borland.Data.Web.DBWebDataSource();
			this.bdpSelectCommand3 = new Borland.Data.Provider.BdpCommand();
			this.bdpInsertCommand3 = new Borland.Data.Provider.BdpCommand();
			this.bdpUpdateCommand3 = new Borland.Data.Provider.BdpCommand();
			this.bdpDeleteCommand3 = new Borland.Data.Provider.BdpCommand();
			this.BdpDataAdapter3 = new Borland.Data.Provider.BdpDataAdapter();
			this.DataTable3 = new System.Data.DataTable();
			this.DataColumn13 = new System.Data.DataColumn();
			this.DataColumn14 = new System.Data.DataColumn();
			((System.ComponentModel.ISupportInitialize)(this.BdpDataAdapter1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.DataSet2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.DataTable1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.DataTable2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.BdpDataAdapter2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.DBWebDataSource1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.BdpDataAdapter3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.DataTable3)).BeginInit();
			// 
			// BdpConnection1
			// 
			this.BdpConnection1.ConnectionOptions = "waitonlocks=False;transaction isolation=ReadCommitted;commitretain=False;sqldial" +
				"ect=3;servercharset=;rolename=myrole";
			this.BdpConnection1.ConnectionString = "assembly=Borland.Data.Interbase, Version=2.0.0.0, Culture=neutral, PublicKeyToke" +
				"n=91d62ebb5b0d1b1b;vendorclient=gds32.dll;database=localhost:C:\\BiblData\\IB_BIBL." +
				"gdb;provider=Interbase;username=sysdba;password=YOUR_PASSWORD";
			// 
			// bdpSelectCommand1
			// 
			this.bdpSelectCommand1.CommandOptions = null;
			this.bdpSelectCommand1.CommandText = "SELECT NAKLID, NDATE, NRETDATE, NTYPE, NCOEFF, NSUM, NPAYEDSUM, NRETSUM, NFIRM" +
				", TYPEID FROM NAKLS";
			this.bdpSelectCommand1.CommandType = System.Data.CommandType.Text;
			this.bdpSelectCommand1.Connection = this.BdpConnection1;
			this.bdpSelectCommand1.ParameterCount = ((short)(0));
			this.bdpSelectCommand1.SchemaName = null;
			this.bdpSelectCommand1.Transaction = null;
			this.bdpSelectCommand1.UpdatedRowSource = System.Data.UpdateRowSource.None;
			// 
			// bdpInsertCommand1
			// 
			this.bdpInsertCommand1.CommandOptions = null;
			this.bdpInsertCommand1.CommandText = "INSERT INTO NAKLS (NAKLID, NDATE, NRETDATE, NTYPE, NCOEFF, NSUM, NPAYEDSUM, NRE" +
				"TSUM, NFIRM, TYPEID ) VALUES ( ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
			this.bdpInsertCommand1.CommandType = System.Data.CommandType.Text;
			this.bdpInsertCommand1.Connection = this.BdpConnection1;
			this.bdpInsertCommand1.ParameterCount = ((short)(10));
			this.bdpInsertCommand1.Parameters.Add(new Borland.Data.Common.BdpParameter("NAKLID", Borland.Data.Common.BdpType.Int32, Borland.Data.Common.BdpType.Unknown, 0, System.Data.ParameterDirection.Input, false, ((byte)(4)), ((byte)(0)), 4, "NAKLID", System.Data.DataRowVersion.Current, null));
			this.bdpInsertCommand1.Parameters.Add(new Borland.Data.Common.BdpParameter("NDATE", Borland.Data.Common.BdpType.Date, Borland.Data.Common.BdpType.Unknown, 0, System.Data.ParameterDirection.Input, false, ((byte)(16)), ((byte)(0)), 16, "NDATE", System.Data.DataRowVersion.Current, null));
			this.bdpInsertCommand1.Parameters.Add(new Borland.Data.Common.BdpParameter("NRETDATE", Borland.Data.Common.BdpType.Date, Borland.Data.Common.BdpType.Unknown, 0, System.Data.ParameterDirection.Input, false, ((byte)(16)), ((byte)(0)), 16, "NRETDATE", System.Data.DataRowVersion.Current, null));
			this.bdpInsertCommand1.Parameters.Add(new Borland.Data.Common.BdpParameter("NTYPE", Borland.Data.Common.BdpType.Int16, Borland.Data.Common.BdpType.Unknown, 0, System.Data.ParameterDirection.Input, false, ((byte)(2)), ((byte)(0)), 2, "NTYPE", System.Data.DataRowVersion.Current, null));
			this.bdpInsertCommand1.Parameters.Add(new Borland.Data.Common.BdpParameter("NCOEFF", Borland.Data.Common.BdpType.Float, Borland.Data.Common.BdpType.Unknown, 0, System.Data.ParameterDirection.Input, false, ((byte)(8)), ((byte)(0)), 8, "NCOEFF", System.Data.DataRowVersion.Current, null));
			this.bdpInsertCommand1.Parameters.Add(new Borland.Data.Common.BdpParameter("NSUM", Borland.Data.Common.BdpType.Float, Borland.Data.Common.BdpType.Unknown, 0, System.Data.ParameterDirection.Input, false, ((byte)(8)), ((byte)(0)), 8, "NSUM", System.Data.DataRowVersion.Current, null));
			this.bdpInsertCommand1.Parameters.Add(new Borland.Data.Common.BdpParameter("NPAYEDSUM", Borland.Data.Common.BdpType.Float, Borland.Data.Common.BdpType.Unknown, 0, System.Data.ParameterDirection.Input, false, ((byte)(8)), ((byte)(0)), 8, "NPAYEDSUM", System.Data.DataRowVersion.Current, null));
			this.bdpInsertCommand1.Parameters.Add(new Borland.Data.Common.BdpParameter("NRETSUM", Borland.Data.Common.BdpType.Float, Borland.Data.Common.BdpType.Unknown, 0, System.Data.ParameterDirection.Input, false, ((byte)(8)), ((byte)(0)), 8, "NRETSUM", System.Data.DataRowVersion.Current, null));
			this.bdpInsertCommand1.Parameters.Add(new Borland.Data.Common.BdpParameter("NFIRM", Borland.Data.Common.BdpType.Int32, Borland.Data.Common.BdpType.Unknown, 0, System.Data.ParameterDirection.Input, false, ((byte)(4)), ((byte)(0)), 4, "NFIRM", System.Data.DataRowVersion.Current, null));
			this.bdpInsertCommand1.Parameters.Add(new Borland.Data.Common.BdpParameter("TYPEID", Borland.Data.Common.BdpType.Int16, Borland.Data.Common.BdpType.Unknown, 0, System.Data.ParameterDirection.Input, false, ((byte)(2)), ((byte)(0)), 2, "TYPEID", System.Data.DataRowVersion.Current, null));
			this.bdpInsertCommand1.SchemaName = null;
			this.bdpInsertCommand1.Transaction = null;
			this.bdpInsertCommand1.UpdatedRowSource = System.Data.UpdateRowSource.None;
			// 
			// bdpUpdateCommand1
			// 
			this.bdpUpdateCommand1.CommandOptions = null;
			this.bdpUpdateCommand1.CommandText = "UPDATE NAKLS SET NAKLID = ?, NDATE = ?, NRETDATE = ?, NTYPE = ?, NCOEFF = ?, NSU" +
				"M = ?, NPAYEDSUM = ?, NRETSUM = ?, NFIRM = ?, TYPEID = ? WHERE NAKLID = ? AND NDA" +
				"TE = ? AND (NRETDATE = ? OR NRETDATE IS NULL AND ? IS NULL) AND NTYPE = ? AND (NCOEFF = ? OR NCOEFF IS NULL AND ? IS NULL) AND (NSUM = ? OR NSUM IS NULL AND ? IS NULL) AND (NPAYEDSUM " +
				"= ? OR NPAYEDSUM IS NULL AND ? IS NULL) AND (NRETSUM = ? OR NRETSUM IS NULL AND ? IS NULL) AND NFIRM = ? AND (TYPEID = ? OR TYPEID IS NULL AND ? IS NULL)";
			this.bdpUpdateCommand1.CommandType = System.Data.CommandType.Text;
			this.bdpUpdateCommand1.Connection = this.BdpConnection1;
			this.bdpUpdateCommand1.ParameterCount = ((short)(26));
			this.bdpUpdateCommand1.Parameters.Add(new Borland.Data.Common.BdpParameter("NAKLID", Borland.Data.Common.BdpType.Int32, Borland.Data.Common.BdpType.Unknown, 0, System.Data.ParameterDirection.Input, false, ((byte)(4)), ((byte)(0)), 4, "NAKLID", System.Data.DataRowVersion.Current, null));
			this.bdpUpdateCommand1.Parameters.Add(new Borland.Data.Common.BdpParameter("NDATE", Borland.Data.Common.BdpType.Date, Borland.Data.Common.BdpType.Unknown, 0, System.Data.ParameterDirection.Input, false, ((byte)(16)), ((byte)(0)), 16, "NDATE", System.Data.DataRowVersion.Current, null));
			this.bdpUpdateCommand1.Parameters.Add(new Borland.Data.Common.BdpParameter("NRETDATE", Borland.Data.Common.BdpType.Date, Borland.Data.Common.BdpType.Unknown, 0, System.Data.ParameterDirection.Input, false, ((byte)(16)), ((byte)(0)), 16, "NRETDATE", System.Data.DataRowVersion.Current, null));
			this.bdpUpdateCommand1.Parameters.Add(new Borland.Data.Common.BdpParameter("NTYPE", Borland.Data.Common.BdpType.Int16, Borland.Data.Common.BdpType.Unknown, 0, System.Data.ParameterDirection.Input, false, ((byte)(2)), ((byte)(0)), 2, "NTYPE", System.Data.DataRowVersion.Current, null));
			this.bdpUpdateCommand1.Parameters.Add(new Borland.Data.Common.BdpParameter("NCOEFF", Borland.Data.Common.BdpType.Float, Borland.Data.Common.BdpType.Unknown, 0, System.Data.ParameterDirection.Input, false, ((byte)(8)), ((byte)(0)), 8, "NCOEFF", System.Data.DataRowVersion.Current, null));
			this.bdpUpdateCommand1.Parameters.Add(new Borland.Data.Common.BdpParameter("NSUM", Borland.Data.Common.BdpType.Float, Borland.Data.Common.BdpType.Unknown, 0, System.Data.ParameterDirection.Input, false, ((byte)(8)), ((byte)(0)), 8, "NSUM", System.Data.DataRowVersion.Current, null));
			this.bdpUpdateCommand1.Parameters.Add(new Borland.Data.Common.BdpParameter("NPAYEDSUM", Borland.Data.Common.BdpType.Float, Borland.Data.Common.BdpType.Unknown, 0, System.Data.ParameterDirection.Input, false, ((byte)(8)), ((byte)(0)), 8, "NPAYEDSUM", System.Data.DataRowVersion.Current, null));
			this.bdpUpdateCommand1.Parameters.Add(new Borland.Data.Common.BdpParameter("NRETSUM", Borland.Data.Common.BdpType.Float, Borland.Data.Common.BdpType.Unknown, 0, System.Data.ParameterDirection.Input, false, ((byte)(8)), ((byte)(0)), 8, "NRETSUM", System.Data.DataRowVersion.Current, null));
			this.bdpUpdateCommand1.Parameters.Add(new Borland.Data.Common.BdpParameter("NFIRM", Borland.Data.Common.BdpType.Int32, Borland.Data.Common.BdpType.Unknown, 0, System.Data.ParameterDirection.Input, false, ((byte)(4)), ((byte)(0)), 4, "NFIRM", System.Data.DataRowVersion.Current, null));
			this.bdpUpdateCommand1.Parameters.Add(new Borland.Data.Common.BdpParameter("TYPEID", Borland.Data.Common.BdpType.Int16, Borland.Data.Common.BdpType.Unknown, 0, System.Data.ParameterDirection.Input, false, ((byte)(2)), ((byte)(0)), 2, "TYPEID", System.Data.DataRowVersion.Current, null));
			this.bdpUpdateCommand1.Parameters.Add(new Borland.Data.Common.BdpParameter("NAKLIDOriginal", Borland.Data.Common.BdpType.Int32, Borland.Data.Common.BdpType.Unknown, 0, System.Data.ParameterDirection.Input, false, ((byte)(4)), ((byte)(0)), 4, "NAKLID", System.Data.DataRowVersion.Original, null));
			this.bdpUpdateCommand1.Parameters.Add(new Borland.Data.Common.BdpParameter("NDATEOriginal", Borland.Data.Common.BdpType.Date, Borland.Data.Common.BdpType.Unknown, 0, System.Data.ParameterDirection.Input, false, ((byte)(16)), ((byte)(0)), 16, "NDATE", System.Data.DataRowVersion.Original, null));
			this.bdpUpdateCommand1.Parameters.Add(new Borland.Data.Common.BdpParameter("NRETDATEOriginal", Borland.Data.Common.BdpType.Date, Borland.Data.Common.BdpType.Unknown, 0, System.Data.ParameterDirection.Input, false, ((byte)(16)), ((byte)(0)), 16, "NRETDATE", System.Data.DataRowVersion.Original, null));
			this.bdpUpdateCommand1.Parameters.Add(new Borland.Data.Common.BdpParameter("NRETDATEOriginal1", Borland.Data.Common.BdpType.Date, Borland.Data.Common.BdpType.Unknown, 0, System.Data.ParameterDirection.Input, false, ((byte)(16)), ((byte)(0)), 16, "NRETDATE", System.Data.DataRowVersion.Original, null));
			this.bdpUpdateCommand1.Parameters.Add(new Borland.Data.Common.BdpParameter("NTYPEOriginal", Borland.Data.Common.BdpType.Int16, Borland.Data.Common.BdpType.Unknown, 0, System.Data.ParameterDirection.Input, false, ((byte)(2)), ((byte)(0)), 2, "NTYPE", System.Data.DataRowVersion.Original, null));
			this.bdpUpdateCommand1.Parameters.Add(new Borland.Data.Common.BdpParameter("NCOEFFOriginal", Borland.Data.Common.BdpType.Float, Borland.Data.Common.BdpType.Unknown, 0, System.Data.ParameterDirection.Input, false, ((byte)(8)), ((byte)(0)), 8, "NCOEFF", System.Data.DataRowVersion.Original, null));
			this.bdpUpdateCommand1.Parameters.Add(new Borland.Data.Common.BdpParameter("NCOEFFOriginal1", Borland.Data.Common.BdpType.Float, Borland.Data.Common.BdpType.Unknown, 0, System.Data.ParameterDirection.Input, false, ((byte)(8)), ((byte)(0)), 8, "NCOEFF", System.Data.DataRowVersion.Original, null));
			this.bdpUpdateCommand1.Parameters.Add(new Borland.Data.Common.BdpParameter("NSUMOriginal", Borland.Data.Common.BdpType.Float, Borland.Data.Common.BdpType.Unknown, 0, System.Data.ParameterDirection.Input, false, ((byte)(8)), ((byte)(0)), 8, "NSUM", System.Data.DataRowVersion.Original, null));
			this.bdpUpdateCommand1.Parameters.Add(new Borland.Data.Common.BdpParameter("NSUMOriginal1", Borland.Data.Common.BdpType.Float, Borland.Data.Common.BdpType.Unknown, 0, System.Data.ParameterDirection.Input, false, ((byte)(8)), ((byte)(0)), 8, "NSUM", System.Data.DataRowVersion.Original, null));
			this.bdpUpdateCommand1.Parameters.Add(new Borland.Data.Common.BdpParameter("NPAYEDSUMOriginal", Borland.Data.Common.BdpType.Float, Borland.Data.Common.BdpType.Unknown, 0, System.Data.ParameterDirection.Input, false, ((byte)(8)), ((byte)(0)), 8, "NPAYEDSUM", System.Data.DataRowVersion.Original, null));
			this.bdpUpdateCommand1.Parameters.Add(new Borland.Data.Common.BdpParameter("NPAYEDSUMOriginal1", Borland.Data.Common.BdpType.Float, Borland.Data.Common.BdpType.Unknown, 0, System.Data.ParameterDirection.Input, false, ((byte)(8)), ((byte)(0)), 8, "NPAYEDSUM", System.Data.DataRowVersion.Original, null));
			this.bdpUpdateCommand1.Parameters.Add(new Borland.Data.Common.BdpParameter("NRETSUMOriginal", Borland.Data.Common.BdpType.Float, Borland.Data.Common.BdpType.Unknown, 0, System.Data.ParameterDirection.Input, false, ((byte)(8)), ((byte)(0)), 8, "NRETSUM", System.Data.DataRowVersion.Original, null));
			this.bdpUpdateCommand1.Parameters.Add(new Borland.Data.Common.BdpParameter("NRETSUMOriginal1", Borland.Data.Common.BdpType.Float, Borland.Data.Common.BdpType.Unknown, 0, System.Data.ParameterDirection.Input, false, ((byte)(8)), ((byte)(0)), 8, "NRETSUM", System.Data.DataRowVersion.Original, null));
			this.bdpUpdateCommand1.Parameters.Add(new Borland.Data.Common.BdpParameter("NFIRMOriginal", Borland.Data.Common.BdpType.Int32, Borland.Data.Common.BdpType.Unknown, 0, System.Data.ParameterDirection.Input, false, ((byte)(4)), ((byte)(0)), 4, "NFIRM", System.Data.DataRowVersion.Original, null));
			this.bdpUpdateCommand1.Parameters.Add(new Borland.Data.Common.BdpParameter("TYPEIDOriginal", Borland.Data.Common.BdpType.Int16, Borland.Data.Common.BdpType.Unknown, 0, System.Data.ParameterDirection.Input, false, ((byte)(2)), ((byte)(0)), 2, "TYPEID", System.Data.DataRowVersion.Original, null));
			this.bdpUpdateCommand1.Parameters.Add(new Borland.Data.Common.BdpParameter("TYPEIDOriginal1", Borland.Data.Common.BdpType.Int16, Borland.Data.Common.BdpType.Unknown, 0, System.Data.ParameterDirection.Input, false, ((byte)(2)), ((byte)(0)), 2, "TYPEID", System.Data.DataRowVersion.Original, null));
			this.bdpUpdateCommand1.SchemaName = null;
			this.bdpUpdateCommand1.Transaction = null;
			this.bdpUpdateCommand1.UpdatedRowSource = System.Data.UpdateRowSource.None;
			// 
			// bdpDeleteCommand1
			// 
			this.bdpDeleteCommand1.CommandOptions = null;
			this.bdpDeleteCommand1.CommandText = "DELETE FROM NAKLS WHERE NAKLID = ? AND NDATE = ? AND (NRETDATE = ? OR NRETDATE IS NULL AND ? IS NULL) AND NTYPE = ?" +
				" AND (NCOEFF = ? OR NCOEFF IS NULL AND ? IS NULL) AND (NSUM = ? OR NSUM IS NULL AND ? IS NULL) AND (NPAYEDSUM = ? OR NPAYEDSUM IS NULL AND ? IS NULL) AND (NRETSUM = ? OR NRETSUM IS NULL AND ? IS NULL) AND NFIRM = ? AND" +
				" (TYPEID = ? OR TYPEID IS NULL AND ? IS NULL)";
			this.bdpDeleteCommand1.CommandType = System.Data.CommandType.Text;
			this.bdpDeleteCommand1.Connection = this.BdpConnection1;
			this.bdpDeleteCommand1.ParameterCount = ((short)(16));
			this.bdpDeleteCommand1.Parameters.Add(new Borland.Data.Common.BdpParameter("NAKLIDOriginal", Borland.Data.Common.BdpType.Int32, Borland.Data.Common.BdpType.Unknown, 0, System.Data.ParameterDirection.Input, false, ((byte)(4)), ((byte)(0)), 4, "NAKLID", System.Data.DataRowVersion.Original, null));
			this.bdpDeleteCommand1.Parameters.Add(new Borland.Data.Common.BdpParameter("NDATEOriginal", Borland.Data.Common.BdpType.Date, Borland.Data.Common.BdpType.Unknown, 0, System.Data.ParameterDirection.Input, false, ((byte)(16)), ((byte)(0)), 16, "NDATE", System.Data.DataRowVersion.Original, null));
			this.bdpDeleteCommand1.Parameters.Add(new Borland.Data.Common.BdpParameter("NRETDATEOriginal", Borland.Data.Common.BdpType.Date, Borland.Data.Common.BdpType.Unknown, 0, System.Data.ParameterDirection.Input, false, ((byte)(16)), ((byte)(0)), 16, "NRETDATE", System.Data.DataRowVersion.Original, null));
			this.bdpDeleteCommand1.Parameters.Add(new Borland.Data.Common.BdpParameter("NRETDATEOriginal1", Borland.Data.Common.BdpType.Date, Borland.Data.Common.BdpType.Unknown, 0, System.Data.ParameterDirection.Input, false, ((byte)(16)), ((byte)(0)), 16, "NRETDATE", System.Data.DataRowVersion.Original, null));
			this.bdpDeleteCommand1.Parameters.Add(new Borland.Data.Common.BdpParameter("NTYPEOriginal", Borland.Data.Common.BdpType.Int16, Borland.Data.Common.BdpType.Unknown, 0, System.Data.ParameterDirection.Input, false, ((byte)(2)), ((byte)(0)), 2, "NTYPE", System.Data.DataRowVersion.Original, null));
			this.bdpDeleteCommand1.Parameters.Add(new Borland.Data.Common.BdpParameter("NCOEFFOriginal", Borland.Data.Common.BdpType.Float, Borland.Data.Common.BdpType.Unknown, 0, System.Data.ParameterDirection.Input, false, ((byte)(8)), ((byte)(0)), 8, "NCOEFF", System.Data.DataRowVersion.Original, null));
			this.bdpDeleteCommand1.Parameters.Add(new Borland.Data.Common.BdpParameter("NCOEFFOriginal1", Borland.Data.Common.BdpType.Float, Borland.Data.Common.BdpType.Unknown, 0, System.Data.ParameterDirection.Input, false, ((byte)(8)), ((byte)(0)), 8, "NCOEFF", System.Data.DataRowVersion.Original, null));
			this.bdpDeleteCommand1.Parameters.Add(new Borland.Data.Common.BdpParameter("NSUMOriginal", Borland.Data.Common.BdpType.Float, Borland.Data.Common.BdpType.Unknown, 0, System.Data.ParameterDirection.Input, false, ((byte)(8)), ((byte)(0)), 8, "NSUM", System.Data.DataRowVersion.Original, null));
			this.bdpDeleteCommand1.Parameters.Add(new Borland.Data.Common.BdpParameter("NSUMOriginal1", Borland.Data.Common.BdpType.Float, Borland.Data.Common.BdpType.Unknown, 0, System.Data.ParameterDirection.Input, false, ((byte)(8)), ((byte)(0)), 8, "NSUM", System.Data.DataRowVersion.Original, null));
			this.bdpDeleteCommand1.Parameters.Add(new Borland.Data.Common.BdpParameter("NPAYEDSUMOriginal", Borland.Data.Common.BdpType.Float, Borland.Data.Common.BdpType.Unknown, 0, System.Data.ParameterDirection.Input, false, ((byte)(8)), ((byte)(0)), 8, "NPAYEDSUM", System.Data.DataRowVersion.Original, null));
			this.bdpDeleteCommand1.Parameters.Add(new Borland.Data.Common.BdpParameter("NPAYEDSUMOriginal1", Borland.Data.Common.BdpType.Float, Borland.Data.Common.BdpType.Unknown, 0, System.Data.ParameterDirection.Input, false, ((byte)(8)), ((byte)(0)), 8, "NPAYEDSUM", System.Data.DataRowVersion.Original, null));
			this.bdpDeleteCommand1.Parameters.Add(new Borland.Data.Common.BdpParameter("NRETSUMOriginal", Borland.Data.Common.BdpType.Float, Borland.Data.Common.BdpType.Unknown, 0, System.Data.ParameterDirection.Input, false, ((byte)(8)), ((byte)(0)), 8, "NRETSUM", System.Data.DataRowVersion.Original, null));
			this.bdpDeleteCommand1.Parameters.Add(new Borland.Data.Common.BdpParameter("NRETSUMOriginal1", Borland.Data.Common.BdpType.Float, Borland.Data.Common.BdpType.Unknown, 0, System.Data.ParameterDirection.Input, false, ((byte)(8)), ((byte)(0)), 8, "NRETSUM", System.Data.DataRowVersion.Original, null));
			this.bdpDeleteCommand1.Parameters.Add(new Borland.Data.Common.BdpParameter("NFIRMOriginal", Borland.Data.Common.BdpType.Int32, Borland.Data.Common.BdpType.Unknown, 0, System.Data.ParameterDirection.Input, false, ((byte)(4)), ((byte)(0)), 4, "NFIRM", System.Data.DataRowVersion.Original, null));
			this.bdpDeleteCommand1.Parameters.Add(new Borland.Data.Common.BdpParameter("TYPEIDOriginal", Borland.Data.Common.BdpType.Int16, Borland.Data.Common.BdpType.Unknown, 0, System.Data.ParameterDirection.Input, false, ((byte)(2)), ((byte)(0)), 2, "TYPEID", System.Data.DataRowVersion.Original, null));
			this.bdpDeleteCommand1.Parameters.Add(new Borland.Data.Common.BdpParameter("TYPEIDOriginal1", Borland.Data.Common.BdpType.Int16, Borland.Data.Common.BdpType.Unknown, 0, System.Data.ParameterDirection.Input, false, ((byte)(2)), ((byte)(0)), 2, "TYPEID", System.Data.DataRowVersion.Original, null));
			this.bdpDeleteCommand1.SchemaName = null;
			this.bdpDeleteCommand1.Transaction = null;
			this.bdpDeleteCommand1.UpdatedRowSource = System.Data.UpdateRowSource.None;
			// 
			// BdpDataAdapter1
			// 
			this.BdpDataAdapter1.Active = true;
			this.BdpDataAdapter1.DataSet = this.DataSet2;
			this.BdpDataAdapter1.DataTable = this.DataTable1;
			this.BdpDataAdapter1.DeleteCommand = this.bdpDeleteCommand1;
			this.BdpDataAdapter1.InsertCommand = this.bdpInsertCommand1;
			this.BdpDataAdapter1.SelectCommand = this.bdpSelectCommand1;
			this.BdpDataAdapter1.StartRecord = 0;
			this.BdpDataAdapter1.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																									  new System.Data.Common.DataTableMapping("Table", "NAKLS", new System.Data.Common.DataColumnMapping[] {
																																																			  new System.Data.Common.DataColumnMapping("NAKLID", "NAKLID"),
																																																			  new System.Data.Common.DataColumnMapping("NDATE", "NDATE"),
																																																			  new System.Data.Common.DataColumnMapping("NRETDATE", "NRETDATE"),
																																																			  new System.Data.Common.DataColumnMapping("NTYPE", "NTYPE"),
																																																			  new System.Data.Common.DataColumnMapping("NCOEFF", "NCOEFF"),
																																																			  new System.Data.Common.DataColumnMapping("NSUM", "NSUM"),
																																																			  new System.Data.Common.DataColumnMapping("NPAYEDSUM", "NPAYEDSUM"),
																																																			  new System.Data.Common.DataColumnMapping("NRETSUM", "NRETSUM"),
																																																			  new System.Data.Common.DataColumnMapping("NFIRM", "NFIRM"),
																																																			  new System.Data.Common.DataColumnMapping("TYPEID", "TYPEID")})});
			this.BdpDataAdapter1.UpdateCommand = this.bdpUpdateCommand1;
			// 
			// DataSet2
			// 
			this.DataSet2.DataSetName = "NewDataSet";
			this.DataSet2.Locale = new System.Globalization.CultureInfo("ru-RU");
			this.DataSet2.Tables.AddRange(new System.Data.DataTable[] {
																		  this.DataTable1,
																		  this.DataTable2,
																		  this.DataTable3});
			// 
			// DataTable1
			// 
			this.DataTable1.Columns.AddRange(new System.Data.DataColumn[] {
																			  this.DataColumn1,
																			  this.DataColumn2,
																			  this.DataColumn3,
																			  this.DataColumn4,
																			  this.DataColumn5,
																			  this.DataColumn6,
																			  this.DataColumn7,
																			  this.DataColumn8,
																			  this.DataColumn9,
																			  this.DataColumn10});
			this.DataTable1.TableName = "NAKLS";
			// 
			// DataColumn1
			// 
			this.DataColumn1.AllowDBNull = false;
			this.DataColumn1.ColumnName = "NAKLID";
			this.DataColumn1.DataType = typeof(int);
			// 
			// DataColumn2
			// 
			this.DataColumn2.AllowDBNull = false;
			this.DataColumn2.ColumnName = "NDATE";
			this.DataColumn2.DataType = typeof(System.DateTime);
			// 
			// DataColumn3
			// 
			this.DataColumn3.ColumnName = "NRETDATE";
			this.DataColumn3.DataType = typeof(System.DateTime);
			// 
			// DataColumn4
			// 
			this.DataColumn4.AllowDBNull = false;
			this.DataColumn4.ColumnName = "NTYPE";
			this.DataColumn4.DataType = typeof(short);
			// 
			// DataColumn5
			// 
			this.DataColumn5.ColumnName = "NCOEFF";
			this.DataColumn5.DataType = typeof(double);
			// 
			// DataColumn6
			// 
			this.DataColumn6.ColumnName = "NSUM";
			this.DataColumn6.DataType = typeof(double);
			// 
			// DataColumn7
			// 
			this.DataColumn7.ColumnName = "NPAYEDSUM";
			this.DataColumn7.DataType = typeof(double);
			// 
			// DataColumn8
			// 
			this.DataColumn8.ColumnName = "NRETSUM";
			this.DataColumn8.DataType = typeof(double);
			// 
			// DataColumn9
			// 
			this.DataColumn9.AllowDBNull = false;
			this.DataColumn9.ColumnName = "NFIRM";
			this.DataColumn9.DataType = typeof(int);
			// 
			// DataColumn10
			// 
			this.DataColumn10.ColumnName = "TYPEID";
			this.DataColumn10.DataType = typeof(short);
			// 
			// DataTable2
			// 
			this.DataTable2.Columns.AddRange(new System.Data.DataColumn[] {
																			  this.DataColumn11,
																			  this.DataColumn12});
			this.DataTable2.TableName = "TYPES";
			// 
			// DataColumn11
			// 
			this.DataColumn11.ColumnName = "TNAME";
			this.DataColumn11.MaxLength = 24;
			// 
			// DataColumn12
			// 
			this.DataColumn12.AllowDBNull = false;
			this.DataColumn12.ColumnName = "TYPEID";
			this.DataColumn12.DataType = typeof(short);
			// 
			// bdpSelectCommand2
			// 
			this.bdpSelectCommand2.CommandOptions = null;
			this.bdpSelectCommand2.CommandText = "SELECT TNAME, TYPEID FROM TYPES";
			this.bdpSelectCommand2.CommandType = System.Data.CommandType.Text;
			this.bdpSelectCommand2.Connection = this.BdpConnection1;
			this.bdpSelectCommand2.ParameterCount = ((short)(0));
			this.bdpSelectCommand2.SchemaName = null;
			this.bdpSelectCommand2.Transaction = null;
			this.bdpSelectCommand2.UpdatedRowSource = System.Data.UpdateRowSource.None;
			// 
			// bdpInsertCommand2
			// 
			this.bdpInsertCommand2.CommandOptions = null;
			this.bdpInsertCommand2.CommandText = "INSERT INTO TYPES (TNAME, TYPEID ) VALUES ( ?, ?)";
			this.bdpInsertCommand2.CommandType = System.Data.CommandType.Text;
			this.bdpInsertCommand2.Connection = this.BdpConnection1;
			this.bdpInsertCommand2.ParameterCount = ((short)(2));
			this.bdpInsertCommand2.Parameters.Add(new Borland.Data.Common.BdpParameter("TNAME", Borland.Data.Common.BdpType.String, Borland.Data.Common.BdpType.Unknown, 0, System.Data.ParameterDirection.Input, false, ((byte)(23)), ((byte)(0)), 23, "TNAME", System.Data.DataRowVersion.Current, null));
			this.bdpInsertCommand2.Parameters.Add(new Borland.Data.Common.BdpParameter("TYPEID", Borland.Data.Common.BdpType.Int16, Borland.Data.Common.BdpType.Unknown, 0, System.Data.ParameterDirection.Input, false, ((byte)(2)), ((byte)(0)), 2, "TYPEID", System.Data.DataRowVersion.Current, null));
			this.bdpInsertCommand2.SchemaName = null;
			this.bdpInsertCommand2.Transaction = null;
			this.bdpInsertCommand2.UpdatedRowSource = System.Data.UpdateRowSource.None;
			// 
			// bdpUpdateCommand2
			// 
			this.bdpUpdateCommand2.CommandOptions = null;
			this.bdpUpdateCommand2.CommandText = "UPDATE TYPES SET TNAME = ?, TYPEID = ? WHERE TNAME = ? AND TYPEID = ?";
			this.bdpUpdateCommand2.CommandType = System.Data.CommandType.Text;
			this.bdpUpdateCommand2.Connection = this.BdpConnection1;
			this.bdpUpdateCommand2.ParameterCount = ((short)(4));
			this.bdpUpdateCommand2.Parameters.Add(new Borland.Data.Common.BdpParameter("TNAME", Borland.Data.Common.BdpType.String, Borland.Data.Common.BdpType.Unknown, 0, System.Data.ParameterDirection.Input, false, ((byte)(23)), ((byte)(0)), 23, "TNAME", System.Data.DataRowVersion.Current, null));
			this.bdpUpdateCommand2.Parameters.Add(new Borland.Data.Common.BdpParameter("TYPEID", Borland.Data.Common.BdpType.Int16, Borland.Data.Common.BdpType.Unknown, 0, System.Data.ParameterDirection.Input, false, ((byte)(2)), ((byte)(0)), 2, "TYPEID", System.Data.DataRowVersion.Current, null));
			this.bdpUpdateCommand2.Parameters.Add(new Borland.Data.Common.BdpParameter("TNAMEOriginal", Borland.Data.Common.BdpType.String, Borland.Data.Common.BdpType.Unknown, 0, System.Data.ParameterDirection.Input, false, ((byte)(23)), ((byte)(0)), 23, "TNAME", System.Data.DataRowVersion.Original, null));
			this.bdpUpdateCommand2.Parameters.Add(new Borland.Data.Common.BdpParameter("TYPEIDOriginal", Borland.Data.Common.BdpType.Int16, Borland.Data.Common.BdpType.Unknown, 0, System.Data.ParameterDirection.Input, false, ((byte)(2)), ((byte)(0)), 2, "TYPEID", System.Data.DataRowVersion.Original, null));
			this.bdpUpdateCommand2.SchemaName = null;
			this.bdpUpdateCommand2.Transaction = null;
			this.bdpUpdateCommand2.UpdatedRowSource = System.Data.UpdateRowSource.None;
			// 
			// bdpDeleteCommand2
			// 
			this.bdpDeleteCommand2.CommandOptions = null;
			this.bdpDeleteCommand2.CommandText = "DELETE FROM TYPES WHERE TNAME = ? AND TYPEID = ?";
			this.bdpDeleteCommand2.CommandType = System.Data.CommandType.Text;
			this.bdpDeleteCommand2.Connection = this.BdpConnection1;
			this.bdpDeleteCommand2.ParameterCount = ((short)(2));
			this.bdpDeleteCommand2.Parameters.Add(new Borland.Data.Common.BdpParameter("TNAMEOriginal", Borland.Data.Common.BdpType.String, Borland.Data.Common.BdpType.Unknown, 0, System.Data.ParameterDirection.Input, false, ((byte)(23)), ((byte)(0)), 23, "TNAME", System.Data.DataRowVersion.Original, null));
			this.bdpDeleteCommand2.Parameters.Add(new Borland.Data.Common.BdpParameter("TYPEIDOriginal", Borland.Data.Common.BdpType.Int16, Borland.Data.Common.BdpType.Unknown, 0, System.Data.ParameterDirection.Input, false, ((byte)(2)), ((byte)(0)), 2, "TYPEID", System.Data.DataRowVersion.Original, null));
			this.bdpDeleteCommand2.SchemaName = null;
			this.bdpDeleteCommand2.Transaction = null;
			this.bdpDeleteCommand2.UpdatedRowSource = System.Data.UpdateRowSource.None;
			// 
			// BdpDataAdapter2
			// 
			this.BdpDataAdapter2.Active = true;
			this.BdpDataAdapter2.DataSet = this.DataSet2;
			this.BdpDataAdapter2.DataTable = this.DataTable2;
			this.BdpDataAdapter2.DeleteCommand = this.bdpDeleteCommand2;
			this.BdpDataAdapter2.InsertCommand = this.bdpInsertCommand2;
			this.BdpDataAdapter2.SelectCommand = this.bdpSelectCommand2;
			this.BdpDataAdapter2.StartRecord = 0;
			this.BdpDataAdapter2.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																									  new System.Data.Common.DataTableMapping("Table", "TYPES", new System.Data.Common.DataColumnMapping[] {
																																																			  new System.Data.Common.DataColumnMapping("TNAME", "TNAME"),
																																																			  new System.Data.Common.DataColumnMapping("TYPEID", "TYPEID")})});
			this.BdpDataAdapter2.UpdateCommand = this.bdpUpdateCommand2;
			// 
			// DBWebDataSource1
			// 
			this.DBWebDataSource1.DataSource = this.DataSet2;
			this.DBWebDataSource1.ErrorDlgBackColor = System.Drawing.Color.Azure;
			this.DBWebDataSource1.ErrorDlgBorderColor = System.Drawing.Color.Red;
			this.DBWebDataSource1.ErrorDlgForeColor = System.Drawing.Color.Black;
			// 
			// bdpSelectCommand3
			// 
			this.bdpSelectCommand3.CommandOptions = null;
			this.bdpSelectCommand3.CommandText = "SELECT FIRMID, FNAME FROM FIRMS ORDER BY FNAME";
			this.bdpSelectCommand3.CommandType = System.Data.CommandType.Text;
			this.bdpSelectCommand3.Connection = this.BdpConnection1;
			this.bdpSelectCommand3.ParameterCount = ((short)(0));
			this.bdpSelectCommand3.SchemaName = null;
			this.bdpSelectCommand3.Transaction = null;
			this.bdpSelectCommand3.UpdatedRowSource = System.Data.UpdateRowSource.None;
			// 
			// bdpInsertCommand3
			// 
			this.bdpInsertCommand3.CommandOptions = null;
			this.bdpInsertCommand3.CommandText = "INSERT INTO FIRMS (FIRMID, FNAME ) VALUES ( ?, ?)";
			this.bdpInsertCommand3.CommandType = System.Data.CommandType.Text;
			this.bdpInsertCommand3.Connection = this.BdpConnection1;
			this.bdpInsertCommand3.ParameterCount = ((short)(2));
			this.bdpInsertCommand3.Parameters.Add(new Borland.Data.Common.BdpParameter("FIRMID", Borland.Data.Common.BdpType.Int32, Borland.Data.Common.BdpType.Unknown, 0, System.Data.ParameterDirection.Input, false, ((byte)(4)), ((byte)(0)), 4, "FIRMID", System.Data.DataRowVersion.Current, null));
			this.bdpInsertCommand3.Parameters.Add(new Borland.Data.Common.BdpParameter("FNAME", Borland.Data.Common.BdpType.String, Borland.Data.Common.BdpType.Unknown, 0, System.Data.ParameterDirection.Input, false, ((byte)(50)), ((byte)(0)), 50, "FNAME", System.Data.DataRowVersion.Current, null));
			this.bdpInsertCommand3.SchemaName = null;
			this.bdpInsertCommand3.Transaction = null;
			this.bdpInsertCommand3.UpdatedRowSource = System.Data.UpdateRowSource.None;
			// 
			// bdpUpdateCommand3
			// 
			this.bdpUpdateCommand3.CommandOptions = null;
			this.bdpUpdateCommand3.CommandText = "UPDATE FIRMS SET FIRMID = ?, FNAME = ? WHERE FIRMID = ? AND FNAME = ?";
			this.bdpUpdateCommand3.CommandType = System.Data.CommandType.Text;
			this.bdpUpdateCommand3.Connection = this.BdpConnection1;
			this.bdpUpdateCommand3.ParameterCount = ((short)(4));
			this.bdpUpdateCommand3.Parameters.Add(new Borland.Data.Common.BdpParameter("FIRMID", Borland.Data.Common.BdpType.Int32, Borland.Data.Common.BdpType.Unknown, 0, System.Data.ParameterDirection.Input, false, ((byte)(4)), ((byte)(0)), 4, "FIRMID", System.Data.DataRowVersion.Current, null));
			this.bdpUpdateCommand3.Parameters.Add(new Borland.Data.Common.BdpParameter("FNAME", Borland.Data.Common.BdpType.String, Borland.Data.Common.BdpType.Unknown, 0, System.Data.ParameterDirection.Input, false, ((byte)(50)), ((byte)(0)), 50, "FNAME", System.Data.DataRowVersion.Current, null));
			this.bdpUpdateCommand3.Parameters.Add(new Borland.Data.Common.BdpParameter("FIRMIDOriginal", Borland.Data.Common.BdpType.Int32, Borland.Data.Common.BdpType.Unknown, 0, System.Data.ParameterDirection.Input, false, ((byte)(4)), ((byte)(0)), 4, "FIRMID", System.Data.DataRowVersion.Original, null));
			this.bdpUpdateCommand3.Parameters.Add(new Borland.Data.Common.BdpParameter("FNAMEOriginal", Borland.Data.Common.BdpType.String, Borland.Data.Common.BdpType.Unknown, 0, System.Data.ParameterDirection.Input, false, ((byte)(50)), ((byte)(0)), 50, "FNAME", System.Data.DataRowVersion.Original, null));
			this.bdpUpdateCommand3.SchemaName = null;
			this.bdpUpdateCommand3.Transaction = null;
			this.bdpUpdateCommand3.UpdatedRowSource = System.Data.UpdateRowSource.None;
			// 
			// bdpDeleteCommand3
			// 
			this.bdpDeleteCommand3.CommandOptions = null;
			this.bdpDeleteCommand3.CommandText = "DELETE FROM FIRMS WHERE FIRMID = ? AND FNAME = ?";
			this.bdpDeleteCommand3.CommandType = System.Data.CommandType.Text;
			this.bdpDeleteCommand3.Connection = this.BdpConnection1;
			this.bdpDeleteCommand3.ParameterCount = ((short)(2));
			this.bdpDeleteCommand3.Parameters.Add(new Borland.Data.Common.BdpParameter("FIRMIDOriginal", Borland.Data.Common.BdpType.Int32, Borland.Data.Common.BdpType.Unknown, 0, System.Data.ParameterDirection.Input, false, ((byte)(4)), ((byte)(0)), 4, "FIRMID", System.Data.DataRowVersion.Original, null));
			this.bdpDeleteCommand3.Parameters.Add(new Borland.Data.Common.BdpParameter("FNAMEOriginal", Borland.Data.Common.BdpType.String, Borland.Data.Common.BdpType.Unknown, 0, System.Data.ParameterDirection.Input, false, ((byte)(50)), ((byte)(0)), 50, "FNAME", System.Data.DataRowVersion.Original, null));
			this.bdpDeleteCommand3.SchemaName = null;
			this.bdpDeleteCommand3.Transaction = null;
			this.bdpDeleteCommand3.UpdatedRowSource = System.Data.UpdateRowSource.None;
			// 
			// BdpDataAdapter3
			// 
			this.BdpDataAdapter3.Active = true;
			this.BdpDataAdapter3.DataSet = this.DataSet2;
			this.BdpDataAdapter3.DataTable = this.DataTable3;
			this.BdpDataAdapter3.DeleteCommand = this.bdpDeleteCommand3;
			this.BdpDataAdapter3.InsertCommand = this.bdpInsertCommand3;
			this.BdpDataAdapter3.MaxRecords = 1000;
			this.BdpDataAdapter3.SelectCommand = this.bdpSelectCommand3;
			this.BdpDataAdapter3.StartRecord = 0;
			this.BdpDataAdapter3.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																									  new System.Data.Common.DataTableMapping("Table", "FIRMS", new System.Data.Common.DataColumnMapping[] {
																																																			  new System.Data.Common.DataColumnMapping("FIRMID", "FIRMID"),
																																																			  new System.Data.Common.DataColumnMapping("FNAME", "FNAME")})});
			this.BdpDataAdapter3.UpdateCommand = this.bdpUpdateCommand3;
			// 
			// DataTable3
			// 
			this.DataTable3.Columns.AddRange(new System.Data.DataColumn[] {
																			  this.DataColumn13,
																			  this.DataColumn14});
			this.DataTable3.TableName = "FIRMS";
			// 
			// DataColumn13
			// 
			this.DataColumn13.ColumnName = "FIRMID";
			this.DataColumn13.DataType = typeof(int);
			// 
			// DataColumn14
			// 
			this.DataColumn14.ColumnName = "FNAME";
			this.DataColumn14.MaxLength = 51;
			this.Load += new System.EventHandler(this.Page_Load);
			((System.ComponentModel.ISupportInitialize)(this.BdpDataAdapter1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.DataSet2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.DataTable1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.DataTable2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.BdpDataAdapter2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.DBWebDataSource1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.BdpDataAdapter3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.DataTable3)).EndInit();

		}

		#endregion
		/// <summary>
		/// Does no work of its own; all data wiring comes from InitializeComponent.
		/// </summary>
		private void Page_Load(System.Object sender, System.EventArgs e)
		{
		}


		protected override void OnInit(EventArgs e) 
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			// Runs after InitializeComponent so the components and the Load handler exist before
			// the base class raises Init.
			base.OnInit(e);
		}


	} // End of Class TWebForm1 

} // End of Namespace WebForm1
