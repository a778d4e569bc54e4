<%@ Page Language="C#" MasterPageFile="~/AdminFrame.master" Inherits="ManagementClient.questions" CodeBehind="questions.aspx.cs" validaterequest="false"%>

<asp:Content ContentPlaceHolderID="contentMain" ID="contentMain" Runat="Server">
<p class="message">
	<asp:Label ID="labelMessage" CssClass="br_forecolor" runat="server" font-names="Verdana" font-size="13px" />
</p>
<asp:Panel id="panelQuestionList" runat="server">
<div style="OVERFLOW: auto; HEIGHT: 435px">
	<table cellspacing="0" cellpadding="0" border="0"><tr>
		<td valign="middle" height="435">
			<form id="formQuestionList" runat="server">
				<p style="text-align:center">
				<%= ManagementClient.GuiHelper.GetString("Admin.Questions~Language") %> <asp:DropDownList ID="cbLanguages" runat="server" enableviewstate="true" autopostback="true" onselectedindexchanged="cbLanguages_SelectedIndexChanged" />
				</p>
				<asp:Table ID="tblQuestions" runat="server" font-names="verdana" font-size="13px" forecolor="black" cellpadding="0" cellspacing="0" backcolor="#e8e8e8" bordercolor="#c3c3c3" borderstyle="Solid" borderwidth="1px" />
				<div style="padding-top: 10px; text-align:right">
					<asp:Button ID="btNewQuestion" runat="server" onclick="btNewQuestion_Click" cssclass="button" />
				</div>
			</form>
		</td></tr>
	</table>
