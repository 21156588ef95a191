<%@ Control Language="C#" AutoEventWireup="true" Inherits="WebDeliver.AboutAdminData.menu" %>
<asp:Repeater id="parent" runat="server">
    <ItemTemplate>
        <b><%# DataBinder.Eval(Container.DataItem, "ChannelTitle") %></b><br />
        <asp:Repeater id="child" runat="server" DataSource='<%# getChannelDataSource(DataBinder.Eval(Container.DataItem, "ChannelId").ToString()) %>'>
            <ItemTemplate>
                &nbsp;&nbsp;<a href='<%# DataBinder.Eval(Container.DataItem, "ChannelUrl") %>' target="main"><%# DataBinder.Eval(Container.DataItem, "ChannelTitle") %></a><br />
            </ItemTemplate>
        </asp:Repeater>
    </ItemTemplate>
</asp:Repeater>
