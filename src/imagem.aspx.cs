/*
 * Writes a stored image, looked up by id through the facade, as the response body. When no image
 * is found it redirects to semimagem.gif under the directory set in DiretorioImagens. It runs on
 * every request, postback or not.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Configuration;
using PubliteNET.DataTransferObject;

public partial class imagem : System.Web.UI.Page
{
    /// <summary>
    /// Evento acionado quando a página é carregada.
    /// </summary>
    /// <param name="sender">Objeto utilizado.</param>
    /// <param name="e">Evento acionado quando a página é carregada.</param>
    protected void Page_Load(object sender, EventArgs e)
    {
        ExibirImagem();
    }

    public int IDImagem
    {
        get
        {
            // Request.Params also searches form fields, cookies and server variables, not only the
            // query string. A null, empty, "undefined" or non-integer value all map to 0.
            if (Request.Params["id"] == null)
                return 0;

            if (Request.Params["id"] == "")
                return 0;

            if (Request.Params["id"] == "undefined")
                return 0;
            int id;
            return Int32.TryParse(Request.Params["id"], out id) ? id : 0;
        }
    }

   
    //Exibi uma imagem de acordo com ID.
    private void ExibirImagem()
    {
        Imagens imagem = new Imagens();
        imagem.Item.ID = IDImagem;
        imagem.Item = PubliteNET.Facade.ImagensLer(imagem.Item);
        if (imagem.Item != null)
        {
            Response.ContentType = "image/png";
            // The stored bytes are written unchanged, and the content type is always image/png.
            Response.OutputStream.Write(imagem.Item.Imagem, 0, imagem.Item.Imagem.Length);
        }
        else
        {
            // Passing false to Redirect does not end the response at this point, so the page
            // lifecycle continues after the redirect header is set.
            Response.Redirect(ConfigurationManager.AppSettings["DiretorioImagens"] + "semimagem.gif", false);
        }
    }
}
