<%@ Page language="c#" MasterPageFile="~/AdminFrame.master" CodeBehind="alerts.aspx.cs" Inherits="ManagementClient.alerts" %>
<asp:Content ContentPlaceHolderID="contentMain" ID="main" runat="server">
<form id="formSettings" runat="server">
	<asp:RequiredFieldValidator EnableClientScript=false id="requireFromEmail" runat="server" ControlToValidate="txtFromAddress" Display="None" />
	<asp:RequiredFieldValidator EnableClientScript=false id="requireToEmail" runat="server" ControlToValidate="txtToAddress" Display="None" />
	<asp:RequiredFieldValidator EnableClientScript=false id="requireAdminName" runat="server" ControlToValidate="txtAdminName" Display="None" />
	<asp:RequiredFieldValidator EnableClientScript=false id="requireMailServer" runat="server" ControlToValidate="txtMailServer" Display="None" />
	<p class="message"><asp:label id="labelMessage" runat="server" /></p>
	<TABLE id="Table1" cellSpacing="0" cellPadding="0" border="0">
		<TR>
			<TD>
				<TABLE id="Table2" class="main" cellSpacing="0">
					<TR>
						<TD class="cell_header" colSpan="3"><%=GuiHelper.GetString("Admin.Alerts~EmailSettings")%></TD>
					</TR>
					<TR>
						<TD class="cell"><%=GuiHelper.GetString("Admin.Alerts~EnableEmailAlert")%></TD>
						<TD class="cell_end" colSpan="2">
							<asp:CheckBox id="ckEnableAlerts" runat="server" /></TD>
					</TR>
					<TR>
						<TD class="cell"><%=GuiHelper.GetString("Admin.Alerts~FromAddress")%></TD>
						<TD class="cell_end" colSpan="2">
							<asp:TextBox id="txtFromAddress" runat="server" CssClass="textbox" /></TD>
					</TR>
					<TR>
						<TD class="cell"><%=GuiHelper.GetString("Admin.Alerts~AdminAddress")%></TD>
						<TD class="cell_end" colSpan="2">
							<asp:TextBox id="txtToAddress" runat="server" CssClass="textbox" /></TD>
					</TR>
					<TR>
						<TD class="cell"><%=GuiHelper.GetString("Admin.Alerts~AdminName")%>
							<I style="FONT-SIZE: 10px">
								<%=GuiHelper.GetString("Admin.Alerts~AdminName2")%>
							</I>
						</TD>
						<TD class="cell_end" colSpan="2">
							<asp:TextBox id="txtAdminName" runat="server" CssClass="textbox" /></TD>
					</TR>
					<TR>
						<TD class="cell"><%=GuiHelper.GetString("Admin.Alerts~MailServer")%></TD>
						<TD class="cell_end" colSpan="2">
							<asp:TextBox id="txtMailServer" runat="server" CssClass="textbox" /></TD>
					</TR>
					<TR>
						<TD class="cell_header"><%=GuiHelper.GetString("Admin.Alerts~SendAlert")%></TD>
						<TD class="cell_header" align="center"><%=GuiHelper.GetString("Admin.Alerts~ToAdmin")%></TD>
						<TD class="cell_header" align="center"><%=GuiHelper.GetString("Admin.Alerts~ToUser")%></TD>
					</TR>
					<TR>
						<TD class="cell"><%=GuiHelper.GetString("Admin.Alerts~EventResetFail")%></TD>
						<TD class="cell_end" align="center">
							<asp:CheckBox id="ckAdmin_ResetFail" runat="server" /></TD>
						<TD class="cell_end" align="center">
							<asp:CheckBox id="ckUser_ResetFail" runat="server" /></TD>
					</TR>
					<TR>
						<TD class="cell_bot"><%=GuiHelper.GetString("Admin.Alerts~EventResetSuccess")%></TD>
						<TD class="cell_bot_end" align="center">
							<asp:CheckBox id="ckAdmin_ResetSuccess" runat="server" /></TD>
						<TD class="cell_bot_end" align="center">
							<asp:CheckBox id="ckUser_ResetSuccess" runat="server" /></TD>
					</TR>
				</TABLE>
			</TD>
		</TR>
		<TR>
			<TD class="submit">
				<asp:Button id="btSubmit" runat="server" CssClass="button" onclick="btSubmit_Click" />
				<asp:Button id="btTest" runat="server" CssClass="button" onclick="btTest_Click" /></TD>
		</TR>
	</TABLE>
</form>
<script language="javascript">
function btSubmit_Click()
{
    //validate
    return Page_ClientValidate();
}
// The validators check on the server only (EnableClientScript=false) and render nothing here, so
// the enabled flags below are kept on plain objects of these names.
var requireFromEmail = {}, requireToEmail = {}, requireAdminName = {}, requireMailServer = {};
function enableAlerts_CheckedChanged()
{
    if (document.getElementById("<%= ckEnableAlerts.ClientID %>").checked)
    {
        // enable    
        //   FromAddress regex validator
        FindControl("<%= requireFromEmail.ControlToValidate %>", "input").disabled = false;
        requireFromEmail.enabled = true;

        //   ToAddress
        FindControl("<%= requireToEmail.ControlToValidate %>", "input").disabled = false;
        requireToEmail.enabled = true;

        //   AdminName
        FindControl("<%= requireAdminName.ControlToValidate %>", "input").disabled = false;
        requireAdminName.enabled = true;

        //   MailServer       
        FindControl("<%= requireMailServer.ControlToValidate %>", "input").disabled = false;
        requireMailServer.enabled = true;

    }
    else
    {
        // disable
        //   FromAddress regex validator
        FindControl("<%= requireFromEmail.ControlToValidate %>", "input").disabled = true;
        requireFromEmail.enabled = false;

        //   ToAddress
        FindControl("<%= requireToEmail.ControlToValidate %>", "input").disabled = true;
        requireToEmail.enabled = false;

        //   AdminName
        FindControl("<%= requireAdminName.ControlToValidate %>", "input").disabled = true;
        requireAdminName.enabled = false;

        //   MailServer       
        FindControl("<%= requireMailServer.ControlToValidate %>", "input").disabled = true;
        requireMailServer.enabled = false;
    }
}
</script>
</asp:Content>
