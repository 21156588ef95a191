<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebDeliver.AboutAdmin.AdminUser.admin_User" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>操作员列表</title>
</head>
<body>
    <form id="Form1" method="post" runat="server">
        <asp:DataGrid id="DataGridAdmin" runat="server" AutoGenerateColumns="False" CellPadding="4" OnSelectedIndexChanged="DataGridAdmin_SelectedIndexChanged">
            <Columns>
                <asp:BoundColumn DataField="tUserName" HeaderText="操作员"></asp:BoundColumn>
                <asp:BoundColumn DataField="tUserEmail" HeaderText="电子邮件"></asp:BoundColumn>
                <asp:BoundColumn DataField="tMobile" HeaderText="手机"></asp:BoundColumn>
                <asp:TemplateColumn HeaderText="权限">
                    <ItemTemplate><%# GetPower(DataBinder.Eval(Container.DataItem, "nUserPower").ToString()) %></ItemTemplate>
                </asp:TemplateColumn>
                <asp:HyperLinkColumn Text="编辑" DataNavigateUrlField="nId" DataNavigateUrlFormatString="admin_User_edit.aspx?id={0}" HeaderText="编辑"></asp:HyperLinkColumn>
                <asp:HyperLinkColumn Text="删除" DataNavigateUrlField="nId" DataNavigateUrlFormatString="admin_User_del.aspx?id={0}" HeaderText="删除"></asp:HyperLinkColumn>
            </Columns>
        </asp:DataGrid>
        <asp:HyperLink id="HyperLink1" runat="server" NavigateUrl="admin_User_add.aspx">添加操作员</asp:HyperLink>
    </form>
</body>
</html>
