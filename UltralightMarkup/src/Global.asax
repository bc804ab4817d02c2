<%@ Application Codebehind="Global.asax.cs" Inherits="UltralightMarkup.MvcApplication" Language="C#" %>
