/*
 * Builds the site map as nested HTML lists from one DataSet holding every menu. Rows with Nivel 0
 * become outer items. For each of them, AdicionaSubMenu recursively scans the whole table for rows
 * whose IDMenu equals the parent's ID and nests those rows. A link goes to the row's URL, or to
 * the content page for that menu when URL is empty, and gets a target attribute only when Target
 * is set. Empty nested lists are stripped before the HTML is assigned.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data;
using System.Text;
using PubliteNET.DataTransferObject;
using PubliteNET.ValueObject;

public partial class mapa : System.Web.UI.Page
{
    /// <summary>
    /// Evento acionado quando a página é carregada
    /// </summary>
    /// <param name="sender">Objeto utilizado.</param>
    /// <param name="e">Evento acionado quando a página é carregada.</param>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            ExibirMapa();
        }
    }

    /// <summary>
    /// Exibi o mapa do site.
    /// </summary>
    private void ExibirMapa()
    {
        DataSet ds;
        StringBuilder sb;
        string URL = string.Empty;
        string Target = string.Empty;

        ds = PubliteNET.Facade.MenusListarTodos();
        if (ds.Tables[0].Rows.Count > 0)
        {
            sb = new StringBuilder();
            sb.Append("<ul class=\"mapa\">");
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // Only top-level rows start a branch here; deeper rows are reached through their
                // parents.
                if (Convert.ToInt32(dr["Nivel"].ToString()) == 0)
                {
                    if (string.IsNullOrEmpty(dr["URL"].ToString()))
                        URL = "conteudo.aspx?IDMenu=" + dr["ID"].ToString();
                    else
                        URL = dr["URL"].ToString();

                    if (string.IsNullOrEmpty(dr["Target"].ToString()))
                        Target = "";
                    else
                        Target = "target=\"" + dr["Target"].ToString() + "\"";

                    // The menu name is used both as the title attribute and as the link text,
                    // through the repeated {1} placeholder.
                    sb.AppendFormat("<li class=\"mapa\"><a href=\"{0}\" title=\"{1}\" {2}>{1}</a>", URL, dr["Nome"].ToString(), Target);
                    // Each call scans every row, so the work grows with the number of rows times
                    // the number of menus visited.
                    AdicionaSubMenu(ref sb, Convert.ToInt32(dr["ID"]), ds);
                    sb.Append("</li>");
                }
            }
            sb.Append("</ul>");
            // Every AdicionaSubMenu call writes a ul even when it finds no children. A leaf
            // therefore leaves an empty "<ul class="mapa"></ul>", and this replace removes all
            // such empty lists in one pass.
            sb.Replace("<ul class=\"mapa\"></ul>", "");
            this.litResultado.Text = sb.ToString();
        }
        else
        {
            this.litResultado.Text = "<p>Nenhum menu encontrado.</p>";
        }
    }

    /// <summary>
    /// Adicona o submenu de forma recursiva.
    /// </summary>
    /// <param name="sb">Objeto utilizado.</param>
    /// <param name="IDMenu">Objeto utilizado.</param>
    /// <param name="ds">Objeto utilizado.</param>
    private void AdicionaSubMenu(ref StringBuilder sb, int IDMenu, DataSet ds)
    {
        DataRow dr;
        string URL = string.Empty;
        string Target = string.Empty;

       
        // The list is opened before knowing whether any child exists; ExibirMapa cleans up the
        // empty ones.
        sb.Append("<ul class=\"mapa\">");
        for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
        {
            dr = ds.Tables[0].Rows[i];
            // Parent and child ids are compared as strings, so a row with an empty IDMenu never
            // matches a parent.
            if (IDMenu.ToString() == dr["IDMenu"].ToString())
            {
                if (string.IsNullOrEmpty(dr["URL"].ToString()))
                    URL = "conteudo.aspx?IDMenu=" + dr["ID"].ToString();
                else
                    URL = dr["URL"].ToString();

                if (string.IsNullOrEmpty(dr["Target"].ToString()))
                    Target = "";
                else
                    Target = "target=\"" + dr["Target"].ToString() + "\"";

                sb.AppendFormat("<li class=\"mapa\"><a href=\"{0}\" title=\"{1}\" {2}>{1}</a>", URL, dr["Nome"].ToString(), Target);
                // The recursion goes one level deeper for each child, following the menu tree
                // until a row has no children.
                AdicionaSubMenu(ref sb, Convert.ToInt32(dr["ID"].ToString()), ds);
                sb.Append("</li>");
            }
        }
        sb.Append("</ul>");
    }
}
