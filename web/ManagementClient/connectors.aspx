<%@ Page Language="C#" MasterPageFile="~/AdminFrame.master" AutoEventWireup="true" CodeBehind="connectors.aspx.cs" Inherits="ManagementClient.connectors" %>
<asp:Content ID="content" ContentPlaceHolderID="contentMain" runat="server">
<form id="form" runat="server">

	<p align="center" style="margin-top: 16px; height: 16px">
		<asp:Label ID="labelMessage" runat="server" CssClass="br_forecolor" />
	</p>
	
	<table cellspacing="0" cellpadding="0" border="0" style="margin-top: 16px; margin-bottom: 16px">
		<tr>
			<td>
				<table class="main" cellspacing="0">
					<tr>
						<td class="cell_header" colspan="2"><%= ManagementClient.GuiHelper.GetString("Admin.Connectors~Header_Options") %></td>
					</tr>
					<tr>
						<td class="cell_bot"><%= ManagementClient.GuiHelper.GetString("Admin.Connectors~Label_Selected") %></td>
						<td class="cell_bot_end" align="center"><asp:DropDownList ID="cbConnectors" runat="server" /></td>
					</tr>
				</table>
			</td>
		</tr>
		<tr>
			<td class="submit">
				<asp:Button ID="btSubmit" runat="server" CssClass="button" OnClick="btSubmit_Click" />
			</td>
		</tr>
	</table>

</form>
</asp:Content>
