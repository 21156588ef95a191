<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebDeliver.WebApp.Deliver_Query" %>
<%@ Register TagPrefix="uc1" TagName="indexhead" Src="../WebData/indexhead.ascx" %>
<%@ Register TagPrefix="uc1" TagName="userboardMenu" Src="../WebData/userboardMenu.ascx" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>客户查询</title>
</head>
<body>
    <form id="Form1" method="post" runat="server">
        <uc1:indexhead id="indexhead1" runat="server"></uc1:indexhead>
        <uc1:userboardMenu id="userboardMenu1" runat="server"></uc1:userboardMenu>
        <table border="1" cellpadding="4" cellspacing="0">
            <tr>
                <td>姓名：<asp:TextBox id="txtName" runat="server"></asp:TextBox></td>
                <td>地址：<asp:TextBox id="txtAddress" runat="server"></asp:TextBox></td>
                <td>单位：<asp:TextBox id="txtCompany" runat="server"></asp:TextBox></td>
            </tr>
            <tr>
                <td colspan="2">类别：<asp:RadioButton id="rdbType0" runat="server" GroupName="Type" Text="全部"></asp:RadioButton>
                    <asp:RadioButton id="rdbType1" runat="server" GroupName="Type" Text="订阅"></asp:RadioButton>
                    <asp:RadioButton id="rdbType2" runat="server" GroupName="Type" Text="赠阅"></asp:RadioButton></td>
                <td><asp:Button id="btnOK" runat="server" Text="查询" OnClick="ButtonOK_Click"></asp:Button>
                    <a href="Deliver_Add.aspx">新增客户</a></td>
            </tr>
        </table>
        <asp:DataGrid id="DataGrid" runat="server" AutoGenerateColumns="False" CellPadding="4">
            <Columns>
                <asp:BoundColumn DataField="tName" HeaderText="姓名"></asp:BoundColumn>
                <asp:BoundColumn DataField="tCompany" HeaderText="单位"></asp:BoundColumn>
                <asp:BoundColumn DataField="tAddress" HeaderText="地址"></asp:BoundColumn>
                <asp:BoundColumn DataField="tPostCode" HeaderText="邮编"></asp:BoundColumn>
                <asp:BoundColumn DataField="iQty" HeaderText="数量"></asp:BoundColumn>
                <asp:BoundColumn DataField="tType" HeaderText="类别"></asp:BoundColumn>
                <asp:HyperLinkColumn Text="修改" DataNavigateUrlField="tNo" DataNavigateUrlFormatString="Deliver_Edit.aspx?id={0}" HeaderText="操作"></asp:HyperLinkColumn>
            </Columns>
        </asp:DataGrid>
    </form>
</body>
</html>
