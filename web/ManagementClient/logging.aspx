<%@ Page Language="C#" Debug="true" MasterPageFile="~/AdminFrame.master" CodeBehind="logging.aspx.cs" Inherits="ManagementClient.logging" %>
<asp:Content ID="Content1" ContentPlaceHolderID="contentMain" runat="server">
<form id="formLogging" runat="server">
	<p />
	<asp:Label ID="labelMessage" runat="server" Text="&nbsp;"></asp:Label>
	<table cellpadding="4" cellspacing="0" border="0" style="margin-top:20px; margin-bottom: 20px">
	<tr><td>
		
		<table class="main" cellspacing="0">
			<tr>
				<!-- Syslog settings -->
				<td class="cell_header" colspan="3"><%= ManagementClient.GuiHelper.GetString("Admin.Logging~Syslog") %></td>
			</tr>
			<tr>
				<td class="cell" width="100"><%= ManagementClient.GuiHelper.GetString("Admin.Logging~SyslogEnable") %></td>
				<td class="cell" width="150" colspan="2"><asp:CheckBox ID="ckSyslogEnable" runat="server"></asp:CheckBox></td>
			</tr>
			<tr>
				<td class="cell_bot"><%= ManagementClient.GuiHelper.GetString("Admin.Logging~SyslogServerName") %></td>
				<td class="cell_bot" colspan="2"><asp:TextBox ID="txtSyslogServerName" runat="server"></asp:TextBox></td>
			</tr>
			<tr>
				<td class="cell_bot"><%= ManagementClient.GuiHelper.GetString("Admin.Logging~SyslogServerPort") %></td>
				<td class="cell_bot" colspan="2"><asp:TextBox ID="txtSyslogServerPort" runat="server"></asp:TextBox></td>
			</tr>
			<tr>
				<!-- Event filters -->
				<td class="cell_header"><%= ManagementClient.GuiHelper.GetString("Admin.Logging~EventFilters") %></td>
				<td class="cell_header" align="center" width="75"><%= ManagementClient.GuiHelper.GetString("Admin.Logging~Enroll") %></td>
				<td class="cell_header" align="center" width="75"><%= ManagementClient.GuiHelper.GetString("Admin.Logging~Reset") %></td>
			</tr>
			<tr>
				<td class="cell"><%= ManagementClient.GuiHelper.GetString("Admin.Logging~EventStart") %></td>
				<td class="cell_end" align="center"><asp:CheckBox ID="ckEnrollStart" runat="server"></asp:CheckBox></td>
				<td class="cell_end" align="center"><asp:CheckBox ID="ckResetStart" runat="server"></asp:CheckBox></td>
			</tr>
			<tr>
				<td class="cell"><%= ManagementClient.GuiHelper.GetString("Admin.Logging~EventCancel") %></td>
				<td class="cell_end" align="center"><asp:CheckBox ID="ckEnrollCancel" runat="server"></asp:CheckBox></td>
				<td class="cell_end" align="center"><asp:CheckBox ID="ckResetCancel" runat="server"></asp:CheckBox></td>
			</tr>
			<tr>
				<td class="cell"><%= ManagementClient.GuiHelper.GetString("Admin.Logging~EventSuccess") %></td>
				<td class="cell_end" align="center"><asp:CheckBox ID="ckEnrollSuccess" runat="server"></asp:CheckBox></td>
				<td class="cell_end" align="center"><asp:CheckBox ID="ckResetSuccess" runat="server"></asp:CheckBox></td>
			</tr>
			<tr>
				<td class="cell"><%= ManagementClient.GuiHelper.GetString("Admin.Logging~EventFail") %></td>
				<td class="cell_end" align="center">&nbsp;</td>
				<td class="cell_end" align="center"><asp:CheckBox ID="ckResetFail" runat="server"></asp:CheckBox></td>
			</tr>
			<tr>
				<td class="cell_bot"><%= ManagementClient.GuiHelper.GetString("Admin.Logging~EventLockedOut") %></td>
				<td class="cell_bot_end" align="center"></td>
				<td class="cell_bot_end" align="center"><asp:CheckBox ID="ckResetLockedOut" runat="server"></asp:CheckBox></td>
			</tr>
		</table>
		
	</td></tr>
	<tr>
		<td align="right" valign="middle"><asp:Button ID="btSubmit" runat="server" OnClick="btSubmit_Click"></asp:Button></td>
	</tr>
	</table>
	<asp:RequiredFieldValidator ID="requireServerName" runat="server" ControlToValidate="txtSyslogServerName" Display="None" EnableClientScript="False"></asp:RequiredFieldValidator>
	<asp:RequiredFieldValidator ID="requireServerPort" runat="server" ControlToValidate="txtSyslogServerPort" Display="None" EnableClientScript="False"></asp:RequiredFieldValidator>
	<asp:CompareValidator ID="compareServerPortGreater" runat="server" ControlToValidate="txtSyslogServerPort" Type="Integer" ValueToCompare="0" Operator="GreaterThan" Display="None" EnableClientScript="False"></asp:CompareValidator>
	<asp:CompareValidator ID="compareServerPortLess" runat="server" ControlToValidate="txtSyslogServerPort" Type="Integer" ValueToCompare="65536" Operator="LessThan" Display="None" EnableClientScript="False"></asp:CompareValidator>
</form>
</asp:Content>
