<%@ Page Language="C#" AutoEventWireup="true" Inherits="ResetClient._default" %>
<html>
<head>
	<title><asp:Literal runat="server" Text="<%$ Resources:PageTitle %>" /></title>
	<meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
	<link rel="stylesheet" type="text/css" href="reset.css" />
	<script type="text/javascript">
		// The page runs in a window of the size web.config gives (PopupPageWidth, PopupPageHeight).
		function sizeWindow() {
			try { window.resizeTo(<%= PopupPageWidth %>, <%= PopupPageHeight %>); } catch (e) { }
		}
	</script>
</head>
<body onload="sizeWindow()">
<form id="formMain" runat="server" defaultbutton="btOK">
	<table width="100%" cellspacing="0" cellpadding="0">
		<tr>
			<td class="header"><div class="logo"></div><asp:Literal runat="server" Text="<%$ Resources:PageTitle %>" /></td>
			<td class="header" align="right"><a id="btHelp" runat="server" href="#"><asp:Literal runat="server" Text="<%$ Resources:Help %>" /></a></td>
		</tr>
		<tr id="rowInlineError" runat="server" visible="false">
			<td colspan="2">
				<table id="inlineError" runat="server"><tr>
					<td><img id="imgInlineError" runat="server" src="../Images/Help.gif" alt="" /></td>
					<td><asp:Label ID="labelError" runat="server" CssClass="error"></asp:Label></td>
				</tr></table>
			</td>
		</tr>
		<tr><td colspan="2">
			<asp:Panel ID="panelUsername" runat="server">
				<p><asp:Literal runat="server" Text="<%$ Resources:UsernamePrompt %>" /></p>
				<asp:TextBox ID="txtUsername" runat="server"></asp:TextBox>
				<asp:RequiredFieldValidator ID="requireUsername" runat="server" ControlToValidate="txtUsername" ValidationGroup="username" Display="Dynamic" EnableClientScript="False" ErrorMessage="<%$ Resources:UsernameRequired %>"></asp:RequiredFieldValidator>
				<asp:Button ID="btOK" runat="server" ValidationGroup="username" Text="<%$ Resources:ButtonOK %>" OnClick="btOK_Click" />
			</asp:Panel>
			<asp:Panel ID="panelQuestionAnswer" runat="server" Visible="false">
				<p><asp:Label ID="labelQuestion" runat="server"></asp:Label></p>
				<asp:TextBox ID="txtAnswer" runat="server" TextMode="Password"></asp:TextBox>
				<asp:RequiredFieldValidator ID="requireAnswer" runat="server" ControlToValidate="txtAnswer" ValidationGroup="answer" Display="Dynamic" EnableClientScript="False" ErrorMessage="<%$ Resources:AnswerRequired %>"></asp:RequiredFieldValidator>
				<asp:Button ID="btAnswer" runat="server" ValidationGroup="answer" Text="<%$ Resources:ButtonAnswer %>" OnClick="btAnswer_Click" />
				<asp:Button ID="btSkip" runat="server" CausesValidation="false" Text="<%$ Resources:ButtonSkip %>" OnClick="btSkip_Click" />
			</asp:Panel>
			<asp:Panel ID="panelResetOrUnlock" runat="server" Visible="false">
				<p><asp:Literal runat="server" Text="<%$ Resources:ResetOrUnlockPrompt %>" /></p>
				<asp:RadioButton ID="rbResetPassword" runat="server" GroupName="resetOrUnlock" Checked="true" Text="<%$ Resources:ResetPassword %>" /><br />
				<asp:RadioButton ID="rbUnlockAccount" runat="server" GroupName="resetOrUnlock" Text="<%$ Resources:UnlockAccount %>" /><br />
				<asp:Button ID="btNext" runat="server" CausesValidation="false" Text="<%$ Resources:ButtonNext %>" OnClick="btNext_Click" />
			</asp:Panel>
			<asp:Panel ID="panelNewPassword" runat="server" Visible="false">
				<p><asp:Literal runat="server" Text="<%$ Resources:NewPasswordPrompt %>" /></p>
				<asp:Literal runat="server" Text="<%$ Resources:NewPassword %>" /> <asp:TextBox ID="txtNewPassword" runat="server" TextMode="Password"></asp:TextBox><br />
				<asp:Literal runat="server" Text="<%$ Resources:ConfirmPassword %>" /> <asp:TextBox ID="txtConfirmPassword" runat="server" TextMode="Password"></asp:TextBox><br />
				<asp:RequiredFieldValidator ID="requireNewPassword" runat="server" ControlToValidate="txtNewPassword" Display="Dynamic" EnableClientScript="False" ErrorMessage="<%$ Resources:NewPasswordRequired %>"></asp:RequiredFieldValidator>
				<asp:RequiredFieldValidator ID="requireConfirmPassword" runat="server" ControlToValidate="txtConfirmPassword" Display="Dynamic" EnableClientScript="False" ErrorMessage="<%$ Resources:ConfirmPasswordRequired %>"></asp:RequiredFieldValidator>
				<asp:CompareValidator ID="compareNewPasswords" runat="server" ControlToValidate="txtConfirmPassword" ControlToCompare="txtNewPassword" Display="Dynamic" EnableClientScript="False" ErrorMessage="<%$ Resources:PasswordsDoNotMatch %>"></asp:CompareValidator>
				<asp:Button ID="btResetPassword" runat="server" Text="<%$ Resources:ButtonResetPassword %>" OnClick="btResetPassword_Click" />
			</asp:Panel>
			<asp:Panel ID="panelMessage" runat="server" Visible="false">
				<p>
					<img id="imgError" runat="server" src="../Images/Help.gif" alt="!" />
					<img id="imgWarning" runat="server" src="../Images/Help.gif" alt="!" />
					<img id="imgSuccess" runat="server" src="../Images/Help.gif" alt="" />
					<asp:Label ID="labelMessage" runat="server"></asp:Label>
				</p>
				<button id="btClose" runat="server" type="button" onclick="window.close();"><asp:Literal runat="server" Text="<%$ Resources:ButtonClose %>" /></button>
				<asp:Button ID="btTryAgain" runat="server" CausesValidation="false" Text="<%$ Resources:ButtonTryAgain %>" OnClick="btTryAgain_Click" />
			</asp:Panel>
			<asp:Panel ID="panelClose" runat="server" Visible="false">
				<p><asp:Literal runat="server" Text="<%$ Resources:ClosedMessage %>" /></p>
				<script type="text/javascript">window.close();</script>
			</asp:Panel>
		</td></tr>
		<tr>
			<td><asp:Label ID="labelVersion" runat="server" CssClass="version"><%= Dorvinor.vgoSSR.SSPRResources.Branding.Version %></asp:Label></td>
			<td align="right"><asp:Button ID="btCancel" runat="server" CausesValidation="false" Text="<%$ Resources:ButtonCancel %>" OnClick="btCancel_Click" /></td>
		</tr>
	</table>
</form>
</body>
</html>
