<%@ Page language="c#" Codebehind="WebForm1.aspx.cs" AutoEventWireup="false" Inherits="WebForm1.TWebForm1" %>
<%@ Register TagPrefix="borland" Namespace="Borland.Data.Web" Assembly="Borland.Data" %>
<!DOCTYPE html>
<html>
<head>
	<title>Invoices</title>
</head>
<body>
	<form id="Form1" method="post" runat="server">
		<borland:DBWebNavigator id="DBWebNavigator1" runat="server" DBDataSource="DBWebDataSource1" TableName="NAKLS" />
		<table>
			<tr>
				<td><asp:Label id="Label1" runat="server">Invoice</asp:Label></td>
				<td><borland:DBWebLabel id="DBWebLabel1" runat="server" DBDataSource="DBWebDataSource1" TableName="NAKLS" ColumnName="NAKLID" /></td>
			</tr>
			<tr>
				<td><asp:Label id="Label2" runat="server">Date</asp:Label></td>
				<td><borland:DBWebCalendar id="DBWebCalendar1" runat="server" DBDataSource="DBWebDataSource1" TableName="NAKLS" ColumnName="NDATE" /></td>
			</tr>
			<tr>
				<td><asp:Label id="Label3" runat="server">Type</asp:Label></td>
				<td><borland:DBWebRadioButtonList id="DBWebRadioButtonList1" runat="server" AutoPostBack="true" DBDataSource="DBWebDataSource1" TableName="NAKLS" ColumnName="TYPEID" LookupTableName="TYPES" DataTextField="TNAME" DataValueField="TYPEID" /></td>
			</tr>
			<tr>
				<td><asp:Label id="Label4" runat="server">Firm</asp:Label></td>
				<td><borland:DBWebDropDownList id="DBWebDropDownList1" runat="server" AutoPostBack="true" DBDataSource="DBWebDataSource1" TableName="NAKLS" ColumnName="NFIRM" LookupTableName="FIRMS" DataTextField="FNAME" DataValueField="FIRMID" /></td>
			</tr>
			<tr>
				<td><asp:Label id="Label5" runat="server">Sum</asp:Label></td>
				<td><borland:DBWebTextBox id="DBWebTextBox1" runat="server" AutoPostBack="true" DBDataSource="DBWebDataSource1" TableName="NAKLS" ColumnName="NSUM" /></td>
			</tr>
			<tr>
				<td><asp:Label id="Label6" runat="server">Paid</asp:Label></td>
				<td><borland:DBWebTextBox id="DBWebTextBox2" runat="server" AutoPostBack="true" DBDataSource="DBWebDataSource1" TableName="NAKLS" ColumnName="NPAYEDSUM" /></td>
			</tr>
		</table>
	</form>
</body>
</html>
