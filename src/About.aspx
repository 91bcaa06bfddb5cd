<%@ Page Language="C#" MasterPageFile="~/Site.master" CodeFile="About.aspx.cs" Inherits="About" Title="About" %>
<asp:Content ContentPlaceHolderID="Main" runat="server">
<h2>About</h2>
<p>This site keeps the institute's news, its picture gallery and the details of its students:
where each one studied, the company and post they went on to, their batch and course.</p>
</asp:Content>
