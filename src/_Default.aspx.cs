/*
 * Fills five literals on the home page, one per highlight position from 1 to 5. Each position is
 * read through the facade and rendered as an HTML fragment. ListarDestaques runs only on the first
 * request, not on postbacks. A fresh Destaques request object selects each slot through
 * Item.Posicao. A null result from the facade leaves that slot's literal untouched. Position 1
 * uses a large layout with image and menu name, positions 2 to 4 share a dated layout with a "Leia
 * mais" link, and position 5 renders a linked cover image with a caption.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using PubliteNET.DataTransferObject;

public partial class _Default : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // The five facade lookups run only on the initial GET, so a form submission does not query
        // the highlights again.
        if (!IsPostBack)
        {
            ListarDestaques();
        }
    }

    private void ListarDestaques()
    {
        // The lookup key is the position set on Item before the call. The call's result then
        // replaces the variable, which is rebuilt before every later slot so one slot's null
        // cannot leak into the next.
        Destaques destaques = new Destaques();
        destaques.Item.Posicao = 1;
        destaques = PubliteNET.Facade.DestaqueLer(destaques);
        if (destaques != null)
        {
            // When IDImagem is null the image URL gets id=0. The menu name goes into the h6, the
            // title into the h3, and the highlight text is the link text pointing to the content
            // page of the highlight's menu.
            this.litDestaque1.Text = string.Format(
                    @"<div id=""destaque"">
                        <img src=""i/dobra.gif"" alt="" "" class=""dobra"" />
                        <img src=""imagem.aspx?id={0}"" alt="" "" align=""left"" class=""foto"" />
                        <h6>
                            {1}</h6>
                        <h3>
                            {2}</h3>
                        <p>
                            <a href=""conteudo.aspx?idMenu={3}"">{4}</a></p>
                    </div>",
                                destaques.Conteudo.Item.IDImagem == null ? 0 : destaques.Conteudo.Item.IDImagem.Value,
                                destaques.Conteudo.Menu.Nome,
                                destaques.Conteudo.Item.Titulo,
                                destaques.Conteudo.Item.IDMenu,
                                destaques.Conteudo.Item.Destaque
                            );
        }

        // From here the layout is dated. Data.Value is read directly, so these slots require the
        // content date to be set, and dd/MM/yyyy gives a two-digit day and month with a four-digit
        // year.
        destaques = new Destaques();
        destaques.Item.Posicao = 2;
        destaques = PubliteNET.Facade.DestaqueLer(destaques);
        if (destaques != null)
        {
            this.litDestaque2.Text = string.Format(
                    @"<p class=""hora"">
                                        {0}
                                    </p>
                                    <span class=""titulo"">{1}</span><span class=""resumo"">{2}</span>
                                    <a href=""conteudo.aspx?IdMenu={3}"" class=""a"">Leia mais</a>",
                                destaques.Conteudo.Item.Data.Value.ToString("dd/MM/yyyy"),
                                destaques.Conteudo.Item.Titulo,
                                destaques.Conteudo.Item.Destaque,
                                destaques.Conteudo.Item.IDMenu
                            );
        }

        // Slot 3 uses the same template as slot 2; only the target literal differs.
        destaques = new Destaques();
        destaques.Item.Posicao = 3;
        destaques = PubliteNET.Facade.DestaqueLer(destaques);
        if (destaques != null)
        {
            this.litDestaque3.Text = string.Format(
                    @"<p class=""hora"">
                                        {0}
                                    </p>
                                    <span class=""titulo"">{1}</span><span class=""resumo"">{2}</span>
                                    <a href=""conteudo.aspx?IdMenu={3}"" class=""a"">Leia mais</a>",
                                destaques.Conteudo.Item.Data.Value.ToString("dd/MM/yyyy"),
                                destaques.Conteudo.Item.Titulo,
                                destaques.Conteudo.Item.Destaque,
                                destaques.Conteudo.Item.IDMenu
                            );
        }

        // Slot 4 repeats the slot 2 template for litDestaque4.
        destaques = new Destaques();
        destaques.Item.Posicao = 4;
        destaques = PubliteNET.Facade.DestaqueLer(destaques);
        if (destaques != null)
        {
            this.litDestaque4.Text = string.Format(
                    @"<p class=""hora"">
                                        {0}
                                    </p>
                                    <span class=""titulo"">{1}</span><span class=""resumo"">{2}</span>
                                    <a href=""conteudo.aspx?IdMenu={3}"" class=""a"">Leia mais</a>",
                                destaques.Conteudo.Item.Data.Value.ToString("dd/MM/yyyy"),
                                destaques.Conteudo.Item.Titulo,
                                destaques.Conteudo.Item.Destaque,
                                destaques.Conteudo.Item.IDMenu
                            );
        }

        // In slot 5 IDMenu is unwrapped with .Value, so this slot needs a menu id. The image id
        // falls back to 0 as in slot 1, and the menu name and highlight text form the caption
        // under the cover.
        destaques = new Destaques();
        destaques.Item.Posicao = 5;
        destaques = PubliteNET.Facade.DestaqueLer(destaques);
        if (destaques != null)
        {
            this.litDestaque5.Text = string.Format(
                    @"<a href=""conteudo.aspx?IdMenu={0}"">
                                                    <img src=""imagem.aspx?id={1}"" alt=""Revista"" class=""capa"" />                                
                                                </a>
                            
                                <p><strong>{2}</strong>
                                <br />
                                ({3})
                            </p>",
                                destaques.Conteudo.Item.IDMenu.Value,
                                destaques.Conteudo.Item.IDImagem == null ? 0 : destaques.Conteudo.Item.IDImagem.Value,
                                destaques.Conteudo.Menu.Nome,
                                destaques.Conteudo.Item.Destaque
                            );
        }
    }
}
