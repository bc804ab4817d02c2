<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage" %>
<!DOCTYPE html>
<html>
<head>
    <title>Ultralight Markup</title>
</head>
<body>
    <div style="white-space: pre-wrap"><%= ViewData["Unformatted"] %></div>
    <hr />
    <div style="white-space: pre-wrap"><%= ViewData["Formatted"] %></div>
</body>
</html>
