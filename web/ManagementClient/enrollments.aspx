<%@ Page Language="C#" MasterPageFile="~/AdminFrame.master" AutoEventWireup="true" CodeBehind="enrollments.aspx.cs" Inherits="ManagementClient.enrollments" %>
<asp:Content ID="content1" ContentPlaceHolderID="contentMain" runat="server">
<form runat="server">
	<p class="message"><asp:Label id="labelMessage" runat="server" CssClass="br_forecolor" EnableViewState="False"></asp:Label></p>
	<asp:Panel id="panelDateRange" runat="server">
		<TABLE class="main" cellSpacing="0" width="350">
			<TR>
				<TD class="cell_header" colSpan="3"><%= ManagementClient.GuiHelper.GetString("Admin.EnrollAndResetLogs~ViewEnrollLog") %></TD>
			</TR>
			<TR>
				<TD class="cell_bot_end" align="right"><%= ManagementClient.GuiHelper.GetString("Admin.EnrollAndResetLogs~StartDate") %></TD>
				<td class="cell_bot_end" width="150"><asp:TextBox id="txtStartDate" runat="server" CssClass="textbox" Width="100%"></asp:TextBox></td>
				<TD class="cell_bot_end" align="left"><button class="button" onclick="openCalendar('StartDate', document.all(getPrepend() + 'txtStartDate').value );"
						type="button"><%= ManagementClient.GuiHelper.GetString("Admin.EnrollAndResetLogs~ButtonChoose") %></BUTTON></TD>
			</TR>
			<TR>
				<TD class="cell_bot_end" align="right"><%= ManagementClient.GuiHelper.GetString("Admin.EnrollAndResetLogs~EndDate") %></TD>
				<TD class="cell_bot_end" width="150">
					<asp:TextBox id="txtEndDate" runat="server" CssClass="textbox" Width="100%"></asp:TextBox></TD>
				<TD class="cell_bot_end" align="left"><button class="button" onclick="openCalendar('EndDate', document.all(getPrepend() + 'txtEndDate').value );"
						type="button"><%= ManagementClient.GuiHelper.GetString("Admin.EnrollAndResetLogs~ButtonChoose") %></BUTTON></TD>
			</TR>
			<tr>
				<TD colspan="2" class="cell_bot_end" align="right">
					<asp:Button id="btSubmit" runat="server" CssClass="button" OnClick="btSubmit_Click"></asp:Button></TD>
				<td></td>
			</tr>
		</TABLE>
		<P>
	</asp:Panel>
	<asp:RequiredFieldValidator id="requireStartDate" runat="server" ControlToValidate="txtStartDate" Display="None" EnableClientScript="False"></asp:RequiredFieldValidator>
	<asp:CompareValidator id="validateStartDate" runat="server" Operator="DataTypeCheck" ControlToValidate="txtStartDate" Type="Date" Display="None" EnableClientScript="False"></asp:CompareValidator>
	<asp:RequiredFieldValidator id="requireEndDate" runat="server" ControlToValidate="txtEndDate" Display="None" EnableClientScript="False"></asp:RequiredFieldValidator>
	<asp:CompareValidator id="validateEndDate" runat="server" Operator="DataTypeCheck" ControlToValidate="txtEndDate" Type="Date" Display="None" EnableClientScript="False"></asp:CompareValidator>
	<asp:CompareValidator id="validateDateRange" runat="server" Operator="GreaterThanEqual" ControlToValidate="txtEndDate" ControlToCompare="txtStartDate" Type="Date" Display="None" EnableClientScript="False"></asp:CompareValidator>
	<div style="OVERFLOW:auto; WIDTH:600px; HEIGHT:325px">
		<asp:Table id="tblEnrollments" runat="server" BorderWidth="1px" BorderStyle="Solid" BackColor="#E8E8E8" BorderColor="#C3C3C3" ForeColor="Black" Font-Size="13px" Font-Names="verdana" CellSpacing="0" CellPadding="0" Width="100%"></asp:Table>
	</div>
</form>
</asp:Content>
