<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebDeliver.AboutAdmin.Admin.admin_admin" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>管理员列表</title>
</head>
<body>
    <form id="Form1" method="post" runat="server">
        <asp:DataGrid id="DataGridAdmin" runat="server" AutoGenerateColumns="False" CellPadding="4" OnSelectedIndexChanged="DataGridAdmin_SelectedIndexChanged">
            <Columns>
                <asp:BoundColumn DataField="tAdminName" HeaderText="管理员"></asp:BoundColumn>
                <asp:BoundColumn DataField="tEmail" HeaderText="电子邮件"></asp:BoundColumn>
                <asp:TemplateColumn HeaderText="权限">
                    <ItemTemplate><%# GetPower(DataBinder.Eval(Container.DataItem, "nPower").ToString()) %></ItemTemplate>
                </asp:TemplateColumn>
                <asp:BoundColumn DataField="tLastLoginTime" HeaderText="最后登录"></asp:BoundColumn>
                <asp:HyperLinkColumn Text="删除" DataNavigateUrlField="nId" DataNavigateUrlFormatString="admin_admin_del.aspx?id={0}" HeaderText="操作"></asp:HyperLinkColumn>
            </Columns>
        </asp:DataGrid>
        <asp:HyperLink id="HyperLink1" runat="server" NavigateUrl="admin_admin_add.aspx">添加管理员</asp:HyperLink>
    </form>
</body>
</html>
