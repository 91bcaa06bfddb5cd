/*
 * Uploads an image to the gallery folder and records its relative path as a Gallary_Image row.
 * Page_Load sends requests without a CheckLogin session value to Login.aspx. The upload handler
 * accepts a file only if IsImageFile finds that its content decodes as an image matching its
 * extension. It then saves the file, inserts the row and reports the outcome in lblstatus.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
public partial class Gallary_Images : System.Web.UI.Page
{
    dbDataContext dc = new dbDataContext();
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            // A missing CheckLogin value makes ToString throw, and the catch below sends that case
            // to Login.aspx as well.
            if (String.IsNullOrEmpty(HttpContext.Current.Session["CheckLogin"].ToString()))
            {
                Response.Redirect("Login.aspx");
            }
        }
        catch
        {
                        Response.Redirect("Login.aspx");
        }
    }
    protected void btnupload_Click(object sender, EventArgs e)
    {
        if (!IsImageFile(FileUpload1.PostedFile))
        {
            lblstatus.Visible = true;
            lblstatus.Text = "Not";
            return;
        }
        // A name already in use gets a unique prefix, so the earlier gallery image is kept.
        string filename = System.IO.Path.GetFileName(FileUpload1.PostedFile.FileName);
        if (System.IO.File.Exists(Server.MapPath("Images/Gallary_Img/" + filename)))
        {
            filename = Guid.NewGuid().ToString("N") + "_" + filename;
        }
        try
        {
            // A failed save shows "Not", and a failed insert leaves the saved file on disk.
            this.FileUpload1.SaveAs(Server.MapPath("Images/Gallary_Img/" + filename));
            Gallary_Image gm = new Gallary_Image();
            // The row keeps the same relative path that was used for saving, not the physical disk
            // path returned by MapPath.
            gm.Path = "Images/Gallary_Img/" + filename;
            dc.Gallary_Images.InsertOnSubmit(gm);
            dc.SubmitChanges();
            lblstatus.Visible = true;
            lblstatus.Text = "Record Save Succesfully";
        }
        catch
        {
            lblstatus.Visible = true;
            lblstatus.Text = "Not";
        }


    }
    /// <summary>
    /// Returns true only when the stream decodes as an image and one of the matching decoder's
    /// patterns, such as "*.PNG" trimmed to ".PNG", equals the file's extension ignoring case; a
    /// PNG named "a.jpg" fails.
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
            // Content that is not a valid image makes FromStream throw ArgumentException, which
            // the catch turns into a false result.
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
            // Rewinds the upload stream after decoding so later reads of InputStream start from
            // the first byte.
            file.InputStream.Position = 0;
        }
        return false;
    }
}
