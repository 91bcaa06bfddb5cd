<%@ Page Language="C#" MasterPageFile="~/Site.master" CodeFile="default2.aspx.cs" Inherits="Default2" Title="Add Students" %>
<asp:Content ContentPlaceHolderID="Main" runat="server">
<h2>Add Students</h2>
<p>Name: <asp:TextBox ID="txtname" runat="server"/></p>
<p>Qualification: <asp:TextBox ID="txtqualification" runat="server"/></p>
<p>Company: <asp:TextBox ID="txtcompanyname" runat="server"/></p>
<p>Post: <asp:TextBox ID="txtpost" runat="server"/></p>
<p>Batch: <asp:DropDownList ID="DDLyear" runat="server">
<asp:ListItem>2023</asp:ListItem><asp:ListItem>2024</asp:ListItem><asp:ListItem>2025</asp:ListItem><asp:ListItem>2026</asp:ListItem>
</asp:DropDownList></p>
<p>Course: <asp:DropDownList ID="DDLCourse" runat="server">
<asp:ListItem>BCA</asp:ListItem><asp:ListItem>MCA</asp:ListItem><asp:ListItem>B.Tech</asp:ListItem><asp:ListItem>MBA</asp:ListItem>
</asp:DropDownList></p>
<p>Photo: <asp:FileUpload ID="FileUpload1" runat="server"/></p>
<asp:Button ID="btnsubmit" runat="server" Text="Save" OnClick="btnsubmit_Click"/>
<asp:Button ID="btncancel" runat="server" Text="Cancel" OnClick="btncancel_Click"/>
<asp:Label ID="lblstatus" runat="server" Visible="false"/>
<asp:Label ID="lblid" runat="server" Visible="false"/>
<asp:GridView ID="GVstudentdetails" runat="server" AutoGenerateColumns="false">
<Columns>
<asp:BoundField DataField="Name" HeaderText="Name"/>
<asp:BoundField DataField="Qualification" HeaderText="Qualification"/>
<asp:BoundField DataField="Company_name" HeaderText="Company"/>
<asp:BoundField DataField="Post" HeaderText="Post"/>
<asp:BoundField DataField="Batch" HeaderText="Batch"/>
<asp:BoundField DataField="Course" HeaderText="Course"/>
<asp:ImageField DataImageUrlField="Photo" HeaderText="Photo"/>
<asp:TemplateField><ItemTemplate>
<asp:LinkButton ID="LBDelete" runat="server" Text="Delete" CommandArgument='<%# Eval("AutoId") %>' OnClick="LBDelete_Click"/>
</ItemTemplate></asp:TemplateField>
</Columns>
</asp:GridView>
</asp:Content>
