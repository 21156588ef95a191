<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebDeliver.AboutAdmin.AdminUser.admin_User_del" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>删除操作员</title>
</head>
<body>
    <form id="Form1" method="post" runat="server">
        <table id="TABLE2" runat="server">
            <tr>
                <td><asp:Label id="Label6" runat="server"></asp:Label>
                    <asp:HyperLink id="HyperLink2" runat="server" NavigateUrl="admin_User_add.aspx">添加操作员</asp:HyperLink>
                    <asp:HyperLink id="HyperLink1" runat="server" NavigateUrl="admin_User.aspx">返回列表</asp:HyperLink></td>
            </tr>
        </table>
    </form>
</body>
</html>
