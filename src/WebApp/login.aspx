<%@ Page Language="C#" %>
<%@ Register TagPrefix="uc1" TagName="UserLogin" Src="../WebData/UserLogin.ascx" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>操作员登录</title>
</head>
<body>
    <uc1:UserLogin id="UserLogin1" runat="server"></uc1:UserLogin>
</body>
</html>
