/*
 * Renders a poll's results and links to other polls. With a numeric id in the query string that
 * poll is read; otherwise the poll marked Principal is read. Votes are summed in a first pass so
 * that a second pass can show each answer's share both as a percent text and as the width of a bar
 * table. Below the results, the polls from EnqueteListar are linked, except the one whose id
 * matches the query parameter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using PubliteNET.DataTransferObject;
using PubliteNET.ValueObject;
using System.Text;

public partial class enquete : System.Web.UI.Page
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
            ExibirEnquete();
        }
    }

    /// <summary>
    /// Exibi os dados da enquete.
    /// </summary>
    private void ExibirEnquete()
    {
        StringBuilder sb;
        PubliteNET.DataTransferObject.Enquetes enquete = new PubliteNET.DataTransferObject.Enquetes();
        IList<PubliteNET.ValueObject.Enquetes> ListaEnquetes;
        int totalVotos = 0;
        decimal porcento = 0;
        // A missing or invalid id gives IDEnquete 0, which switches the lookup to the principal
        // poll.
        if (IDEnquete > 0)
        {
            enquete.Item.ID = IDEnquete;
        }
        else
        {
            enquete.Item.Principal = true;
        }
        enquete = PubliteNET.Facade.EnquetesLer(enquete);
        if (enquete != null)
        {
            sb = new StringBuilder();
            sb.AppendFormat("<h3>{0}</h3>", enquete.Item.Pergunta);
            // This first pass only totals votes. Votos.Value requires every answer to have a vote
            // count.
            foreach (EnquetesRespostas resposta in enquete.ListaEnquetesRespostas)
            {
                totalVotos = totalVotos + resposta.Votos.Value;
            }
            foreach (EnquetesRespostas resposta in enquete.ListaEnquetesRespostas)
            {
                sb.Append("<p>");
                sb.AppendFormat("<b>{0}</b> - {1} voto(s)<br />", resposta.Resposta, resposta.Votos.Value.ToString());
                // The division runs only when the total is above 0. With no votes, porcento stays
                // 0 for every answer and each bar is 0% wide.
                if (totalVotos > 0)
                    porcento = Convert.ToDecimal(resposta.Votos.Value * 100) / Convert.ToDecimal(totalVotos);
                // The bar width is rounded with Convert.ToInt32, which rounds halves to even. For
                // example, 1 of 8 votes gives 12.5, so the width is 12% and the text shows 12.50
                // (two decimals, culture-formatted).
                sb.AppendFormat("<table width=\"{0}%\" cellpadding=\"2\" cellspacing=\"0\" class=\"enqueteresultado\"><tr><td>{1}%</td></tr></table>", Convert.ToInt32(porcento), porcento.ToString("##0.00"));
                sb.Append("</p>");
            }
            sb.AppendFormat("<p>Total de votos: <b>{0}</b>.</p>", totalVotos);
            // An empty Enquetes value object is passed as the filter for the list of polls.
            ListaEnquetes = PubliteNET.Facade.EnqueteListar(new PubliteNET.ValueObject.Enquetes());
            if (ListaEnquetes != null)
            {
                sb.Append("<p>&nbsp;</p><p><b>Veja também .:</b></p>");
                foreach (PubliteNET.ValueObject.Enquetes enque in ListaEnquetes)
                {
                    // Only the poll whose id equals the requested id is left out of the "Veja
                    // também" list.
                    if (enque.ID.Value != IDEnquete)
                    {
                        sb.AppendFormat("<p><a href=\"enquete.aspx?id={0}\">{1} - {2}</a></p>", enque.ID.Value.ToString(), enque.Data.Value.ToString("dd/MM/yyyy"), enque.Pergunta);
                    }
                }
            }
            this.litResultado.Text = sb.ToString();
        }
        else
        {
            this.litResultado.Text = "<p>Nenhuma enquete encontrada.</p>";
        }
    }

    /// <summary>
    /// Recupera o valor do parametro id na url.
    /// </summary>
    public int IDEnquete
    {
        get
        {
            // A missing, empty or non-integer id yields 0.
            if (Request.QueryString["id"] == null)
                return 0;

            int id;
            return Int32.TryParse(Request.QueryString["id"], out id) ? id : 0;
        }
    }
}
