<%@ Page Language="C#" MasterPageFile="~/Site.master" CodeFile="Login.aspx.cs" Inherits="Login" Title="Login" %>
<asp:Content ContentPlaceHolderID="Main" runat="server">
<h2>Login</h2>
<p>User name: <asp:TextBox ID="txtusername" runat="server"/></p>
<p>Password: <asp:TextBox ID="txtpassword" runat="server" TextMode="Password"/></p>
<asp:Button ID="btnlogin" runat="server" Text="Login" OnClick="btnlogin_Click"/>
<asp:Label ID="lblstatus" runat="server" Visible="false"/>
</asp:Content>
