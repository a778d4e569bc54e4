<%@ Page Language="c#" MasterPageFile="~/AdminFrame.master" AutoEventWireup="true" CodeBehind="storage.aspx.cs" Inherits="ManagementClient.storage" %>
<asp:Content ID="content1" ContentPlaceHolderID="contentMain" runat="server">
<p class="message"><asp:Label ID="labelMessage" runat="server" EnableViewState="False" CssClass="br_forecolor"></asp:Label></p>
<asp:Panel ID="panelStorage" runat="server">
	<form id="formStorage" name="formStorage" runat="server">
		<TABLE id="Table2" cellSpacing="0" cellPadding="0" border="0">
			<TR>
				<TD>
					<TABLE class="main" id="Table3" cellSpacing="0">
						<TR>
							<TD class="cell_header" colSpan="2"><%= ManagementClient.GuiHelper.GetString("Admin.Storage~StorageConfig") %></TD>
						</TR>
						<TR>
							<TD class="cell" style="WIDTH: 195px; HEIGHT: 15px"><%= ManagementClient.GuiHelper.GetString("Admin.Storage~StorageType") %></TD>
							<TD class="cell_end" style="WIDTH: 254px; HEIGHT: 15px" align="left">
								<asp:DropDownList id="lbStorageType" runat="server" AutoPostBack="True" Width="254px" CssClass="textbox" OnSelectedIndexChanged="lbStorageType_IndexChanged"></asp:DropDownList></TD>
						</TR>
						<TR>
							<TD class="cell" style="WIDTH: 195px; HEIGHT: 27px">
								<asp:Label id="labelServer" runat="server"></asp:Label></TD>
							<TD class="cell_end" align="left">
								<TABLE>
									<TR>
										<TD>
											<asp:TextBox id="txtServerName" runat="server" Width="168px" CssClass="textbox"></asp:TextBox></TD>
										<TD vAlign="middle" align="left" width="40">
											<asp:TextBox id="txtServerPort" runat="server" Width="40px" CssClass="textbox"></asp:TextBox></TD>
										<TD vAlign="middle" align="right">
											<asp:Button id="btAdd" runat="server" CssClass="button" OnClick="btAdd_Click"></asp:Button></TD>
									</TR>
								</TABLE>
							</TD>
						</TR>
						<asp:Panel id="panelServerPort" runat="server">
							<TR>
								<TD class="cell">
									<asp:Label id="labelServerList" runat="server"></asp:Label></TD>
								<TD class="cell_end" align="left">
									<TABLE id="Table4" width="100%">
										<TR>
											<TD width="100%">
												<asp:ListBox id="ServerList" runat="server" AutoPostBack="True" Width="100%" OnSelectedIndexChanged="ServerList_SelectedIndexChanged"></asp:ListBox></TD>
											<TD>
												<TABLE id="Table5">
													<TR>
														<TD vAlign="top" height="50%">
															<asp:ImageButton id="btUpArrow" runat="server" style="VERTICAL-ALIGN: bottom" ImageAlign="Left" ImageUrl="up_Arrow.GIF"></asp:ImageButton></TD>
													</TR>
													<TR>
														<TD vAlign="bottom">
															<asp:ImageButton id="btDownArrow" runat="server" style="VERTICAL-ALIGN: top" ImageAlign="Left" ImageUrl="down_Arrow.GIF"></asp:ImageButton></TD>
													</TR>
												</TABLE>
											</TD>
										</TR>
										<TR>
											<TD align="right">
												<asp:Button id="btDelete" runat="server" CssClass="button" OnClick="btDelete_Click"></asp:Button>
											</TD>
											<TD></TD>
										</TR>
									</TABLE>
								</TD>
						</asp:Panel>
						<asp:Panel id="panelServerTimeout" runat="server">
							<TR>
								<TD class="cell" style="HEIGHT: 25px">
									<asp:Label id="labelTimeout" runat="server"></asp:Label></TD>
								<TD class="cell_end" style="HEIGHT: 25px">
									<asp:TextBox id="txtTimeout" runat="server" Width="40px"></asp:TextBox><%= ManagementClient.GuiHelper.GetString("Admin.Storage~Seconds") %></TD>
							</TR>
						</asp:Panel>
						<asp:Panel id="panelRootDN" runat="server">
							<TR>
								<TD class="cell" style="HEIGHT: 25px"><%= ManagementClient.GuiHelper.GetString("Admin.Storage~Location") %></TD>
								<TD class="cell_end" style="HEIGHT: 25px" align="left">
									<asp:TextBox id="txtRootDN" runat="server" CssClass="textbox" Width="250px"></asp:TextBox></TD>
							</TR>
						</asp:Panel>
						<asp:Panel id="panelUseSSL" runat="server">
							<TR>
								<TD class="cell_bot"><%= ManagementClient.GuiHelper.GetString("Admin.Storage~SSL") %></TD>
								<TD class="cell_bot" style="PADDING-LEFT: 10px">
									<asp:CheckBox id="ckUseSSL" runat="server"></asp:CheckBox></TD>
							</TR>
						</asp:Panel>
						<TR>
							<TD class="cell_header" colSpan="2"><%= ManagementClient.GuiHelper.GetString("Admin.Storage~StorageInit") %></TD>
						</TR>
						<TR>
							<TD class="cell_end" style="FONT-SIZE: 10px; FONT-STYLE: italic" colSpan="2"><%= Dorvinor.vgoSSR.SSPRResources.Branding.Brand(ManagementClient.GuiHelper.GetString("Admin.Storage~StorageInitDetails")) %></TD>
						</TR>
						<TR>
							<TD class="cell"><%= Dorvinor.vgoSSR.SSPRResources.Branding.Brand(ManagementClient.GuiHelper.GetString("Admin.Storage~InitStorage")) %></TD>
							<TD class="cell_end" style="PADDING-LEFT: 10px">
								<asp:CheckBox id="ckInitStorage" runat="server"></asp:CheckBox></TD>
						</TR>
						<TR>
							<TD class="cell"><%= ManagementClient.GuiHelper.GetString("Admin.Storage~ConnectAs") %></TD>
							<TD class="cell_end" align="left">
								<asp:TextBox id="txtUserName" runat="server" CssClass="textbox" Width="250px"></asp:TextBox></TD>
						</TR>
						<TR>
							<TD class="cell_bot"><%= ManagementClient.GuiHelper.GetString("Admin.Common~LabelPassword") %></TD>
							<TD class="cell_bot_end" align="left">
								<asp:TextBox id="txtPassword" runat="server" CssClass="textbox" TextMode="Password" Width="250px"></asp:TextBox></TD>
						</TR>
					</TABLE>
				</TD>
			</TR>
			<TR>
				<TD class="submit">
					<asp:Button id="btSubmit" runat="server" CssClass="button"></asp:Button></TD>
			</TR>
		</TABLE>
		<asp:RequiredFieldValidator id="requireRootDN" runat="server" Display="None" EnableClientScript="False" ControlToValidate="txtRootDN"></asp:RequiredFieldValidator>
		<asp:RequiredFieldValidator id="requireServerName" runat="server" Display="None" EnableClientScript="False" ControlToValidate="txtServerName"></asp:RequiredFieldValidator>
		<asp:RequiredFieldValidator id="requireServerPort" runat="server" Display="None" EnableClientScript="False" ControlToValidate="txtServerPort"></asp:RequiredFieldValidator>
		<asp:RangeValidator id="rangePort0To65536" runat="server" Display="None" EnableClientScript="False" ControlToValidate="txtServerPort" Type="Integer" MinimumValue="0" MaximumValue="65536"></asp:RangeValidator>
		<asp:CompareValidator id="timeoutZeroOrGreater" runat="server" Display="None" EnableClientScript="False" ControlToValidate="txtTimeout" Type="Integer" ValueToCompare="-1" Operator="GreaterThan"></asp:CompareValidator>
		<asp:RequiredFieldValidator id="requireTimeout" runat="server" Display="None" EnableClientScript="False" ControlToValidate="txtTimeout"></asp:RequiredFieldValidator></P>
	</form>
</asp:Panel>
</asp:Content>
