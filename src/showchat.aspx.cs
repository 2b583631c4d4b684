/*
 * On first load, once any message exists, shows the shared online count and puts the chat log into
 * the panel as raw markup, relying on chat's encoding of each entry.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class showchat : System.Web.UI.Page
{
  
        
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack && Application["chat"] !=null)
        {
            
                this.Label1.Text = "当前在线人数：" + Application["count"].ToString();
                this.pan.Controls.Add(new LiteralControl(Application["chat"].ToString()));



        } 
    }
}