</div>
</asp:Panel>
<asp:Panel id="panelQuestionDetails" runat="server">
<form id="formDetails" runat="server" onsubmit="return OnSubmit()">
	<table cellspacing="0" cellpadding="0" border="0"><tr>
		<td>
			<table class="main" cellspacing="0" style="background-color: #e8e8e8"><tr>
				<td class="cell_header" colspan="2">
					<%= ManagementClient.GuiHelper.GetString("Admin.Questions~QuestionText") %>
				</td></tr><tr>
				<td class="cell">
					<asp:Label ID="labelDefaultLanguage" runat="server"/>
				</td>
				<td class="cell_end">
					<asp:TextBox ID="txtQuestionText" Width="250px" CssClass="textbox" autocomplete="off" runat="server"/>
				</td></tr><tr id="htmlLocalizedLanguageRow" runat="server">
				<td class="cell">
					<asp:Label ID="labelLanguage" runat="server"/>
				</td>
				<td class="cell_end">
					<asp:TextBox ID="txtLocalizedText" Width="250px" CssClass="textbox" autocomplete="off" runat="server"/>
				</td></tr><tr>
				<td class="cell_header" colspan="2">
					<%= ManagementClient.GuiHelper.GetString("Admin.Questions~QuestionProperties") %>
				</td></tr><tr>
				<td class="cell">
					<%= ManagementClient.GuiHelper.GetString("Admin.Questions~CorrectWeight") %>
				</td>
				<td class="cell_end">
					<asp:TextBox ID="txtCorrectWeight" Width="250px" CssClass="textbox" autocomplete="off" runat="server"/>
				</td></tr><tr>
				<td class="cell">
					<%= ManagementClient.GuiHelper.GetString("Admin.Questions~WrongWeight") %>
				</td>
				<td class="cell_end">
					<asp:TextBox ID="txtWrongWeight" Width="250px" CssClass="textbox" autocomplete="off" CausesValidation="true" runat="server"/>
				</td></tr><tr>
				<td class="cell">
					<%= ManagementClient.GuiHelper.GetString("Admin.Questions~Required") %>
				</td>
				<td class="cell_end">
					<asp:CheckBox ID="ckRequired" runat="server"/>
				</td></tr><tr>
				<td class="cell_bot">
					<%= ManagementClient.GuiHelper.GetString("Admin.Questions~Enabled") %>
				</td>
				<td class="cell_bot_end">
					<asp:CheckBox ID="ckEnabled" runat="server"/>
				</td></tr><tr>
				<td class="cell_header" colspan="2">
					<%= ManagementClient.GuiHelper.GetString("Admin.Questions~AnswerConstraints") %>
				</td></tr><tr>
				<td class="cell" height="31">
					<%= ManagementClient.GuiHelper.GetString("Admin.Questions~AnswerSource") %>
				</td>
				<td class="cell_end" height="31">
					<asp:DropDownList ID="cbAnswerSource" CssClass="textbox" autopostback="true" OnSelectedIndexChanged="cbAnswerSource_SelectedIndexChanged" runat="server"/>
				</td></tr>
			<asp:Panel ID="panelAnswerAttribute" runat="server">
				<tr>
					<td class="cell">
						<%= ManagementClient.GuiHelper.GetString("Admin.Questions~AnswerAttribute") %>
					</td>
					<td class="cell_end">
						<asp:TextBox ID="txtAnswerAttribute" CssClass="textbox" autocomplete="off" Width="250px" runat="server"/>
					</td>
				</tr>
			</asp:Panel>
			<asp:Panel ID="panelAnswerText" runat="server">
				<tr>
					<td class="cell">
						<%= ManagementClient.GuiHelper.GetString("Admin.Questions~AnswerText") %>
					</td>
					<td class="cell_end">
						<asp:TextBox ID="txtAnswerText" CssClass="textbox" autocomplete="off" Width="250px" runat="server"/>
					</td>
				</tr>
			</asp:Panel><tr>
				<td class="cell">
					<%= ManagementClient.GuiHelper.GetString("Admin.Questions~MinAnswerLength") %>
				</td>
				<td class="cell_end">
					<asp:TextBox ID="txtMinLength" Width="250px" CssClass="textbox" autocomplete="off" runat="server"/>
				</td></tr><tr>
				<td class="cell">
					<%= ManagementClient.GuiHelper.GetString("Admin.Questions~AnswerFormat") %>
				</td>
				<td class="cell_end">
					<asp:TextBox ID="txtRegExp" Width="250px" CssClass="textbox" autocomplete="off" runat="server"/>
				</td></tr><tr>
				<td class="cell_bot">
					<%= ManagementClient.GuiHelper.GetString("Admin.Questions~CaseSensitive") %>
				</td>
				<td class="cell_bot_end">
					<asp:CheckBox ID="ckCaseSensitive" runat="server"/>
				</td></tr><tr>
				<td class="cell_header" colspan="2">
					<%= ManagementClient.GuiHelper.GetString("Admin.Questions~AccessControl") %>
				</td></tr><tr>
				<td class="cell_bot_end" colspan="2">
					<table cellpadding="0" cellspacing="0"><tr>
						<td>
							<%= ManagementClient.GuiHelper.GetString("Admin.Questions~UsersAndGroups") %><br /><asp:ListBox ID="lbACL" Rows="14" Width="165px" SelectionMode="Multiple" runat="server"/><br />
							<asp:CheckBox ID="ckShowUsers" AutoPostBack="true" oncheckedchanged="ckShowUsers_OnCheckedChanged" runat="server"/>
						</td>
						<td style="padding: 0 20 0 20">
							<asp:Button ID="btAddAllowEntry" Text=">>" enabled="false" CssClass="button button_disabled" Width="50px" onclick="btAddAllowEntry_OnClick" runat="server"/><br /><br />
							<asp:Button ID="btRemoveAllowEntry" Text="<<" enabled="false" CssClass="button button_disabled" Width="50px" onclick="btRemoveAllowEntry_OnClick" runat="server"/>
							<br /><br /><br />
							<asp:Button ID="btAddDenyEntry" Text=">>" enabled="false" CssClass="button button_disabled" Width="50px" onclick="btAddDenyEntry_OnClick" runat="server"/><br /><br />
							<asp:Button ID="btRemoveDenyEntry" Text="<<" enabled="false" CssClass="button button_disabled" Width="50px" onclick="btRemoveDenyEntry_OnClick" runat="server"/>
						</td>
						<td>
							<%= ManagementClient.GuiHelper.GetString("Admin.Questions~Allow") %><br /><asp:ListBox ID="lbAllowACL" Rows="6" Width="165px" SelectionMode="Multiple" runat="server" /><br /><br />
							<%= ManagementClient.GuiHelper.GetString("Admin.Questions~Deny") %><br /><asp:ListBox ID="lbDenyACL" Rows="6" Width="165px" SelectionMode="Multiple" runat="server" />
						</td></tr>
					</table>
				</td></tr>
			</table>
		</td></tr><tr>
		<td class="submit">
			<asp:Button ID="btSubmit" runat="server" onclick="btSubmit_Click" cssclass="button" />
			<asp:Button ID="btCancel" runat="server" onclick="btCancel_Click" cssclass="button" />
		</td></tr>
	</table>
	<asp:RequiredFieldValidator ID="requireQuestionText" ControlToValidate="txtQuestionText" Display="None" EnableClientScript="False" runat="server" />
	<asp:RequiredFieldValidator ID="requireLocalizedText" ControlToValidate="txtLocalizedText" Display="None" EnableClientScript="False" runat="server" />
	<asp:RequiredFieldValidator ID="requireAnswerAttribute" ControlToValidate="txtAnswerAttribute" Display="None" EnableClientScript="False" enabled="false" runat="server" />
	<asp:RequiredFieldValidator ID="requireAnswerText" ControlToValidate="txtAnswerText" Display="None" EnableClientScript="False" enabled="false" runat="server" />
	<asp:RequiredFieldValidator ID="requireCorrectWeight" ControlToValidate="txtCorrectWeight" Display="None" EnableClientScript="False" runat="server" />
	<asp:RequiredFieldValidator ID="requireWrongWeight" ControlToValidate="txtWrongWeight" Display="None" EnableClientScript="False" runat="server" />
	<asp:RequiredFieldValidator ID="requireMinLength" ControlToValidate="txtMinLength" Display="None" EnableClientScript="False" runat="server" />
	<asp:CompareValidator ID="validateNoZeroWeights" ControlToValidate="txtCorrectWeight" Operator="NotEqual" ControlToCompare="txtWrongWeight" Type="Integer" Display="None" EnableClientScript="False" runat="server"/>
	<asp:CompareValidator ID="validateCorrectWeight" ControlToValidate="txtCorrectWeight" Operator="GreaterThanEqual" ValueToCompare="0" type="Integer" Display="None" EnableClientScript="False" runat="server"/>
	<asp:CompareValidator ID="validateWrongWeight" ControlToValidate="txtWrongWeight" Operator="LessThanEqual" ValueToCompare="0" type="Integer" Display="None" EnableClientScript="False" runat="server"/>
	<asp:CompareValidator ID="validateMinLengthGreaterThan" ControlToValidate="txtMinLength" Operator="GreaterThanEqual" ValueToCompare="1" type="Integer" Display="None" EnableClientScript="False" runat="server"/>
	<asp:CompareValidator ID="validateMinLengthLessThan" ControlToValidate="txtMinLength" Operator="LessThanEqual" ValueToCompare="100" type="Integer" Display="None" EnableClientScript="False" runat="server"/>
