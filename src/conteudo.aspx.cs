/*
 * Shows one content item for a menu taken from the query string, plus links to that menu's other
 * active items. IDMenu and IDConteudo are read from the URL on each access and become 0 when
 * absent or not an integer. Without IDConteudo, the menu's principal active item is shown; with
 * it, that item is read by id. The menu's type sets the heading of the related list and whether
 * source and date stay visible. ExibirMaisConteudo then lists the menu's active items, excluding
 * the one shown.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data;
using PubliteNET.ValueObject;

public partial class conteudo : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            ExibirConteudo();
        }
    }

    /// <summary>
    /// Exibi o conteúdo.
    /// </summary>
    private void ExibirConteudo()
    {
        // A missing or non-numeric IDMenu both arrive as 0. Fixed fallback text is shown, the
        // related block is hidden, and no facade call is made.
        if (IDMenu == 0)
        {
            this.litMenu.Text = "CYNEREX";
            this.litTitulo.Text = "Instituto Modelo";
            this.litTexto.Text = "<p>Menu não encontrado!</p>";
            this.maisconteudo.Visible = false;
            return;
        }

        Menus menu = new Menus();
        menu.ID = IDMenu;
        menu = PubliteNET.Facade.MenusLer(menu);

        Conteudos conteudos = new Conteudos();
        // There are two lookup modes. Without a content id the filter is menu plus Principal plus
        // Ativado. With one, only ID is set, so the menu is not part of that lookup.
        if (IDConteudo == 0)
        {
            conteudos.IDMenu = IDMenu;
            conteudos.Principal = true;
            conteudos.Ativado = true;
        }
        else
        {
            conteudos.ID = IDConteudo;
        }
        conteudos = PubliteNET.Facade.ConteudosLer(conteudos);

        if (menu != null)
        {
            this.litMenu.Text = menu.Nome;
            // Only menus of type Multiplo keep the source and date literals. Any other type hides
            // both, even though they are filled further down.
            if (menu.IDTipoMenu == (short)TiposMenusEnum.Multiplo && menu.IDTipoMenu != null)
            {
                this.litTituloMaisConteudo.Text = "Mais notícias .:";
            }
            else
            {
                this.litTituloMaisConteudo.Text = "Veja também .:";
                this.litFonte.Visible = false;
                this.litData.Visible = false;
            }
        }

        if (conteudos != null)
        {
            this.litTitulo.Text += conteudos.Titulo;
            this.litTexto.Text = "<p>" + conteudos.Texto + "</p>";
            this.litFonte.Text = "<p><i><font color=\"#ff0000\">Fonte: " + conteudos.Autor + "</font></i></p>";
            // Data.Value is read directly, so a content item without a date cannot be rendered
            // here.
            this.litData.Text = "<p><b>" + conteudos.Data.Value.ToString("dd/MM/yyyy") + "</b></p>";

            // The id of the item just shown is passed on so the related list leaves it out.
            ExibirMaisConteudo(conteudos.ID.Value);
        }
        else
        {
            this.litMenu.Text = "CYNEREX";
            this.litTitulo.Text = "Instituto Modelo";
            this.litTexto.Text = "<p>Nenhum texto cadastrado.</p>";
            this.maisconteudo.Visible = false;
        }
    }

    /// <summary>
    /// Recupera o valor do parametro IDMenu na url.
    /// </summary>
    public int IDMenu
    {
        // The query string is parsed again on every access. For example, "7" gives 7, while "abc"
        // or "7x" give 0.
        get
        {
            if (Request.QueryString["IDMenu"] == null)
                return 0;

            int id;
            return Int32.TryParse(Request.QueryString["IDMenu"], out id) ? id : 0;
        }
    }
   
    /// <summary>
    /// Recupera o valor do parametro IDConteudo na url.
    /// </summary>
    public int IDConteudo
    {
        // Same parsing rule as IDMenu; 0 means "no specific item" to ExibirConteudo.
        get
        {
            if (Request.QueryString["IDConteudo"] == null)
                return 0;

            int id;
            return Int32.TryParse(Request.QueryString["IDConteudo"], out id) ? id : 0;
        }
    }

    /// <summary>
    /// Exibi os demais conteúdos do menu.
    /// </summary>
    private void ExibirMaisConteudo(int IDConteudo)
    {
        if (IDMenu == 0)
        {
            return;
        }

        DataSet ds;
        int i = 0;
        Conteudos conteudos = new Conteudos();
        conteudos.IDMenu = IDMenu;
        conteudos.Ativado = true;
        ds = PubliteNET.Facade.ConteudosListarDataSet(conteudos);
        // Tables[0] is read directly, so the facade must return a DataSet with at least one table.
        if (ds.Tables[0].Rows.Count > 0)
        {
            this.litMaisConteudo.Text = "";
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                // Ids are compared as strings; with item 12 shown, the row whose ID is "12" is
                // skipped.
                if (row["ID"].ToString() != IDConteudo.ToString())
                {
                    this.litMaisConteudo.Text += string.Format("<a href=\"conteudo.aspx?IDMenu={0}&IDConteudo={1}\" class=\"maisconteudo\">&raquo; {2}</a><br />", row["IDMenu"], row["ID"], row["Titulo"]);
                    i++;
                }
            }
            // i counts the links actually written. A menu whose only active item is the one
            // displayed therefore hides the block instead of showing an empty list.
            if (i > 0)
            {
                this.maisconteudo.Visible = true;
            }
            else
            {
                this.maisconteudo.Visible = false;
            }
        }
        else
        {
            this.maisconteudo.Visible = false;
        }
    }
}
