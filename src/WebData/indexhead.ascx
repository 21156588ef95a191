<%@ Control Language="C#" AutoEventWireup="true" Inherits="WebDeliver.WebData.indexhead" %>
<h3>发行投递管理</h3>
<table id="TABLE1" runat="server" border="0" cellpadding="3">
    <tr>
        <td>用户名：<asp:TextBox id="username" runat="server" Width="100px" OnTextChanged="username_TextChanged"></asp:TextBox></td>
        <td>密码：<asp:TextBox id="password" runat="server" TextMode="Password" Width="100px"></asp:TextBox></td>
        <td><asp:DropDownList id="CookieDate" runat="server">
                <asp:ListItem Value="0">不保存</asp:ListItem>
                <asp:ListItem Value="1">一天</asp:ListItem>
                <asp:ListItem Value="30">一月</asp:ListItem>
            </asp:DropDownList></td>
        <td><asp:Button id="LoginHavier" runat="server" Text="登录" CausesValidation="False" OnClick="Button1_Click"></asp:Button>
            <asp:HyperLink id="HyperLink9" runat="server" NavigateUrl="login.aspx">登录页</asp:HyperLink></td>
    </tr>
</table>
<table id="TABLE2" runat="server" border="0" cellpadding="3">
    <tr>
        <td>操作员：<asp:Label id="lusername" runat="server"></asp:Label>
            <asp:Label id="lblBankName" runat="server"></asp:Label></td>
        <td><asp:HyperLink id="HyperLink3" runat="server" NavigateUrl="user_PassUpdt.aspx">修改密码</asp:HyperLink>
            <asp:HyperLink id="Hyperlink5" runat="server" NavigateUrl="logout.aspx">退出</asp:HyperLink>
            <asp:HyperLink id="Hyperlink1" runat="server" NavigateUrl="index.aspx">首页</asp:HyperLink></td>
    </tr>
</table>
