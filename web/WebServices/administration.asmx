<%@ WebService Language="C#" Class="Dorvinor.vgoSSR.AdministrationService.Administration" %>
