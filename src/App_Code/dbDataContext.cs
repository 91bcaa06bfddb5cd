/*
 * Builds a LINQ to SQL context on a connection made by whichever ADO.NET provider the config entry
 * names, and maps three tables onto plain classes through their attributes. Each table is keyed by
 * a database-generated integer, so rows are added with AutoId unset and read back with it filled.
 */
using System.Configuration;
using System.Data.Common;
using System.Data.Linq;
using System.Data.Linq.Mapping;

/// <summary>
/// The site's data: news, gallery images and students, on the connection string
/// "dbConnectionString" through the provider that its providerName names.
/// </summary>
public class dbDataContext : DataContext
{
    /// <summary>
    /// Static and shared by every context, so the attribute mapping is read once per entity type
    /// rather than once per new context.
    /// </summary>
    static readonly MappingSource mapping = new AttributeMappingSource();

    public dbDataContext() : base(Connect(), mapping)
    {
    }
    static DbConnection Connect()
    {
        // A missing entry gives null here, and the next line then throws NullReferenceException.
        ConnectionStringSettings cs = ConfigurationManager.ConnectionStrings["dbConnectionString"];
        // GetFactory throws ArgumentException for a provider name that is not registered; the
        // connection is returned unopened, and DataContext opens it when it runs a query.
        DbConnection con = DbProviderFactories.GetFactory(cs.ProviderName).CreateConnection();
        con.ConnectionString = cs.ConnectionString;
        return con;
    }
    public Table<tbl_New> tbl_News { get { return GetTable<tbl_New>(); } }
    public Table<Gallary_Image> Gallary_Images { get { return GetTable<Gallary_Image>(); } }
    public Table<Student_Detail> Student_Details { get { return GetTable<Student_Detail>(); } }
}

[Table(Name = "tbl_News")]
public class tbl_New
{
    /// <summary>
    /// IsDbGenerated keeps AutoId out of the INSERT, and after SubmitChanges the database's new key
    /// is read back into it.
    /// </summary>
    [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int AutoId;
    [Column] public string News;
}

[Table(Name = "Gallary_Images")]
public class Gallary_Image
{
    [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int AutoId;
    [Column] public string Path;
}

[Table(Name = "Student_Details")]
public class Student_Detail
{
    [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int AutoId;
    [Column] public string Name;
    [Column] public string Qualification;
    [Column] public string Company_name;
    [Column] public string Post;
    [Column] public string Batch;
    [Column] public string Course;
    [Column] public string Photo;
}
