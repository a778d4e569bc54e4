<%@ Page Language="C#" MasterPageFile="~/AdminFrame.master" AutoEventWireup="true" Inherits="ManagementClient.users" %>
<asp:Content ID="content1" ContentPlaceHolderID="contentMain" runat="server">
	<p class="message"><asp:Label ID="labelMessage" runat="server" CssClass="br_forecolor" EnableViewState="False"></asp:Label></p>
	<asp:Panel ID="panelUsers" runat="server">
	<form id="formUsers" runat="server" defaultbutton="btSearch">
		<table class="main" cellspacing="0">
			<tr>
				<td class="cell_header" colspan="2"><%= ManagementClient.GuiHelper.GetString("Admin.Users~DisplayOptions") %></td>
			</tr>
			<tr>
				<td class="cell"><%= ManagementClient.GuiHelper.GetString("Admin.Users~UsernameFilter") %></td>
				<td class="cell_end"><asp:TextBox ID="txtUsernameFilter" runat="server" CssClass="textbox" Width="250px"></asp:TextBox></td>
			</tr>
			<tr>
				<td class="cell"><%= ManagementClient.GuiHelper.GetString("Admin.Users~ShowEnrollType") %></td>
				<td class="cell_end"><asp:DropDownList ID="lbShowEnrollType" runat="server" CssClass="textbox"></asp:DropDownList></td>
			</tr>
			<tr>
				<td class="cell_bot"><%= ManagementClient.GuiHelper.GetString("Admin.Users~ShowEnrollDateTime") %></td>
				<td class="cell_bot_end"><asp:CheckBox ID="ckShowEnrollDateTime" runat="server"></asp:CheckBox></td>
			</tr>
		</table>
		<p class="submit">
			<asp:Button ID="btSearch" runat="server" CssClass="button" OnClick="btSearch_Click"></asp:Button>
			<asp:Button ID="btExport" runat="server" CssClass="button" OnClick="btExport_Click"></asp:Button>
		</p>
		<asp:Table ID="tblUsers" runat="server" BorderWidth="1px" BorderStyle="Solid" BackColor="#E8E8E8" BorderColor="#C3C3C3" CellSpacing="0" CellPadding="2" Width="100%"></asp:Table>
		<p class="submit"><asp:Button ID="btDelete" runat="server" CssClass="button" OnClick="btDelete_Click"></asp:Button></p>
	</form>
	</asp:Panel>
	<asp:Panel ID="panelUserDetails" runat="server">
	<form id="formUserDetails" runat="server">
		<table class="main" cellspacing="0">
			<tr>
				<td class="cell_header" colspan="2"><%= ManagementClient.GuiHelper.GetString("Admin.Users~UserInfo") %></td>
			</tr>
			<tr>
				<td class="cell"><%= ManagementClient.GuiHelper.GetString("Admin.Users~UserName") %></td>
				<td class="cell_end"><asp:Label ID="labelName" runat="server"></asp:Label></td>
			</tr>
			<tr>
				<td class="cell"><%= ManagementClient.GuiHelper.GetString("Admin.Users~Enrolled") %></td>
				<td class="cell_end"><asp:Label ID="labelIsEnrolled" runat="server"></asp:Label></td>
			</tr>
			<tr>
				<td class="cell"><%= ManagementClient.GuiHelper.GetString("Admin.Users~LockedOut") %></td>
				<td class="cell_end"><asp:Label ID="labelIsLockedOut" runat="server"></asp:Label></td>
			</tr>
			<tr>
				<td class="cell_bot"><%= ManagementClient.GuiHelper.GetString("Admin.Users~Email") %></td>
				<td class="cell_bot_end"><asp:Label ID="labelEmail" runat="server"></asp:Label></td>
			</tr>
		</table>
		<p class="submit">
			<asp:Button ID="btUnlock" runat="server" CssClass="button" OnClick="btUnlock_Click"></asp:Button>
			<asp:Button ID="btLock" runat="server" CssClass="button" OnClick="btLock_Click"></asp:Button>
			<asp:Button ID="btBack" runat="server" CssClass="button" OnClick="btBack_Click"></asp:Button>
		</p>
		<p class="cell_header"><%= ManagementClient.GuiHelper.GetString("Admin.Users~Enrollments") %></p>
		<asp:Table ID="tblEnrollments" runat="server" BorderWidth="1px" BorderStyle="Solid" BackColor="#E8E8E8" BorderColor="#C3C3C3" CellSpacing="0" CellPadding="2" Width="100%"></asp:Table>
		<p class="cell_header"><%= ManagementClient.GuiHelper.GetString("Admin.Users~Resets") %></p>
		<asp:Table ID="tblResets" runat="server" BorderWidth="1px" BorderStyle="Solid" BackColor="#E8E8E8" BorderColor="#C3C3C3" CellSpacing="0" CellPadding="2" Width="100%"></asp:Table>
	</form>
	</asp:Panel>
</asp:Content>
