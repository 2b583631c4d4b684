using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class index : System.Web.UI.Page
{
    protected void Button1_Click(object sender, EventArgs e)
    {
        // The name given here is what chat.aspx greets and logs each message under.
        Session["id"] = this.TextBox1.Text;
        Response.Redirect("chat.aspx");
    }
}
