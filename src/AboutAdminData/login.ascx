<%@ Control Language="C#" AutoEventWireup="true" Inherits="WebDeliver.AboutAdminData.login" %>
<table align="center" border="1" cellpadding="4" cellspacing="0">
    <tr>
        <th colspan="2">后台管理登录</th>
    </tr>
    <tr>
        <td><asp:Label id="Label1" runat="server" Text="用户名："></asp:Label></td>
        <td><asp:TextBox id="username" runat="server" OnTextChanged="username_TextChanged"></asp:TextBox>
            <asp:RequiredFieldValidator id="RequiredFieldValidator1" runat="server" ControlToValidate="username" ErrorMessage="请输入用户名"></asp:RequiredFieldValidator></td>
    </tr>
    <tr>
        <td><asp:Label id="Label2" runat="server" Text="密　码："></asp:Label></td>
        <td><asp:TextBox id="password" runat="server" TextMode="Password"></asp:TextBox>
            <asp:RequiredFieldValidator id="RequiredFieldValidator2" runat="server" ControlToValidate="password" ErrorMessage="请输入密码"></asp:RequiredFieldValidator></td>
    </tr>
    <tr>
        <td><asp:Label id="Label3" runat="server" Text="验证码："></asp:Label></td>
        <td><asp:TextBox id="check" runat="server" MaxLength="4" Width="60px"></asp:TextBox>
            <img src="CheckImage.aspx" alt="验证码" /></td>
    </tr>
    <tr>
        <td colspan="2" align="center"><asp:Button id="Button1" runat="server" Text="登录" OnClick="Button1_Click"></asp:Button>
            <asp:Label id="Label4" runat="server" ForeColor="Red"></asp:Label></td>
    </tr>
    <tr>
        <td colspan="2" align="center"><asp:HyperLink id="HyperLink1" runat="server" NavigateUrl="../WebApp/index.aspx">返回首页</asp:HyperLink></td>
    </tr>
</table>
