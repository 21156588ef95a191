<%@ Page Language="C#" %>
<% Session.Abandon(); Response.Redirect("login.aspx"); %>
