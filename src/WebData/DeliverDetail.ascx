<%@ Control Language="C#" AutoEventWireup="true" Inherits="WebDeliver.WebData.DeliverDetail" %>
<table id="TABLE3" runat="server" border="1" cellpadding="4" cellspacing="0">
    <tr>
        <th colspan="3"><asp:Label id="lblHead" runat="server"></asp:Label></th>
    </tr>
    <tr>
        <td>姓名</td>
        <td><asp:TextBox id="txtName" runat="server" AutoPostBack="True" OnTextChanged="txtName_TextChanged"></asp:TextBox>
            <asp:RequiredFieldValidator id="rfvName" runat="server" ControlToValidate="txtName" ErrorMessage="请输入姓名"></asp:RequiredFieldValidator></td>
        <td><asp:Panel id="txtNameTip" runat="server">必填，输入后自动生成拼音</asp:Panel></td>
    </tr>
    <tr>
        <td>姓名拼音</td>
        <td><asp:TextBox id="txtSpellName" runat="server"></asp:TextBox></td>
        <td><asp:Panel id="txtSpellNameTip" runat="server">姓名拼音首字母</asp:Panel></td>
    </tr>
    <tr>
        <td>职务</td>
        <td><asp:TextBox id="txtTitle" runat="server"></asp:TextBox></td>
        <td><asp:Panel id="txtTitleTip" runat="server"></asp:Panel></td>
    </tr>
    <tr>
        <td>单位</td>
        <td><asp:TextBox id="txtCompany" runat="server" AutoPostBack="True" OnTextChanged="txtCompany_TextChanged"></asp:TextBox></td>
        <td><asp:Panel id="txtCompanyTip" runat="server">输入后自动生成拼音</asp:Panel></td>
    </tr>
    <tr>
        <td>单位拼音</td>
        <td><asp:TextBox id="txtSpellCompany" runat="server"></asp:TextBox></td>
        <td><asp:Panel id="txtSpellCompanyTip" runat="server">单位拼音首字母</asp:Panel></td>
    </tr>
    <tr>
        <td>地址</td>
        <td><asp:TextBox id="txtAddress" runat="server"></asp:TextBox>
            <asp:RequiredFieldValidator id="rfvAddress" runat="server" ControlToValidate="txtAddress" ErrorMessage="请输入地址"></asp:RequiredFieldValidator></td>
        <td><asp:Panel id="txtAddressTip" runat="server">必填</asp:Panel></td>
    </tr>
    <tr>
        <td>备注</td>
        <td><asp:TextBox id="txtNote" runat="server"></asp:TextBox></td>
        <td><asp:Panel id="txtNoteTip" runat="server"></asp:Panel></td>
    </tr>
    <tr>
        <td>邮编</td>
        <td><asp:TextBox id="txtPostcode" runat="server"></asp:TextBox></td>
        <td><asp:Panel id="txtPostcodeTip" runat="server"></asp:Panel></td>
    </tr>
    <tr>
        <td>数量</td>
        <td><asp:TextBox id="txtQty" runat="server" OnTextChanged="txtQty_TextChanged"></asp:TextBox>
            <asp:RequiredFieldValidator id="rfvQty" runat="server" ControlToValidate="txtQty" ErrorMessage="请输入数量"></asp:RequiredFieldValidator></td>
        <td><asp:Panel id="txtQtyTip" runat="server">必填</asp:Panel></td>
    </tr>
    <tr>
        <td>类别</td>
        <td><asp:RadioButton id="rdbType1" runat="server" GroupName="Type" Text="订阅"></asp:RadioButton>
            <asp:RadioButton id="rdbType2" runat="server" GroupName="Type" Text="赠阅"></asp:RadioButton></td>
        <td><asp:Panel id="txtTypeTip" runat="server"></asp:Panel></td>
    </tr>
    <tr>
        <td>日期</td>
        <td><asp:TextBox id="txtDate" runat="server"></asp:TextBox>
            <asp:RequiredFieldValidator id="RequiredFieldValidator1" runat="server" ControlToValidate="txtDate" ErrorMessage="请输入日期"></asp:RequiredFieldValidator></td>
        <td><asp:Panel id="txtDateTip" runat="server">必填</asp:Panel></td>
    </tr>
    <tr>
        <td colspan="3" align="center"><asp:Button id="btnOK" runat="server" Text="保存" OnClick="btnOK_Click"></asp:Button>
            <asp:Label id="lblMsg" runat="server"></asp:Label>
            <asp:HyperLink id="HyperLink2" runat="server" NavigateUrl="Deliver_Query.aspx">返回查询</asp:HyperLink></td>
    </tr>
</table>
<asp:DataGrid id="DataGrid" runat="server" AutoGenerateColumns="False" CellPadding="4" OnSelectedIndexChanged="DataGrid_SelectedIndexChanged">
    <Columns>
        <asp:BoundColumn DataField="tName" HeaderText="同名客户"></asp:BoundColumn>
        <asp:BoundColumn DataField="tCompany" HeaderText="单位"></asp:BoundColumn>
        <asp:BoundColumn DataField="tAddress" HeaderText="地址"></asp:BoundColumn>
        <asp:BoundColumn DataField="tType" HeaderText="类别"></asp:BoundColumn>
    </Columns>
</asp:DataGrid>
<asp:DataGrid id="DataGrid1" runat="server" AutoGenerateColumns="False" CellPadding="4" OnSelectedIndexChanged="DataGrid1_SelectedIndexChanged">
    <Columns>
        <asp:BoundColumn DataField="dDate" HeaderText="发货日期"></asp:BoundColumn>
        <asp:BoundColumn DataField="tRemark" HeaderText="备注"></asp:BoundColumn>
        <asp:BoundColumn DataField="tUser" HeaderText="操作员"></asp:BoundColumn>
    </Columns>
</asp:DataGrid>
