/*
 * Lets a logged-in user list, add and delete news rows. Each request checks the CheckLogin session
 * value first, and the grid is filled from tbl_News newest-first. The add and delete handlers both
 * change data through the page's shared data context, then rebind the grid and report the outcome
 * in lblstatus.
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
public partial class Add_News : System.Web.UI.Page
{
    /// <summary>
    /// A new context is created for each page instance, so ShowNews and both click handlers in one
    /// request share it.
    /// </summary>
    dbDataContext dc = new dbDataContext();
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            // Both a missing and an empty CheckLogin end at Login.aspx, the missing key by way of
            // the exception caught below.
            if (String.IsNullOrEmpty(HttpContext.Current.Session["CheckLogin"].ToString()))
            {
                Response.Redirect("Login.aspx");
            }
            else
            {
                // The grid is bound only on the first request; on postbacks the handlers rebind it
                // after they change data.
                if (!IsPostBack)
                {
                    this.ShowNews();
                }
            }
        }
        catch
        {
            Response.Redirect("Login.aspx");
        }

    }
    public void ShowNews()
    {
        // Lists the newest news first by AutoId.
        var query = dc.tbl_News.OrderByDescending(t => t.AutoId).Select(t => new
        {
            t.AutoId,
            t.News,
        });
        GVNews.DataSource = query;
        GVNews.DataBind();
    }
   

    protected void btnews_Click(object sender, EventArgs e)
    {
        try
        {
            tbl_New n = new tbl_New();
            n.News = txtnews.Text;
            dc.tbl_News.InsertOnSubmit(n);
            dc.SubmitChanges();
            // Clearing the box happens only after a successful submit, so on failure the typed
            // text stays for another try.
            txtnews.Text = "";
            ShowNews();
            lblstatus.Visible = true;
            lblstatus.Text = "Record Save Successfully..";
        }
        catch
        {
            lblstatus.Visible = true;
            lblstatus.Text = "Record Not Save!!";
        }
    }
    /// <summary>
    /// An id with no matching row makes Single throw, and the catch shows "Record Not Delete!!".
    /// </summary>
    protected void LBDelete_Click(object sender, EventArgs e)
    {
        try
        {
            LinkButton lnkbtn = sender as LinkButton;
            // lblid keeps the clicked row's id; text that is not a number makes Convert.ToInt32
            // throw, and the catch reports the failure.
            lblid.Text = lnkbtn.CommandArgument;
            tbl_New r = dc.tbl_News.Single(t => t.AutoId == Convert.ToInt32(lblid.Text));
            dc.tbl_News.DeleteOnSubmit(r);
            dc.SubmitChanges();
            ShowNews();
            lblstatus.Visible = true;
            lblstatus.Text = "Record Delete Successfully..";
        }
        catch
        {
            lblstatus.Visible = true;
            lblstatus.Text = "Record Not Delete!!";
        }
    }
}
