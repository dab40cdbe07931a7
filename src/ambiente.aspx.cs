/*
 * Writes the server's machine name and the physical path that ambiente.aspx maps to into a
 * literal, each followed by a line break.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class ambiente : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        litAmbiente.Text = Server.MachineName + "<br />";
        litAmbiente.Text += Server.MapPath("ambiente.aspx") + "<br />";
    }
}
