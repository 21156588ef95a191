<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebDeliver.WebApp.Deliver_Sum" %>
<%@ Register TagPrefix="uc1" TagName="indexhead" Src="../WebData/indexhead.ascx" %>
<%@ Register TagPrefix="uc1" TagName="userboardMenu" Src="../WebData/userboardMenu.ascx" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>发行汇总</title>
</head>
<body>
    <form id="Form1" method="post" runat="server">
        <uc1:indexhead id="indexhead1" runat="server"></uc1:indexhead>
        <uc1:userboardMenu id="userboardMenu1" runat="server"></uc1:userboardMenu>
        <asp:Label id="Label5" runat="server" Text="发行汇总"></asp:Label>
        <table id="TABLE3" runat="server" border="1" cellpadding="4" cellspacing="0">
            <tr>
                <th colspan="2"><asp:Label id="lblHead" runat="server" Text="按邮编汇总"></asp:Label></th>
            </tr>
            <tr>
                <td><asp:Label id="lblPostcode1" runat="server" Text="邮编从："></asp:Label><asp:TextBox id="txtPostcode1" runat="server"></asp:TextBox></td>
                <td><asp:Label id="lblPostCode2" runat="server" Text="到："></asp:Label><asp:TextBox id="txtPostcode2" runat="server"></asp:TextBox></td>
            </tr>
            <tr>
                <td colspan="2"><asp:Label id="lblType" runat="server" Text="类别："></asp:Label>
                    <asp:RadioButton id="rdbType0" runat="server" GroupName="Type" Text="全部" Checked="True"></asp:RadioButton>
                    <asp:RadioButton id="rdbType1" runat="server" GroupName="Type" Text="订阅"></asp:RadioButton>
                    <asp:RadioButton id="rdbType2" runat="server" GroupName="Type" Text="赠阅"></asp:RadioButton></td>
            </tr>
            <tr>
                <td colspan="2" align="center"><asp:Button id="btnOK" runat="server" Text="查询" OnClick="ButtonOK_Click"></asp:Button></td>
            </tr>
        </table>
        <asp:DataGrid id="DataGrid" runat="server" AutoGenerateColumns="False" CellPadding="4" AllowPaging="True" PageSize="10"
            OnPageIndexChanged="DataGrid_Page" OnSelectedIndexChanged="DataGrid_SelectedIndexChanged">
            <Columns>
                <asp:BoundColumn DataField="tPostCode" HeaderText="邮编"></asp:BoundColumn>
                <asp:BoundColumn DataField="nCount" HeaderText="客户数"></asp:BoundColumn>
                <asp:BoundColumn DataField="nQty" HeaderText="总数量"></asp:BoundColumn>
            </Columns>
            <PagerStyle Mode="NumericPages"></PagerStyle>
        </asp:DataGrid>
        <asp:Label id="lblCurrentIndex" runat="server"></asp:Label>
        <asp:Label id="lblPageCount" runat="server"></asp:Label>
        <asp:Label id="lblPageSize" runat="server"></asp:Label>
        <asp:CheckBox id="chk1" runat="server"></asp:CheckBox>
    </form>
</body>
</html>
