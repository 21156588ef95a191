<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebDeliver.AboutAdmin.menu" %>
<%@ Register TagPrefix="uc1" TagName="menu" Src="../AboutAdminData/menuUC.ascx" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>管理菜单</title>
</head>
<body>
    <table border="0" cellpadding="3" cellspacing="0">
        <tr><td><asp:Label id="Label1" runat="server" Text="后台管理"></asp:Label></td></tr>
        <tr><td><asp:HyperLink id="hplMain" runat="server" NavigateUrl="mainboard.aspx" Target="_top">管理首页</asp:HyperLink></td></tr>
        <tr><td><asp:HyperLink id="HyperLink6" runat="server" NavigateUrl="Admin/admin_admin.aspx" Target="main">管理员列表</asp:HyperLink></td></tr>
        <tr><td><asp:HyperLink id="hplPassEdit" runat="server" NavigateUrl="Admin/admin_admin_passedit.aspx" Target="main">修改密码</asp:HyperLink></td></tr>
        <tr><td><asp:HyperLink id="hplUser" runat="server" NavigateUrl="AdminUser/admin_User.aspx" Target="main">操作员列表</asp:HyperLink></td></tr>
        <tr><td><asp:Label id="Label2" runat="server" Text="栏目"></asp:Label></td></tr>
        <tr><td><uc1:menu id="Menu1" runat="server"></uc1:menu></td></tr>
        <tr><td><asp:HyperLink id="hplHome" runat="server" NavigateUrl="../WebApp/index.aspx" Target="_top">网站首页</asp:HyperLink></td></tr>
        <tr><td><asp:HyperLink id="hplLogout" runat="server" NavigateUrl="logout.aspx" Target="_top">退出登录</asp:HyperLink></td></tr>
    </table>
</body>
</html>
