<%@ Application Inherits="ASP.global_asax" ClassName="ManagementClient.GlobalApplication" Language="C#" %>
