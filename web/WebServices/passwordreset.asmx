<%@ WebService Language="C#" Class="Dorvinor.vgoSSR.PasswordResetService.PasswordReset" %>
