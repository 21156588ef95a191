<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebDeliver.AboutAdmin.AdminUser.admin_User_add" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>添加操作员</title>
</head>
<body>
    <form id="Form1" method="post" runat="server">
        <table id="TABLE1" runat="server" border="1" cellpadding="4" cellspacing="0">
            <tr>
                <td><asp:Label id="Label1" runat="server" Text="操作员："></asp:Label></td>
                <td><asp:TextBox id="tUserName" runat="server"></asp:TextBox>
                    <asp:RequiredFieldValidator id="RequiredFieldValidator1" runat="server" ControlToValidate="tUserName" ErrorMessage="请输入操作员姓名"></asp:RequiredFieldValidator></td>
            </tr>
            <tr>
                <td><asp:Label id="Label2" runat="server" Text="密码："></asp:Label></td>
                <td><asp:TextBox id="tPassword" runat="server" TextMode="Password"></asp:TextBox>
                    <asp:RequiredFieldValidator id="RequiredFieldValidator2" runat="server" ControlToValidate="tPassword" ErrorMessage="请输入密码"></asp:RequiredFieldValidator></td>
            </tr>
            <tr>
                <td><asp:Label id="Label3" runat="server" Text="电子邮件："></asp:Label></td>
                <td><asp:TextBox id="tUserEmail" runat="server"></asp:TextBox>
                    <asp:RequiredFieldValidator id="RequiredFieldValidator3" runat="server" ControlToValidate="tUserEmail" ErrorMessage="请输入电子邮件"></asp:RequiredFieldValidator>
                    <asp:RegularExpressionValidator id="RegularExpressionValidator1" runat="server" ControlToValidate="tUserEmail" ErrorMessage="电子邮件格式不正确" ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*"></asp:RegularExpressionValidator></td>
            </tr>
            <tr>
                <td><asp:Label id="Label8" runat="server" Text="手机："></asp:Label></td>
                <td><asp:TextBox id="tMobile" runat="server"></asp:TextBox>
                    <asp:RequiredFieldValidator id="Requiredfieldvalidator4" runat="server" ControlToValidate="tMobile" ErrorMessage="请输入手机"></asp:RequiredFieldValidator></td>
            </tr>
            <tr>
                <td><asp:Label id="Label7" runat="server" Text="权限："></asp:Label></td>
                <td><asp:DropDownList id="nUserPower" runat="server">
                        <asp:ListItem Value="0">普通操作员</asp:ListItem>
                        <asp:ListItem Value="1">高级操作员</asp:ListItem>
                    </asp:DropDownList></td>
            </tr>
            <tr>
                <td><asp:Label id="Label9" runat="server" Text="状态："></asp:Label></td>
                <td><asp:RadioButtonList id="rblIsValid" runat="server" RepeatDirection="Horizontal">
                        <asp:ListItem Value="1" Selected="True">有效</asp:ListItem>
                        <asp:ListItem Value="0">无效</asp:ListItem>
                    </asp:RadioButtonList></td>
            </tr>
            <tr>
                <td><asp:Label id="Label5" runat="server" Text="管理栏目："></asp:Label></td>
                <td><asp:CheckBoxList id="managelist" runat="server" RepeatDirection="Horizontal"></asp:CheckBoxList></td>
            </tr>
            <tr>
                <td colspan="2" align="center"><asp:Button id="Button1" runat="server" Text="添加" OnClick="Button1_Click"></asp:Button>
                    <asp:Label id="Labelist" runat="server"></asp:Label></td>
            </tr>
        </table>
        <table id="TABLE2" runat="server" visible="false">
            <tr>
                <td><asp:Label id="Label6" runat="server"></asp:Label>
                    <asp:HyperLink id="HyperLink2" runat="server" NavigateUrl="admin_User_add.aspx">继续添加</asp:HyperLink>
                    <asp:HyperLink id="HyperLink1" runat="server" NavigateUrl="admin_User.aspx">返回列表</asp:HyperLink></td>
            </tr>
        </table>
    </form>
</body>
</html>
