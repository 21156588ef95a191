<%@ Control Language="C#" AutoEventWireup="true" Inherits="WebDeliver.WebData.userboardMenu" %>
<p>
    <asp:HyperLink id="hlkQuery" runat="server" NavigateUrl="Deliver_Query.aspx">客户查询</asp:HyperLink> |
    <asp:HyperLink id="hlkSum" runat="server" NavigateUrl="Deliver_Sum.aspx">发行汇总</asp:HyperLink> |
    <asp:HyperLink id="hlkGen" runat="server" NavigateUrl="Deliver_Gen.aspx">生成发货单</asp:HyperLink>
</p>
