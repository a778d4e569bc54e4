<%@ Page Language="C#" AutoEventWireup="true" Inherits="ManagementClient.resets" MasterPageFile="~/AdminFrame.master" %>
<asp:Content ID="content1" ContentPlaceHolderID="contentMain" runat="server">
<form runat="server">
	<p class="message"><asp:Label ID="labelMessage" EnableViewState="False" CssClass="br_forecolor" runat="server"></asp:Label></p>
	<asp:Panel ID="panelDateRange" runat="server">
		<TABLE class="main" cellSpacing="0" width="350">
			<TR>
				<TD class="cell_header" colSpan="3"><%= ManagementClient.GuiHelper.GetString("Admin.EnrollAndResetLogs~ViewResetLog") %></TD>
			</TR>
			<TR>
				<TD class="cell_bot_end" align="right"><%= ManagementClient.GuiHelper.GetString("Admin.EnrollAndResetLogs~StartDate") %></TD>
				<TD class="cell_bot_end" width="150">
					<asp:TextBox ID="txtStartDate" CssClass="textbox" Width="100%" runat="server"></asp:TextBox></TD>
				<TD class="cell_bot_end" align="left"><button class="button" onclick="openCalendar('StartDate', document.all(getPrepend() + 'txtStartDate').value );"
						type="button"><%= ManagementClient.GuiHelper.GetString("Admin.EnrollAndResetLogs~ButtonChoose") %></BUTTON></TD>
			</TR>
			<TR>
				<TD class="cell_bot_end" align="right"><%= ManagementClient.GuiHelper.GetString("Admin.EnrollAndResetLogs~EndDate") %></TD>
				<TD class="cell_bot_end" width="150">
					<asp:TextBox ID="txtEndDate" CssClass="textbox" Width="100%" runat="server"></asp:TextBox></TD>
				<TD class="cell_bot_end" align="left"><button class="button" onclick="openCalendar('EndDate', document.all(getPrepend() + 'txtEndDate').value );"
						type="button"><%= ManagementClient.GuiHelper.GetString("Admin.EnrollAndResetLogs~ButtonChoose") %></BUTTON></TD>
			</TR>			
				<TD class="cell_bot_end" colspan="2" align="right">
					<asp:Button ID="btSubmit" OnClick="btSubmit_Click" CssClass="button" runat="server"></asp:Button></TD>
				<TD></TD>
			</TR>
		</TABLE>
		<P>
	</asp:Panel>
	<asp:RequiredFieldValidator ID="requireStartDate" ControlToValidate="txtStartDate" Display="None" EnableClientScript="False" runat="server"></asp:RequiredFieldValidator>
	<asp:CompareValidator ID="validateStartDate" Operator="DataTypeCheck" ControlToValidate="txtStartDate" Type="Date" Display="None" EnableClientScript="False" runat="server"></asp:CompareValidator>
	<asp:RequiredFieldValidator ID="requireEndDate" ControlToValidate="txtEndDate" Display="None" EnableClientScript="False" runat="server"></asp:RequiredFieldValidator>
	<asp:CompareValidator ID="validateEndDate" Operator="DataTypeCheck" ControlToValidate="txtEndDate" Type="Date" Display="None" EnableClientScript="False" runat="server"></asp:CompareValidator>
	<asp:CompareValidator ID="validateDateRange" Operator="GreaterThanEqual" ControlToValidate="txtEndDate" ControlToCompare="txtStartDate" Type="Date" Display="None" EnableClientScript="False" runat="server"></asp:CompareValidator></P>
	<div style="OVERFLOW:auto; WIDTH:600px; HEIGHT:325px">
		<asp:Table ID="tblResets" BorderWidth="1px" BorderStyle="Solid" BackColor="#E8E8E8" BorderColor="#C3C3C3" ForeColor="Black" Font-Size="13px" Font-Name="verdana" CellSpacing="0" CellPadding="0" Width="100%" runat="server"></asp:Table>
	</div>
</form></asp:Content>
