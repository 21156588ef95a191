<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebDeliver.WebApp.index" %>
<%@ Register TagPrefix="uc1" TagName="indexhead" Src="../WebData/indexhead.ascx" %>
<%@ Register TagPrefix="uc1" TagName="userboardMenu" Src="../WebData/userboardMenu.ascx" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>发行投递管理</title>
</head>
<body>
    <form id="Form1" method="post" runat="server">
        <uc1:indexhead id="indexhead1" runat="server"></uc1:indexhead>
        <uc1:userboardMenu id="userboardMenu2" runat="server"></uc1:userboardMenu>
    </form>
</body>
</html>
