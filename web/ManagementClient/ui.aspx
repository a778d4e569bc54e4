<%@ Page Language="C#" MasterPageFile="~/AdminFrame.master" AutoEventWireup="true" CodeBehind="ui.aspx.cs" Inherits="ManagementClient.GuiSettingsPage" Title="Untitled Page" %>
<asp:Content ID="Content1" ContentPlaceHolderID="contentMain" runat="server">
	<p class="message"><asp:Label ID="labelMessage" runat="server" /></p>
	<form id="formMain" runat="server">
		<%= ManagementClient.GuiHelper.GetString("Admin.UI~StyleName") %> <asp:DropDownList ID="dropStyle" runat="server" Width="200px" AutoPostBack="true" OnSelectedIndexChanged="dropStyle_SelectedIndexChanged" /><p />
		<asp:Table ID="tableSettings" runat="server" CssClass="main" CellSpacing="0" Width="400px" />
		<table width="400" cellpadding="0" cellspacing="0"><tr>
			<td class="submit">
				<asp:Button ID="btSubmit" runat="server" CssClass="button" OnClick="btSubmit_Click" />
		    </td></tr>
		</table>
	</form>
</asp:Content>
