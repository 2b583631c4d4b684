/*
 * Runs a chat room page that keeps a visitor counter and a chat log in Application state, which
 * every session shares. On first load it greets the session's user and gives the session a visitor
 * number once. Sending appends an encoded, time-stamped line to the log. Leaving takes the visitor
 * off the counter and redirects. Each shared update runs between Application.Lock and UnLock.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class chat : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            this.Label2.Text = "欢迎" + HttpUtility.HtmlEncode(Convert.ToString(Session["id"])) + "进入聊天室";
            // Lock so two first visits cannot both see null and both store 1.
            // Count each session once, so a refresh does not add a visitor that Leave never takes off.
            Application.Lock();
            if (Session["count"] == null)
            {
                if (Application["count"] == null)
                {
   
                    Application["count"] = 1;
   
                }
                else
                {
   
                    Application["count"] = (int)Application["count"] + 1;
   
                }
                // The session keeps the number it got at that moment: a third visitor keeps 3 even
                // after others leave and the counter drops.
                Session["count"] = Application["count"];
            }
            Application.UnLock();
    
            this.Label3.Text = "您是第" +Session["count"]+"位访客！";
        }
 
    }
    protected void TextBox1_TextChanged(object sender, EventArgs e)
    {
    }
    protected void Button3_Click(object sender, EventArgs e)
    {
        string speaker = HttpUtility.HtmlEncode(Convert.ToString(Session["id"]));
        string message = HttpUtility.HtmlEncode(this.TextBox1.Text);
        Application.Lock();
        if (Application["chat"]!=null )
        {
            

            // Speaker and message are HTML-encoded and only the fixed text and <br/> stay raw,
            // because showchat puts this string into the page as markup.
            Application["chat"] = Application["chat"].ToString() +speaker+"在"+DateTime.Now.ToString("T")+"说："+message+"<br/>";
        }
        else
        {
            Application["chat"] = speaker + "在" + DateTime.Now.ToString("T") + "说：" + message + "<br/>";
        }

 
        Application.UnLock();
        this.TextBox1.Text ="";
    }
    protected void Button4_Click(object sender, EventArgs e)
    {
        Application.Lock();
        Application["count"] = (int)Application["count"] - 1;
        Application.UnLock();
        // Dropping the session's number lets a later return in the same session be counted again
        // by Page_Load.
        Session.Remove("count");
        Response.Redirect("index.aspx");
    }
}
