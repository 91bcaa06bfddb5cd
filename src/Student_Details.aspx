<%@ Page Language="C#" MasterPageFile="~/Site.master" CodeFile="Student_Details.aspx.cs" Inherits="Student_Details" Title="Students" %>
<asp:Content ContentPlaceHolderID="Main" runat="server">
<h2>Students</h2>
<asp:GridView ID="GVStudents" runat="server" DataSourceID="SDSStudents" AutoGenerateColumns="false">
<Columns>
<asp:BoundField DataField="Name" HeaderText="Name"/>
<asp:BoundField DataField="Qualification" HeaderText="Qualification"/>
<asp:BoundField DataField="Company_name" HeaderText="Company"/>
<asp:BoundField DataField="Post" HeaderText="Post"/>
<asp:BoundField DataField="Batch" HeaderText="Batch"/>
<asp:BoundField DataField="Course" HeaderText="Course"/>
<asp:ImageField DataImageUrlField="Photo" HeaderText="Photo"/>
</Columns>
</asp:GridView>
<asp:SqlDataSource ID="SDSStudents" runat="server" ConnectionString="<%$ ConnectionStrings:dbConnectionString %>" ProviderName="<%$ ConnectionStrings:dbConnectionString.ProviderName %>"
    SelectCommand="SELECT * FROM Student_Details ORDER BY AutoId DESC"/>
</asp:Content>
