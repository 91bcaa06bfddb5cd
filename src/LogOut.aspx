<%@ Page Language="C#" MasterPageFile="~/Site.master" CodeFile="LogOut.aspx.cs" Inherits="LogOut" Title="Log Out" %>
<asp:Content ContentPlaceHolderID="Main" runat="server"/>
