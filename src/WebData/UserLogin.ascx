<%@ Control Language="C#" AutoEventWireup="true" Inherits="WebDeliver.WebData.UserLogin" %>
<form id="form1" method="post" runat="server">
    <table align="center" border="1" cellpadding="4" cellspacing="0">
        <tr>
            <th colspan="2">操作员登录</th>
        </tr>
        <tr>
            <td>用户名：</td>
            <td><asp:TextBox id="username" runat="server" OnTextChanged="username_TextChanged"></asp:TextBox></td>
        </tr>
        <tr>
            <td>密　码：</td>
            <td><asp:TextBox id="password" runat="server" TextMode="Password"></asp:TextBox></td>
        </tr>
        <tr>
            <td>保存登录：</td>
            <td><asp:RadioButtonList id="CookieDate" runat="server" RepeatDirection="Horizontal" OnSelectedIndexChanged="CookieDate_SelectedIndexChanged">
                    <asp:ListItem Value="0" Selected="True">不保存</asp:ListItem>
                    <asp:ListItem Value="1">一天</asp:ListItem>
                    <asp:ListItem Value="30">一月</asp:ListItem>
                </asp:RadioButtonList></td>
        </tr>
        <tr>
            <td colspan="2" align="center"><asp:Button id="LoginHavier" runat="server" Text="登录" OnClick="LoginHavier_Click"></asp:Button>
                <asp:HyperLink id="HyperLink2" runat="server" NavigateUrl="index.aspx">返回首页</asp:HyperLink></td>
        </tr>
    </table>
</form>
