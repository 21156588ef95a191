<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebDeliver.WebApp.Deliver_Gen" %>
<%@ Register TagPrefix="uc1" TagName="indexhead" Src="../WebData/indexhead.ascx" %>
<%@ Register TagPrefix="uc1" TagName="userboardMenu" Src="../WebData/userboardMenu.ascx" %>
<!DOCTYPE html>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>生成发货单</title>
</head>
<body>
    <form id="Form1" method="post" runat="server">
        <asp:ScriptManager id="ScriptManager1" runat="server"></asp:ScriptManager>
        <uc1:indexhead id="indexhead1" runat="server"></uc1:indexhead>
        <uc1:userboardMenu id="userboardMenu1" runat="server"></uc1:userboardMenu>
        <asp:Label id="Label5" runat="server" Text="生成发货单"></asp:Label>
        <asp:UpdatePanel id="UpdatePanel1" runat="server">
            <ContentTemplate>
        <table id="TABLE3" runat="server" border="1" cellpadding="4" cellspacing="0">
            <tr>
                <th colspan="2"><asp:Label id="lblHead" runat="server" Text="按邮编生成发货单"></asp:Label></th>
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
                <td colspan="2"><asp:Label id="lblSort" runat="server" Text="排序："></asp:Label>
                    <asp:RadioButton id="rdbSort1" runat="server" GroupName="Sort" Text="按姓名" Checked="True"></asp:RadioButton>
                    <asp:RadioButton id="rdbSort2" runat="server" GroupName="Sort" Text="按地址"></asp:RadioButton></td>
            </tr>
            <tr>
                <td colspan="2" align="center"><asp:Button id="btnOK" runat="server" Text="查询" OnClick="ButtonOK_Click"></asp:Button></td>
            </tr>
        </table>
        <asp:DataGrid id="DataGrid" runat="server" AutoGenerateColumns="False" CellPadding="4" AllowPaging="True" PageSize="10"
            OnPageIndexChanged="DataGrid_Page" OnSelectedIndexChanged="DataGrid_SelectedIndexChanged">
            <Columns>
                <asp:TemplateColumn HeaderText="选择">
                    <ItemTemplate><asp:CheckBox id="SelectCheckBox" runat="server"></asp:CheckBox></ItemTemplate>
                </asp:TemplateColumn>
                <asp:BoundColumn DataField="tName" HeaderText="姓名"></asp:BoundColumn>
                <asp:BoundColumn DataField="tNo" HeaderText="编号"></asp:BoundColumn>
                <asp:BoundColumn DataField="tCompany" HeaderText="单位"></asp:BoundColumn>
                <asp:BoundColumn DataField="tAddress" HeaderText="地址"></asp:BoundColumn>
                <asp:BoundColumn DataField="tPostCode" HeaderText="邮编"></asp:BoundColumn>
                <asp:BoundColumn DataField="iQty" HeaderText="数量"></asp:BoundColumn>
                <asp:BoundColumn DataField="tType" HeaderText="类别"></asp:BoundColumn>
            </Columns>
            <PagerStyle Mode="NumericPages"></PagerStyle>
        </asp:DataGrid>
        <asp:Label id="lblCurrentIndex" runat="server"></asp:Label>
        <asp:Label id="lblPageCount" runat="server"></asp:Label>
        <asp:Label id="lblPageSize" runat="server"></asp:Label>
        <asp:CheckBox id="chk1" runat="server"></asp:CheckBox>
            </ContentTemplate>
        </asp:UpdatePanel>
        <asp:UpdateProgress id="UpdateProgress1" runat="server" AssociatedUpdatePanelID="UpdatePanel1">
            <ProgressTemplate><asp:Label id="lblPgb" runat="server" Text="正在查询，请稍候……"></asp:Label></ProgressTemplate>
        </asp:UpdateProgress>
        <p>
            <asp:Label id="lblRemark" runat="server" Text="备注："></asp:Label><asp:TextBox id="txtRemark" runat="server"></asp:TextBox>
            <asp:Button id="btnConfirm" runat="server" Text="生成发货单" OnClick="btnConfirm_Click"></asp:Button>
            <asp:Label id="lblMsg" runat="server" ForeColor="Red"></asp:Label>
            <asp:HyperLink id="HyperLink1" runat="server" NavigateUrl="Deliver_Sum.aspx">发行汇总</asp:HyperLink>
        </p>
    </form>
</body>
</html>
