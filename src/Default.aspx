<%@ Page Language="C#" MasterPageFile="~/Site.master" CodeFile="Default.aspx.cs" Inherits="_Default" Title="Home" %>
<asp:Content ContentPlaceHolderID="Main" runat="server">
<h2>News</h2>
<asp:GridView ID="GVNews" runat="server" DataSourceID="SDSNews"/>
<asp:SqlDataSource ID="SDSNews" runat="server" ConnectionString="<%$ ConnectionStrings:dbConnectionString %>" ProviderName="<%$ ConnectionStrings:dbConnectionString.ProviderName %>"
    SelectCommand="SELECT News FROM tbl_News ORDER BY AutoId DESC"/>
<h2>Gallery</h2>
<asp:GridView ID="GVImages" runat="server" DataSourceID="SDSImages" AutoGenerateColumns="false" ShowHeader="false">
<Columns><asp:ImageField DataImageUrlField="Path"/></Columns>
</asp:GridView>
<asp:SqlDataSource ID="SDSImages" runat="server" ConnectionString="<%$ ConnectionStrings:dbConnectionString %>" ProviderName="<%$ ConnectionStrings:dbConnectionString.ProviderName %>"
    SelectCommand="SELECT Path FROM Gallary_Images ORDER BY AutoId DESC"/>
</asp:Content>
