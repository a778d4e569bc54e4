<%@ Page Language="C#" AutoEventWireup="false" Inherits="System.Web.UI.Page" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml" >
<head runat="server">
	<title><%= ManagementClient.GuiHelper.GetString("Admin.Questions~Copy_PageTitle") %></title>
	<link type="text/css" href="sspr.css" rel="stylesheet" runat="server" />
	<script language="JavaScript">
		this.returnValue = false;
		function OnOk() { 
			var result = document.getElementsByName("rbCopyRadio");
			for(var i = 0; i < result.length; i ++)
				if(result[i].checked && result[i].value == "true") {
				    this.returnValue = true;
                }
			// Opened with window.open, the answer goes back to the questions page directly.
			if (window.opener && window.opener.cloneChosen)
				window.opener.cloneChosen(this.returnValue);
		    this.close();
        }
	</script>
</head>
<body style="margin: 0 0 0 0">
	<form id="form1" runat="server">
		<table cellpadding="10" cellspacing="0"><tr>
			<td class="cell_header">
				<%= ManagementClient.GuiHelper.GetString("Admin.Questions~Copy_InformText") %>
			</td></tr><tr>
			<td>
				<input name="rbCopyRadio" id="rbNoCopy" value="false" type="radio" checked="checked" />
				<label for="rbNoCopy"><%= ManagementClient.GuiHelper.GetString("Admin.Questions~Copy_Modify") %></label><br />
				<div class="itemDesc"><%= ManagementClient.GuiHelper.GetString("Admin.Questions~Copy_ModifyText") %></div>
				<br />
				<input name="rbCopyRadio" id="rbCopy" value="true" type="radio" />
				<label for="rbCopy"><%= ManagementClient.GuiHelper.GetString("Admin.Questions~Copy_Disable") %></label><br />
				<div class="itemDesc"><%= ManagementClient.GuiHelper.GetString("Admin.Questions~Copy_DisableText") %></div>
			</td></tr><tr>
			<td align="right">
				<button type="button" onclick="OnOk()" class="button" style="width: 75px; margin-right: 10px">
					<%= ManagementClient.GuiHelper.GetString("Admin.Common~ButtonOK") %>
				</button>
				<button type="button" onclick="window.close()" class="button" style="width: 75px">
					<%= ManagementClient.GuiHelper.GetString("Admin.Common~ButtonCancel") %>
				</button>
			</td></tr>
		</table>
	</form>
</body>
</html>
