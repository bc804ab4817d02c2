<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage" %>
<!DOCTYPE html>
<html>
<head>
    <title>Ultralight Markup</title>
</head>
<body>
    <% using (Html.BeginForm("Index", "Submit")) { %>
        <textarea name="comment" rows="12" cols="80"></textarea>
        <br />
        <input type="submit" value="Submit" />
    <% } %>
</body>
</html>
