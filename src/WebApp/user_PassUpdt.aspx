<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebDeliver.WebApp.user_PassUpdt" %>
<%@ Register TagPrefix="uc1" TagName="indexhead" Src="../WebData/indexhead.ascx" %>
<%@ Register TagPrefix="uc1" TagName="userboardMenu" Src="../WebData/userboardMenu.ascx" %>
<%@ Register TagPrefix="uc1" TagName="userboard_PassUpdt" Src="../WebData/userboard_PassUpdt.ascx" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>修改密码</title>
</head>
<body>
    <form id="Form1" method="post" runat="server">
        <uc1:indexhead id="indexhead1" runat="server"></uc1:indexhead>
        <uc1:userboardMenu id="userboardMenu1" runat="server"></uc1:userboardMenu>
        <asp:Label id="Label1" runat="server" Text="修改密码"></asp:Label>
        <uc1:userboard_PassUpdt id="userboard_PassUpdt1" runat="server"></uc1:userboard_PassUpdt>
    </form>
</body>
</html>
