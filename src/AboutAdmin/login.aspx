<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebDeliver.AboutAdmin.login" %>
<%@ Register TagPrefix="uc1" TagName="login" Src="../AboutAdminData/login.ascx" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>后台管理登录</title>
</head>
<body>
    <form id="Form1" method="post" runat="server">
        <uc1:login id="Login1" runat="server"></uc1:login>
    </form>
</body>
</html>
