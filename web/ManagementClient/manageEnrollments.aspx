<%@ Page Language="C#" MasterPageFile="~/AdminFrame.master" AutoEventWireup="true" Inherits="ManagementClient.manageEnrollments" %>
<asp:Content ID="content1" ContentPlaceHolderID="contentMain" runat="server">
<form runat="server">
	<p class="message"><asp:Label ID="labelMessage" runat="server" CssClass="br_forecolor" EnableViewState="False"></asp:Label></p>
	<asp:Panel ID="panelDateRange" runat="server">
		<table class="main" cellspacing="0" width="350">
			<tr>
				<td class="cell_header" colspan="3"><%= ManagementClient.GuiHelper.GetString("Admin.EnrollAndResetLogs~ViewEnrollLog") %></td>
			</tr>
			<tr>
				<td class="cell_bot_end" align="right"><%= ManagementClient.GuiHelper.GetString("Admin.EnrollAndResetLogs~StartDate") %></td>
				<td class="cell_bot_end" width="150"><asp:TextBox ID="txtStartDate" runat="server" CssClass="textbox" Width="100%"></asp:TextBox></td>
				<td class="cell_bot_end" align="left"><button class="button" type="button" onclick="openCalendar('StartDate', document.all(getPrepend() + 'txtStartDate').value );"><%= ManagementClient.GuiHelper.GetString("Admin.EnrollAndResetLogs~ButtonChoose") %></button></td>
			</tr>
			<tr>
				<td class="cell_bot_end" align="right"><%= ManagementClient.GuiHelper.GetString("Admin.EnrollAndResetLogs~EndDate") %></td>
				<td class="cell_bot_end" width="150"><asp:TextBox ID="txtEndDate" runat="server" CssClass="textbox" Width="100%"></asp:TextBox></td>
				<td class="cell_bot_end" align="left"><button class="button" type="button" onclick="openCalendar('EndDate', document.all(getPrepend() + 'txtEndDate').value );"><%= ManagementClient.GuiHelper.GetString("Admin.EnrollAndResetLogs~ButtonChoose") %></button></td>
			</tr>
			<tr>
				<td class="cell_bot_end" colspan="3">
					<asp:RadioButton ID="rbExport" runat="server" GroupName="action" Checked="True"></asp:RadioButton><br />
					&nbsp;&nbsp;&nbsp;<asp:CheckBox ID="ckDeleteAfterExport" runat="server"></asp:CheckBox><br />
					<asp:RadioButton ID="rbDelete" runat="server" GroupName="action"></asp:RadioButton>
				</td>
			</tr>
			<tr>
				<td class="cell_bot_end" colspan="3" align="right"><asp:Button ID="btSubmit" runat="server" CssClass="button" OnClick="btSubmit_Click"></asp:Button></td>
			</tr>
		</table>
	</asp:Panel>
	<asp:RequiredFieldValidator ID="requireStartDate" runat="server" ControlToValidate="txtStartDate" Display="None" EnableClientScript="False"></asp:RequiredFieldValidator>
	<asp:CompareValidator ID="validateStartDate" runat="server" Operator="DataTypeCheck" ControlToValidate="txtStartDate" Type="Date" Display="None" EnableClientScript="False"></asp:CompareValidator>
	<asp:RequiredFieldValidator ID="requireEndDate" runat="server" ControlToValidate="txtEndDate" Display="None" EnableClientScript="False"></asp:RequiredFieldValidator>
	<asp:CompareValidator ID="validateEndDate" runat="server" Operator="DataTypeCheck" ControlToValidate="txtEndDate" Type="Date" Display="None" EnableClientScript="False"></asp:CompareValidator>
	<asp:CompareValidator ID="validateDateRange" runat="server" Operator="GreaterThanEqual" ControlToValidate="txtEndDate" ControlToCompare="txtStartDate" Type="Date" Display="None" EnableClientScript="False"></asp:CompareValidator>
</form>
</asp:Content>
