<%@ Page Language="C#" AutoEventWireup="true" Inherits="ManagementClient.propertyEditor" %>
<html>
	<head>
		<title><%= ManagementClient.GuiHelper.GetString("Admin.UI~Title") %></title>
		<link rel="stylesheet" type="text/css" href="sspr.css" />
		<script type="text/javascript" src="admin.js"></script>
		<script type="text/javascript">
			// The setting this editor was opened for, and its value as "type;value".
			function editedField() {
				var match = /[?&]field=([^&]*)/.exec(window.location.search);
				return match ? decodeURIComponent(match[1]) : '';
			}
			function selectedType() {
				var list = byName('dropType');
				return list ? list.value : '';
			}
			function onImageChanged() {
			}
			function onFontChanged() {
			}
			function editorValue() {
				var type = selectedType();
				if (type == 'color') return 'color;' + byName('txtRGB').value;
				if (type == 'image') return 'image;' + byName('lbImages').value;
				if (type == 'font') return 'font;' + byName('lbFonts').value;
				return '';
			}
			// Hands the chosen value back to the settings page and closes the editor.
			function onSubmitValue() {
				var field = editedField();
				var value = editorValue();
				if (window.opener && field) {
					var hidden = window.opener.document.getElementsByName(field + '_value')[0];
					if (hidden) hidden.value = value;
					var box = window.opener.document.querySelector('[id$="' + field + '"]');
					if (box) box.value = value.substring(value.indexOf(';') + 1);
				}
				window.close();
			}
		</script>
	</head>
	<body>
		<form id="form1" runat="server">
			<table class="main" cellspacing="0" cellpadding="4">
				<tr>
					<td class="cell"><%= ManagementClient.GuiHelper.GetString("Admin.UI~PropertyType") %></td>
					<td class="cell_end"><asp:DropDownList ID="dropType" runat="server" AutoPostBack="True" CssClass="textbox"></asp:DropDownList></td>
				</tr>
				<tr>
					<td class="cell_end" colspan="2">
						<asp:Panel ID="panelColor" runat="server" Visible="False">
							<%= ManagementClient.GuiHelper.GetString("Admin.UI~PropertyType_Color") %>: #<input id="txtRGB" type="text" runat="server" class="textbox" maxlength="6" />
						</asp:Panel>
						<asp:Panel ID="panelImage" runat="server" Visible="False">
							<asp:ListBox ID="lbImages" runat="server" Rows="8" Width="100%"></asp:ListBox>
						</asp:Panel>
						<asp:Panel ID="panelFont" runat="server" Visible="False">
							<asp:ListBox ID="lbFonts" runat="server" Rows="8" Width="100%"></asp:ListBox>
						</asp:Panel>
					</td>
				</tr>
				<tr>
					<td class="cell_end" colspan="2" align="right">
						<button id="btSubmit" runat="server" type="button" class="button" onclick="onSubmitValue();"><%= ManagementClient.GuiHelper.GetString("Admin.Common~ButtonOK") %></button>
						<button id="btCancel" runat="server" type="button" class="button" onclick="window.close();"><%= ManagementClient.GuiHelper.GetString("Admin.Common~ButtonCancel") %></button>
					</td>
				</tr>
			</table>
		</form>
	</body>
</html>
