<%@ Page Language="C#" MasterPageFile="~/AdminFrame.master" AutoEventWireup="true" CodeBehind="service.aspx.cs" Inherits="ManagementClient.service" %>
<asp:Content ID="content1" ContentPlaceHolderID="contentMain" runat="server">
<form id="formService" runat="server">
	<p class="message"><asp:Label id="labelMessage" runat="server" CssClass="br_forecolor"></asp:Label></p>
	<TABLE id="Table1" cellSpacing="0" cellPadding="0" border="0">
		<TR>
			<TD>
				<TABLE class="main" id="Table2" cellSpacing="0">
					<TR>
						<TD class="cell_header" colSpan="2"><%= ManagementClient.GuiHelper.GetString("Admin.ResetService~CurrentStatus") %></TD>
					</TR>
					<TR>
						<TD class="cell"><%= ManagementClient.GuiHelper.GetString("Admin.ResetService~Status") %></TD>
						<TD class="cell_end" align="center">
							<asp:Label id="labelServiceStatus" runat="server"></asp:Label></TD>
					</TR>
					<TR>
						<TD class="cell_bot"><%= ManagementClient.GuiHelper.GetString("Admin.ResetService~Account") %></TD>
						<TD class="cell_bot_end" align="center">
							<asp:Label id="labelCurrentAccount" runat="server" CssClass="br_forecolor"></asp:Label></TD>
					</TR>
					<TR>
						<TD class="cell_header" colSpan="2"><%= ManagementClient.GuiHelper.GetString("Admin.ResetService~ChangeServiceAccount") %></TD>
					</TR>
					<TR>
						<TD class="cell"><%= ManagementClient.GuiHelper.GetString("Admin.Common~LabelUserName") %></TD>
						<TD class="cell_end" align="center">
							<asp:TextBox id="txtUserName" runat="server" Width="150px" CssClass="textbox"></asp:TextBox></TD>
					</TR>
					<TR>
						<TD class="cell"><%= ManagementClient.GuiHelper.GetString("Admin.Common~LabelPassword") %></TD>
						<TD class="cell_end" align="center">
							<asp:TextBox id="txtPassword" runat="server" Width="150px" CssClass="textbox" TextMode="Password"></asp:TextBox></TD>
					</TR>
					<TR>
						<TD class="cell_bot"><%= ManagementClient.GuiHelper.GetString("Admin.Common~LabelConfirmPassword") %></TD>
						<TD class="cell_bot_end" align="center">
							<asp:TextBox id="txtConfirm" runat="server" Width="150px" CssClass="textbox" TextMode="Password"></asp:TextBox></TD>
					</TR>
					<TR>
						<TD class="cell_header" colSpan="2"><%= ManagementClient.GuiHelper.GetString("Admin.ResetService~ServiceOptions") %></TD>
					</TR>
					<TR>
						<TD class="cell"><%= ManagementClient.GuiHelper.GetString("Admin.ResetService~ListeningPort") %></TD>
						<TD class="cell_end" align="center">
							<asp:TextBox id="txtPort" runat="server" Width="150px" CssClass="textbox"></asp:TextBox></TD>
					</TR>
					<TR>
						<TD class="cell_bot"><%= ManagementClient.GuiHelper.GetString("Admin.ResetService~Domain") %></TD>
						<TD class="cell_bot_end" align="center">
							<asp:TextBox id="txtDomain" runat="server" Width="150px" CssClass="textbox"></asp:TextBox></TD>
					</TR>
				</TABLE>
			</TD>
		</TR>
		<TR>
			<TD>
				<TABLE id="Table3" cellSpacing="0" cellPadding="0" align="right" border="0">
					<TR>
						<TD class="submit">
							<asp:Button id="btSubmit" runat="server" CssClass="button"></asp:Button></TD>
					</TR>
				</TABLE>
			</TD>
		</TR>
	</TABLE>
	<asp:RequiredFieldValidator id="requirePassword" runat="server" EnableClientScript="False" Display="None" ControlToValidate="txtPassword"></asp:RequiredFieldValidator>
	<asp:RequiredFieldValidator id="requireConfirm" runat="server" EnableClientScript="False" Display="None" ControlToValidate="txtConfirm"></asp:RequiredFieldValidator>
	<asp:RequiredFieldValidator id="requirePort" runat="server" EnableClientScript="False" Display="None" ControlToValidate="txtPort"></asp:RequiredFieldValidator>
	<asp:RequiredFieldValidator id="requireDomain" runat="server" EnableClientScript="False" Display="None" ControlToValidate="txtDomain"></asp:RequiredFieldValidator>
	<asp:CompareValidator id="comparePasswords" runat="server" EnableClientScript="False" Display="None" ControlToValidate="txtPassword" Type="String" Operator="Equal" ControlToCompare="txtConfirm"></asp:CompareValidator>
	<asp:CompareValidator id="comparePortGreater" runat="server" EnableClientScript="False" Display="None" ControlToValidate="txtPort" Type="Integer" Operator="GreaterThanEqual" ValueToCompare="1"></asp:CompareValidator>
	<asp:CompareValidator id="comparePortLess" runat="server" EnableClientScript="False" Display="None" ControlToValidate="txtPort" Type="Integer" Operator="LessThanEqual" ValueToCompare="65535"></asp:CompareValidator>
</form>
</asp:Content>
