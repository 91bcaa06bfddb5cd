/*
 * Lists, adds and deletes student records held in the Student_Details table. Page_Load sends
 * requests without a CheckLogin session value to Login.aspx and binds the grid on the first load.
 * Submitting checks the uploaded photo with IsImageFile, saves it, inserts a Student_Detail built
 * from the form and rebinds. Each delete link removes the row whose AutoId it carries. ShowDetails
 * rebinds after every change, and lblstatus reports each outcome.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
public partial class Default2 : System.Web.UI.Page
{
    dbDataContext dc = new dbDataContext();
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            if (String.IsNullOrEmpty(HttpContext.Current.Session["CheckLogin"].ToString()))
            {
                Response.Redirect("Login.aspx");
            }
            else
            {
            // Postbacks skip this bind; the submit and delete handlers call ShowDetails themselves
            // after they change data.
            if (!IsPostBack)
            {
                this.ShowDetails();
            }
            }
        }
        catch
        {
                        Response.Redirect("Login.aspx");
        }
            
    }
    /// <summary>
    /// Resets only the four text boxes; the year and course drop-down selections are kept.
    /// </summary>
    public void Clear()
    {
        txtcompanyname.Text = "";
        txtname.Text = "";
        txtpost.Text = "";
        txtqualification.Text = "";
    }
    public void ShowDetails()
    {
        
        // Any query or binding failure is swallowed, which leaves the grid without a new binding
        // for this request.
        try
        {
            // Newest records come first because AutoId is sorted descending; the projection passes
            // just these eight columns to the grid.
            var query = dc.Student_Details.OrderByDescending(t => t.AutoId).Select(t => new
            {
                t.AutoId,
                t.Company_name,
                t.Name,
                t.Qualification,
                t.Batch,
                t.Course,
                t.Photo,
                t.Post
            });
            GVstudentdetails.DataSource = query;
            GVstudentdetails.DataBind();
        }
        catch
        {
        }
        
    }

    protected void btnsubmit_Click(object sender, EventArgs e)
    {
        try
        {
            // A file whose content is not an image of the type its extension names stops here,
            // before anything is written.
            if (!IsImageFile(FileUpload1.PostedFile))
            {
                lblstatus.Visible = true;
                lblstatus.Text = "Not";
                return;
            }
            // GetFileName strips any client path, so "C:\pics\a.jpg" is saved as
            // Images/Student/a.jpg; a name already in use gets a unique prefix instead of replacing
            // the earlier student's photo.
            string filename = System.IO.Path.GetFileName(FileUpload1.PostedFile.FileName);
            if (System.IO.File.Exists(Server.MapPath("Images/Student/" + filename)))
            {
                filename = Guid.NewGuid().ToString("N") + "_" + filename;
            }
            this.FileUpload1.SaveAs(Server.MapPath("Images/Student/" + filename));
            Student_Detail s = new Student_Detail();
            s.Name = txtname.Text;
            s.Qualification = txtqualification.Text;
            s.Company_name = txtcompanyname.Text;
            s.Post = txtpost.Text;
            s.Batch = DDLyear.SelectedValue;
            s.Course = DDLCourse.SelectedValue;
            s.Photo = "Images/Student/" + filename;
            dc.Student_Details.InsertOnSubmit(s);
            dc.SubmitChanges();
            // Clearing and rebinding run only after SubmitChanges succeeds, so a failed insert
            // keeps the typed values in the form, and the saved photo then stays on disk.
            this.Clear();
            this.ShowDetails();
            lblstatus.Visible = true;
            lblstatus.Text = "Record Save Succesfully";
        }
        catch
        {
            lblstatus.Visible = true;
            lblstatus.Text = "Not";
        }
    }
    protected void btncancel_Click(object sender, EventArgs e)
    {
        this.Clear();
    }
    /// <summary>
    /// True only when the content decodes as an image and a matching decoder pattern such as
    /// "*.PNG", trimmed to ".PNG", equals the extension ignoring case.
    /// </summary>
    private static bool IsImageFile(HttpPostedFile file)
    {
        string ext = System.IO.Path.GetExtension(file.FileName);
        if (String.IsNullOrEmpty(ext))
        {
            return false;
        }
        try
        {
            using (System.Drawing.Image img = System.Drawing.Image.FromStream(file.InputStream, false, false))
            {
                foreach (System.Drawing.Imaging.ImageCodecInfo codec in System.Drawing.Imaging.ImageCodecInfo.GetImageDecoders())
                {
                    if (codec.FormatID == img.RawFormat.Guid && codec.FilenameExtension != null)
                    {
                        foreach (string pattern in codec.FilenameExtension.Split(';'))
                        {
                            if (String.Equals(pattern.Trim().TrimStart('*'), ext, StringComparison.OrdinalIgnoreCase))
                            {
                                return true;
                            }
                        }
                    }
                }
            }
        }
        catch (ArgumentException)
        {
        }
        finally
        {
            // Rewinds the upload stream so later reads of InputStream start at the first byte.
            file.InputStream.Position = 0;
        }
        return false;
    }
    protected void LBDelete_Click(object sender, EventArgs e)
    {
        try
        {
            LinkButton lnkbtn = sender as LinkButton;
            // The link's CommandArgument carries the row's AutoId, for example "7", which is
            // copied into lblid before the lookup.
            lblid.Text = lnkbtn.CommandArgument;
            // Single throws when no row has that id, and Convert throws on a non-numeric argument;
            // both cases land in the catch and report Record Not Deleted.
            Student_Detail s = dc.Student_Details.Single(t => t.AutoId == Convert.ToInt32(lblid.Text));
            dc.Student_Details.DeleteOnSubmit(s);
            dc.SubmitChanges();
            this.ShowDetails();
            lblstatus.Visible = true;
            lblstatus.Text = "Record Deleted Successfully";
        }
        catch
        {
            lblstatus.Visible = true;
            lblstatus.Text = "Record Not Deleted";
        }
    }
}
