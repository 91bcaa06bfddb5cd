<%@ Page Language="C#" MasterPageFile="~/Site.master" CodeFile="Add_News.aspx.cs" Inherits="Add_News" Title="Add News" %>
<asp:Content ContentPlaceHolderID="Main" runat="server">
<h2>Add News</h2>
<p><asp:TextBox ID="txtnews" runat="server" TextMode="MultiLine"/></p>
<asp:Button ID="btnews" runat="server" Text="Save" OnClick="btnews_Click"/>
<asp:Label ID="lblstatus" runat="server" Visible="false"/>
<asp:Label ID="lblid" runat="server" Visible="false"/>
<asp:GridView ID="GVNews" runat="server" AutoGenerateColumns="false">
<Columns>
<asp:BoundField DataField="News" HeaderText="News"/>
<asp:TemplateField><ItemTemplate>
<asp:LinkButton ID="LBDelete" runat="server" Text="Delete" CommandArgument='<%# Eval("AutoId") %>' OnClick="LBDelete_Click"/>
</ItemTemplate></asp:TemplateField>
</Columns>
</asp:GridView>
</asp:Content>
