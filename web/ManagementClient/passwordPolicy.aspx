<%@ Page Language="C#" AutoEventWireup="true" Inherits="ManagementClient.passwordPolicy" MasterPageFile="~/AdminFrame.master" %>
<asp:Content ID="content1" ContentPlaceHolderID="contentMain" runat="server">
<p class="message"><asp:Label ID="labelMessage" runat="server"></asp:Label></p>
<form id="formPasswordPolicy" runat="server">
	<TABLE id="Table1" cellSpacing="0" cellPadding="0" border="0">
		<TR>
			<TD>
				<TABLE class="main" id="Table2" cellSpacing="0">
					<TR>
						<TD class="cell_header" colSpan="2"><%= ManagementClient.GuiHelper.GetString("Admin.PasswordComplexity~Constraints") %></TD>
					</TR>
					<TR>
						<TD class="cell"><%= ManagementClient.GuiHelper.GetString("Admin.PasswordComplexity~MinLength") %></TD>
						<TD class="cell_end">
							<asp:TextBox ID="txtMinLength" Width="150px" CssClass="textbox" runat="server"></asp:TextBox></TD>
					</TR>
					<TR>
						<TD class="cell"><%= ManagementClient.GuiHelper.GetString("Admin.PasswordComplexity~MaxLength") %></TD>
						<TD class="cell_end">
							<asp:TextBox ID="txtMaxLength" Width="150px" CssClass="textbox" runat="server"></asp:TextBox></TD>
					</TR>
					<TR>
						<TD class="cell"><%= ManagementClient.GuiHelper.GetString("Admin.PasswordComplexity~MaxRepeat") %></TD>
						<TD class="cell_end">
							<asp:TextBox ID="txtMaxRepeat" Width="150px" CssClass="textbox" runat="server"></asp:TextBox></TD>
					</TR>
					<TR>
						<TD class="cell_header" colSpan="2"><%= ManagementClient.GuiHelper.GetString("Admin.PasswordComplexity~Alpha") %></TD>
					</TR>
					<TR>
						<TD class="cell"><%= ManagementClient.GuiHelper.GetString("Admin.PasswordComplexity~AlphaUpper") %></TD>
						<TD class="cell_end">
							<asp:CheckBox ID="ckAllowUppercase" runat="server"></asp:CheckBox></TD>
					</TR>
					<TR>
						<TD class="cell_bot"><%= ManagementClient.GuiHelper.GetString("Admin.PasswordComplexity~AlphaLower") %></TD>
						<TD class="cell_bot_end">
							<asp:CheckBox ID="ckAllowLowercase" runat="server"></asp:CheckBox></TD>
					</TR>
					<TR>
						<TD class="cell_header" colSpan="2"><%= ManagementClient.GuiHelper.GetString("Admin.PasswordComplexity~NumChars") %></TD>
					</TR>
					<TR>
						<TD class="cell"><%= ManagementClient.GuiHelper.GetString("Admin.PasswordComplexity~AllowNumChars") %></TD>
						<TD class="cell_end">
							<asp:CheckBox ID="ckAllowNumeric" runat="server"></asp:CheckBox></TD>
					</TR>
					<TR>
						<TD class="cell"><%= ManagementClient.GuiHelper.GetString("Admin.PasswordComplexity~MinOccurrences") %></TD>
						<TD class="cell_end">
							<asp:TextBox ID="txtNumMinOccurrences" CssClass="textbox" runat="server"></asp:TextBox></TD>
					</TR>
					<TR>
						<TD class="cell_bot"><%= ManagementClient.GuiHelper.GetString("Admin.PasswordComplexity~MaxOccurrences") %></TD>
						<TD class="cell_bot_end">
							<asp:TextBox ID="txtNumMaxOccurrences" CssClass="textbox" runat="server"></asp:TextBox></TD>
					</TR>
					<TR>
						<TD class="cell_header" colSpan="2"><%= ManagementClient.GuiHelper.GetString("Admin.PasswordComplexity~SpecialChars") %></TD>
					</TR>
					<TR>
						<TD class="cell"><%= ManagementClient.GuiHelper.GetString("Admin.PasswordComplexity~AllowSpecialChars") %></TD>
						<TD class="cell_end">
							<asp:CheckBox ID="ckAllowSpecial" runat="server"></asp:CheckBox></TD>
					</TR>
					<TR>
						<TD class="cell"><%= ManagementClient.GuiHelper.GetString("Admin.PasswordComplexity~MinOccurrences") %></TD>
						<TD class="cell_end">
							<asp:TextBox ID="txtSpecialMinOccurrences" CssClass="textbox" runat="server"></asp:TextBox></TD>
					</TR>
					<TR>
						<TD class="cell"><%= ManagementClient.GuiHelper.GetString("Admin.PasswordComplexity~MaxOccurrences") %></TD>
						<TD class="cell_end">
							<asp:TextBox ID="txtSpecialMaxOccurrences" CssClass="textbox" runat="server"></asp:TextBox></TD>
					</TR>
					<TR>
						<TD class="cell_bot"><%= ManagementClient.GuiHelper.GetString("Admin.PasswordComplexity~SpecialCharList") %></TD>
						<TD class="cell_bot_end">
							<asp:TextBox ID="txtSpecialCharacterList" CssClass="textbox" runat="server"></asp:TextBox></TD>
					</TR>
				</TABLE>
			</TD>
		</TR>
		<TR>
			<TD class="submit">
				<asp:Button ID="btSubmit" CssClass="button" runat="server"></asp:Button>
			</TD>
		</TR>
	</TABLE>
	<asp:RequiredFieldValidator ID="requireMinLength" EnableClientScript="False" Display="None" ControlToValidate="txtMinLength" runat="server"></asp:RequiredFieldValidator>
	<asp:RequiredFieldValidator ID="requireMaxLength" ControlToValidate="txtMaxLength" Display="None" EnableClientScript="False" runat="server"></asp:RequiredFieldValidator>
	<asp:RequiredFieldValidator ID="requireMaxRepeat" ControlToValidate="txtMaxRepeat" Display="None" EnableClientScript="False" runat="server"></asp:RequiredFieldValidator>
	<asp:RequiredFieldValidator ID="requireNumMinOccurrences" ControlToValidate="txtNumMinOccurrences" Display="None" EnableClientScript="False" runat="server"></asp:RequiredFieldValidator>
	<asp:RequiredFieldValidator ID="requireNumMaxOccurrences" ControlToValidate="txtNumMaxOccurrences" Display="None" EnableClientScript="False" runat="server"></asp:RequiredFieldValidator>
	<asp:RequiredFieldValidator ID="requireSpecialMinOccurrences" ControlToValidate="txtSpecialMinOccurrences" Display="None" EnableClientScript="False" runat="server"></asp:RequiredFieldValidator>
	<asp:RequiredFieldValidator ID="requireSpecialMaxOccurrences" ControlToValidate="txtSpecialMaxOccurrences" Display="None" EnableClientScript="False" runat="server"></asp:RequiredFieldValidator>
	<asp:RequiredFieldValidator ID="requireSpecialCharacterList" ControlToValidate="txtSpecialCharacterList" Display="None" EnableClientScript="False" runat="server"></asp:RequiredFieldValidator>
	<asp:CompareValidator ID="minMinLength" ControlToValidate="txtMinLength" ValueToCompare="0" Operator="GreaterThan" Type="Integer" Display="None" EnableClientScript="False" runat="server"></asp:CompareValidator>
	<asp:CompareValidator ID="maxMinLength" ControlToValidate="txtMinLength" ValueToCompare="129" Operator="LessThan" Type="Integer" Display="None" EnableClientScript="False" runat="server"></asp:CompareValidator>
	<asp:CompareValidator ID="minMaxLength" ControlToValidate="txtMaxLength" ValueToCompare="0" Operator="GreaterThan" Type="Integer" Display="None" EnableClientScript="False" runat="server"></asp:CompareValidator>
	<asp:CompareValidator ID="maxMaxLength" ControlToValidate="txtMaxLength" ValueToCompare="129" Operator="LessThan" Type="Integer" Display="None" EnableClientScript="False" runat="server"></asp:CompareValidator>
	<asp:CompareValidator ID="minMaxRepeat" ControlToValidate="txtMaxRepeat" ValueToCompare="0" Operator="GreaterThanEqual" Type="Integer" Display="None" EnableClientScript="False" runat="server"></asp:CompareValidator>
	<asp:CompareValidator ID="maxMaxRepeat" ControlToValidate="txtMaxRepeat" ValueToCompare="129" Operator="LessThan" Type="Integer" Display="None" EnableClientScript="False" runat="server"></asp:CompareValidator>
	<asp:CompareValidator ID="minNumMinOccurrences" ControlToValidate="txtNumMinOccurrences" ValueToCompare="0" Operator="GreaterThan" Type="Integer" Display="None" EnableClientScript="False" runat="server"></asp:CompareValidator>
	<asp:CompareValidator ID="maxNumMinOccurrences" ControlToValidate="txtNumMinOccurrences" ValueToCompare="129" Operator="LessThan" Type="Integer" Display="None" EnableClientScript="False" runat="server"></asp:CompareValidator>
	<asp:CompareValidator ID="minNumMaxOccurrences" ControlToValidate="txtNumMaxOccurrences" ValueToCompare="0" Operator="GreaterThan" Type="Integer" Display="None" EnableClientScript="False" runat="server"></asp:CompareValidator>
	<asp:CompareValidator ID="maxNumMaxOccurrences" ControlToValidate="txtNumMaxOccurrences" ValueToCompare="129" Operator="LessThan" Type="Integer" Display="None" EnableClientScript="False" runat="server"></asp:CompareValidator>
	<asp:CompareValidator ID="minSpecialMinOccurrences" ControlToValidate="txtSpecialMinOccurrences" ValueToCompare="0" Operator="GreaterThan" Type="Integer" Display="None" EnableClientScript="False" runat="server"></asp:CompareValidator>
	<asp:CompareValidator ID="maxSpecialMinOccurrences" ControlToValidate="txtSpecialMinOccurrences" ValueToCompare="129" Operator="LessThan" Type="Integer" Display="None" EnableClientScript="False" runat="server"></asp:CompareValidator>
	<asp:CompareValidator ID="minSpecialMaxOccurrences" ControlToValidate="txtSpecialMaxOccurrences" ValueToCompare="0" Operator="GreaterThan" Type="Integer" Display="None" EnableClientScript="False" runat="server"></asp:CompareValidator>
	<asp:CompareValidator ID="maxSpecialMaxOccurrences" ControlToValidate="txtSpecialMaxOccurrences" ValueToCompare="129" Operator="LessThan" Type="Integer" Display="None" EnableClientScript="False" runat="server"></asp:CompareValidator>
</form></asp:Content>