</form>
<script language="javascript">
function OnSubmit()
{
	if (bDoWeightCheck && !askClone())
		return false;
	if (!confirm('<%= ManagementClient.GuiHelper.GetString("Admin.Questions~ConfirmWeightChange") %>'))
		return false;
	
	<%= txtCorrectWeight.ClientID %>.value = Trim(<%= txtCorrectWeight.ClientID %>.value);
	<%= txtWrongWeight.ClientID %>.value = Trim(<%= txtWrongWeight.ClientID %>.value);
	<%= txtQuestionText.ClientID %>.value = Trim(<%= txtQuestionText.ClientID %>.value);
	if (window.<%= txtLocalizedText.ClientID %>) <%= txtLocalizedText.ClientID %>.value = Trim(<%= txtLocalizedText.ClientID %>.value);
	if (window.<%= txtAnswerText.ClientID %>) <%= txtAnswerText.ClientID %>.value = Trim(<%= txtAnswerText.ClientID %>.value);
	if (window.<%= txtAnswerAttribute.ClientID %>) <%= txtAnswerAttribute.ClientID %>.value = Trim(<%= txtAnswerAttribute.ClientID %>.value);
	<%= txtMinLength.ClientID %>.value = Trim(<%= txtMinLength.ClientID %>.value);
	selectAllInListBox("<%= lbAllowACL.ClientID %>");
	selectAllInListBox("<%= lbDenyACL.ClientID %>");
	return true;
}
</script>

</asp:Panel>
</asp:Content>
