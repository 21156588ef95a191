<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebDeliver.AboutAdmin.AdminUser.admin_User_edit" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>编辑操作员</title>
</head>
<body>
    <form id="Form1" method="post" runat="server">
        <table id="TABLE1" runat="server" border="1" cellpadding="4" cellspacing="0">
            <tr>
                <td><asp:Label id="Label1" runat="server" Text="操作员："></asp:Label></td>
                <td><asp:Label id="tUserName" runat="server"></asp:Label></td>
            </tr>
            <tr>
                <td><asp:Label id="Label2" runat="server" Text="密码："></asp:Label></td>
                <td><asp:TextBox id="tPassword" runat="server" TextMode="Password"></asp:TextBox>
                    <asp:Label id="Label7" runat="server" Text="不修改请留空"></asp:Label></td>
            </tr>
            <tr>
                <td><asp:Label id="Label3" runat="server" Text="电子邮件："></asp:Label></td>
                <td><asp:TextBox id="tUserEmail" runat="server"></asp:TextBox>
                    <asp:RequiredFieldValidator id="RequiredFieldValidator3" runat="server" ControlToValidate="tUserEmail" ErrorMessage="请输入电子邮件"></asp:RequiredFieldValidator>
                    <asp:RegularExpressionValidator id="RegularExpressionValidator1" runat="server" ControlToValidate="tUserEmail" ErrorMessage="电子邮件格式不正确" ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*"></asp:RegularExpressionValidator></td>
            </tr>
            <tr>
                <td><asp:Label id="Label9" runat="server" Text="手机："></asp:Label></td>
                <td><asp:TextBox id="tMobile" runat="server"></asp:TextBox>
                    <asp:RequiredFieldValidator id="Requiredfieldvalidator1" runat="server" ControlToValidate="tMobile" ErrorMessage="请输入手机"></asp:RequiredFieldValidator></td>
            </tr>
            <tr>
                <td><asp:Label id="Label8" runat="server" Text="权限："></asp:Label></td>
                <td><asp:DropDownList id="nUserPower" runat="server">
                        <asp:ListItem Value="0">普通操作员</asp:ListItem>
                        <asp:ListItem Value="1">高级操作员</asp:ListItem>
                    </asp:DropDownList></td>
            </tr>
            <tr>
                <td><asp:Label id="Label10" runat="server" Text="状态："></asp:Label></td>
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
                <td colspan="2" align="center"><asp:Button id="Button1" runat="server" Text="保存" OnClick="Button1_Click"></asp:Button>
                    <asp:Label id="Labelist" runat="server"></asp:Label>
                    <asp:Label id="eid" runat="server" Visible="false"></asp:Label>
                    <asp:Label id="eword" runat="server" Visible="false"></asp:Label></td>
            </tr>
        </table>
        <table id="TABLE2" runat="server" visible="false">
            <tr>
                <td><asp:Label id="Label6" runat="server"></asp:Label>
                    <asp:HyperLink id="HyperLink2" runat="server" NavigateUrl="admin_User_edit.aspx">继续编辑</asp:HyperLink>
                    <asp:HyperLink id="HyperLink1" runat="server" NavigateUrl="admin_User.aspx">返回列表</asp:HyperLink></td>
            </tr>
        </table>
    </form>
</body>
</html>
