<%@ Page Language="C#" MasterPageFile="~/Site.master" CodeFile="Gallary_Images.aspx.cs" Inherits="Gallary_Images" Title="Gallery Images" %>
<asp:Content ContentPlaceHolderID="Main" runat="server">
<h2>Gallery Images</h2>
<p><asp:FileUpload ID="FileUpload1" runat="server"/></p>
<asp:Button ID="btnupload" runat="server" Text="Upload" OnClick="btnupload_Click"/>
<asp:Label ID="lblstatus" runat="server" Visible="false"/>
</asp:Content>
