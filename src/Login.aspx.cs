using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
public partial class Login : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }
    /// <summary>
    /// Checks the account under authentication/forms/credentials in Web.config, and lets the
    /// admin pages in by setting CheckLogin to the user name.
    /// </summary>
    protected void btnlogin_Click(object sender, EventArgs e)
    {
        if (FormsAuthentication.Authenticate(txtusername.Text, txtpassword.Text))
        {
            Session["CheckLogin"] = txtusername.Text;
            Response.Redirect("default2.aspx");
        }
        else
        {
            lblstatus.Visible = true;
            lblstatus.Text = "Wrong User Name or Password!!";
        }
    }
}
