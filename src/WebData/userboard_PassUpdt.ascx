<%@ Control Language="C#" AutoEventWireup="true" Inherits="WebDeliver.WebData.userboard_PassUpdt" %>
<table id="TABLE1" runat="server" border="1" cellpadding="4" cellspacing="0">
    <tr>
        <td>旧密码：</td>
        <td><asp:TextBox id="wordo" runat="server" TextMode="Password"></asp:TextBox></td>
    </tr>
    <tr>
        <td>新密码：</td>
        <td><asp:TextBox id="wordn" runat="server" TextMode="Password"></asp:TextBox></td>
    </tr>
    <tr>
        <td>确认密码：</td>
        <td><asp:TextBox id="wordnr" runat="server" TextMode="Password"></asp:TextBox></td>
    </tr>
    <tr>
        <td colspan="2" align="center"><asp:Button id="Button1" runat="server" Text="修改" OnClick="Button1_Click"></asp:Button></td>
    </tr>
</table>
<table id="TABLE2" runat="server" visible="false">
    <tr>
        <td><asp:Label id="Label6" runat="server"></asp:Label><a href="index.aspx">返回首页</a></td>
    </tr>
</table>
