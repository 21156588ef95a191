<%@ Page Language="C#" %>
<%@ Register TagPrefix="uc1" TagName="indexhead" Src="../WebData/indexhead.ascx" %>
<%@ Register TagPrefix="uc1" TagName="userboardMenu" Src="../WebData/userboardMenu.ascx" %>
<%@ Register TagPrefix="uc1" TagName="DeliverDetail" Src="../WebData/DeliverDetail.ascx" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>新增客户</title>
</head>
<body>
    <form id="Form1" method="post" runat="server">
        <uc1:indexhead id="indexhead1" runat="server"></uc1:indexhead>
        <uc1:userboardMenu id="userboardMenu1" runat="server"></uc1:userboardMenu>
        <uc1:DeliverDetail id="DeliverDetail1" runat="server" Value="新增"></uc1:DeliverDetail>
    </form>
</body>
</html>
