/*
 * Ends the user's session on the first request and sends the browser to Login.aspx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
public partial class LogOut : System.Web.UI.Page
{
    dbDataContext dc = new dbDataContext();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            Session.Abandon();
            // Abandon takes effect only after the request ends, so RemoveAll clears the values
            // immediately.
            Session.RemoveAll();
            Response.Redirect("Login.aspx");
        }
    }
}
