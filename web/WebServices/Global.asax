<%@ Application Inherits="WebServices.Global" Language="C#" %>
