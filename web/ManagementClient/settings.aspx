<%@ Page Language="C#" MasterPageFile="~/AdminFrame.master" CodeBehind="settings.aspx.cs" Inherits="ManagementClient.settings" %>
<asp:Content ID="content1" ContentPlaceHolderID="contentMain" runat="server">
<p class="message"><asp:Label ID="labelMessage" runat="server" CssClass="br_forecolor"></asp:Label></p>
<asp:Panel ID="panelSettings" runat="server">
	<form id="formSettings" runat="server">
		<TABLE id="Table1" cellSpacing="0" cellPadding="0" border="0">
			<TR>
				<TD>
					<TABLE class="main" id="Table2" cellSpacing="0" runat="server">
						<TR>
							<TD class="cell_header" colSpan="2"><%= ManagementClient.GuiHelper.GetString("Admin.Settings~AuthThresholds") %></TD>
						</TR>
						<TR>
							<TD class="cell"><%= ManagementClient.GuiHelper.GetString("Admin.Settings~AuthSuccess") %></TD>
							<TD class="cell_end">
								<asp:TextBox ID="txtSuccess" runat="server" CssClass="textbox"></asp:TextBox></TD>
						</TR>
						<TR>
							<TD class="cell_bot"><%= ManagementClient.GuiHelper.GetString("Admin.Settings~AuthFail") %></TD>
							<TD class="cell_bot_end">
								<asp:TextBox ID="txtFailure" runat="server" CssClass="textbox"></asp:TextBox></TD>
						</TR>
						<TR>
							<TD class="cell_header" colSpan="2"><%= ManagementClient.GuiHelper.GetString("Admin.Settings~Lockout") %></TD>
						</TR>
						<TR>
							<TD class="cell"><%= ManagementClient.GuiHelper.GetString("Admin.Settings~LockoutThreshold") %></TD>
							<TD class="cell_end">
								<asp:TextBox ID="txtLockoutThreshold" runat="server" CssClass="textbox"></asp:TextBox></TD>
						</TR>
						<TR>
							<TD class="cell_bot"><%= ManagementClient.GuiHelper.GetString("Admin.Settings~LockoutDuration") %></TD>
							<TD class="cell_bot_end">
								<asp:TextBox ID="txtLockoutDuration" runat="server" CssClass="textbox"></asp:TextBox></TD>
						</TR>
						<TR>
							<TD class="cell_header" colSpan="2"><%= ManagementClient.GuiHelper.GetString("Admin.Settings~ForceEnroll") %></TD>
						</TR>
						<TR>
							<TD class="cell_bot"><%= ManagementClient.GuiHelper.GetString("Admin.Settings~ForceEnrollDeferrals") %></TD>
							<TD class="cell_bot_end">
								<asp:TextBox ID="txtDeferCount" runat="server" CssClass="textbox"></asp:TextBox></TD>
						</TR>
						<TR>
							<TD class="cell_header" colSpan="2"><%= ManagementClient.GuiHelper.GetString("Admin.Settings~UserEmail") %></TD>
						</TR>
						<TR>
							<TD class="cell"><%= ManagementClient.GuiHelper.GetString("Admin.Settings~UserEmailRequired") %></TD>
							<TD class="cell_end">
								<asp:CheckBox ID="ckRequireUserEmail" runat="server"></asp:CheckBox></TD>
						</TR>
						<TR>
							<TD class="cell_bot"><%= ManagementClient.GuiHelper.GetString("Admin.Settings~UserEmailFormat") %></TD>
							<TD class="cell_bot_end">
								<asp:TextBox ID="txtUserEmailFormat" runat="server" CssClass="textbox"></asp:TextBox></TD>
						</TR>
						<TR>
							<TD class="cell_header" colSpan="2"><%= ManagementClient.GuiHelper.GetString("Admin.Settings~Reset") %></TD>
						</TR>
						<tr>
							<td class="cell"><%= ManagementClient.GuiHelper.GetString("Admin.Settings~ShowUnlockOption") %></td>
							<td class="cell_end">
								<asp:CheckBox ID="ckShowUnlockOption" runat="server"></asp:CheckBox></td>
						</tr>
						<tr>
							<td class="cell_bot"><%= ManagementClient.GuiHelper.GetString("Admin.Settings~EnableTempPasswordMode") %></td>
							<td class="cell_bot_end">
								<asp:CheckBox ID="ckEnableTempPasswordMode" runat="server"></asp:CheckBox></td>
						</tr>
					</TABLE>
				</TD>
			</TR>
			<TR>
				<TD class="submit">
					<asp:Button ID="btSubmit" runat="server" CssClass="button"></asp:Button></TD>
			</TR>
		</TABLE>
		<asp:RequiredFieldValidator ID="requireSuccessScore" runat="server" ControlToValidate="txtSuccess" Display="None" EnableClientScript="False"></asp:RequiredFieldValidator>
		<asp:RequiredFieldValidator ID="requireFailureScore" runat="server" ControlToValidate="txtFailure" Display="None" EnableClientScript="False"></asp:RequiredFieldValidator>
		<asp:RequiredFieldValidator ID="requireLockoutThreshold" runat="server" ControlToValidate="txtLockoutThreshold" Display="None" EnableClientScript="False"></asp:RequiredFieldValidator>
		<asp:RequiredFieldValidator ID="requireLockoutDuration" runat="server" ControlToValidate="txtLockoutDuration" Display="None" EnableClientScript="False"></asp:RequiredFieldValidator>
		<asp:RequiredFieldValidator ID="requireDeferCount" runat="server" ControlToValidate="txtDeferCount" Display="None" EnableClientScript="False"></asp:RequiredFieldValidator>
		<asp:CompareValidator ID="validateSuccessWeight" runat="server" ControlToValidate="txtSuccess" Display="None" EnableClientScript="False" Type="Integer" Operator="GreaterThan" ValueToCompare="0"></asp:CompareValidator>
		<asp:CompareValidator ID="validateFailureWeight" runat="server" ControlToValidate="txtFailure" Display="None" EnableClientScript="False" Type="Integer" Operator="LessThan" ValueToCompare="0"></asp:CompareValidator>
		<asp:CompareValidator ID="validateLockoutThreshold" runat="server" ControlToValidate="txtLockoutThreshold" Display="None" EnableClientScript="False" Type="Integer" Operator="GreaterThanEqual" ValueToCompare="1"></asp:CompareValidator>
		<asp:CompareValidator ID="validateLockoutDuration" runat="server" ControlToValidate="txtLockoutDuration" Display="None" EnableClientScript="False" Type="Integer" Operator="GreaterThanEqual" ValueToCompare="1"></asp:CompareValidator>
		<asp:CompareValidator ID="validateDeferCount" runat="server" ControlToValidate="txtDeferCount" Display="None" EnableClientScript="False" Type="Integer" Operator="GreaterThanEqual" ValueToCompare="0"></asp:CompareValidator></form>
</asp:Panel>
</asp:Content>
