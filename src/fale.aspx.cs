/*
 * Handles the contact form. Six inputs are validated in a fixed order, then an HTML e-mail is
 * built from them and sent over SMTP to the address chosen in the destination drop-down. Host and
 * port come from the appSettings entries ServidorSMTP and PortaSMTP. Each result, including any
 * failure, is shown through one alert script keyed "faleconosco". Page_Load does nothing, so all
 * work happens in the button click.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Net.Mail;
using System.Configuration;

public partial class fale : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }

    protected void ibtnEnviar_Click(object sender, System.Web.UI.ImageClickEventArgs e)
    {
        // The first empty field stops the submit and gets focus. The order is name, e-mail,
        // subject, profession, destination, then message. City/state is optional.
        if (string.IsNullOrEmpty(txtNome.Text))
        {
            ClientScript.RegisterStartupScript(this.GetType(), "faleconosco", "window.alert('Informe o Nome!');document.getElementById('txtNome').focus();", true);
            return;
        }

        if (string.IsNullOrEmpty(txtEmail.Text))
        {
            ClientScript.RegisterStartupScript(this.GetType(), "faleconosco", "window.alert('Informe o E-mail!');document.getElementById('txtEmail').focus();", true);
            return;
        }

        if (string.IsNullOrEmpty(txtAssunto.Text))
        {
            ClientScript.RegisterStartupScript(this.GetType(), "faleconosco", "window.alert('Informe o Assunto!');document.getElementById('txtAssunto').focus();", true);
            return;
        }

        if (string.IsNullOrEmpty(txtProfissao.Text))
        {
            ClientScript.RegisterStartupScript(this.GetType(), "faleconosco", "window.alert('Informe a Profissão!');document.getElementById('txtProfissao').focus();", true);
            return;
        }

        if (string.IsNullOrEmpty(ddlDestino.SelectedValue))
        {
            ClientScript.RegisterStartupScript(this.GetType(), "faleconosco", "window.alert('Informe o Destino!');document.getElementById('ddlDestino').focus();", true);
            return;
        }

        if (string.IsNullOrEmpty(txtMensagem.Text))
        {
            ClientScript.RegisterStartupScript(this.GetType(), "faleconosco", "window.alert('Informe a Mensagem!');document.getElementById('txtMensagem').focus();", true);
            return;
        }

        try
        {

            // The drop-down's selected value is used directly as the recipient address. The typed
            // e-mail and name become the From address, so a malformed e-mail makes MailAddress
            // throw, which is handled by the catch below.
            MailMessage email = new MailMessage();
            email.To.Add(ddlDestino.SelectedValue);
            email.From = new MailAddress(txtEmail.Text.Trim(), txtNome.Text.Trim());
            email.Subject = "[FALE CONOSCO] - " + txtAssunto.Text.Trim();
            // The placeholders are not in order: {4} profession and {5} city/state appear before
            // {2} subject and {3} message. Every value is HTML-encoded because the body is sent as
            // HTML, so a "<" typed in the message shows as text.
            email.Body = string.Format(
                                            @"<html>
                                            <body>
                                            <h2>Fale Conosco</h2>
                                            <table>
                                            <tr>
                                            <td>Nome:</td>
                                            <td>{0}</td>
                                            </tr>
                                            <tr>
                                            <td>E-mail:</td>
                                            <td>{1}</td>
                                            </tr>
                                            <tr>
                                            <td>Profissão:</td>
                                            <td>{4}</td>
                                            </tr>
                                            <tr>
                                            <td>Cidade/Estado:</td>
                                            <td>{5}</td>
                                            </tr>
                                            <tr>
                                            <td>Assunto:</td>
                                            <td>{2}</td>
                                            </tr>
                                            <tr>
                                            <td>Mensagem:</td>
                                            <td>{3}</td>
                                            </tr>
                                            </table>
                                            </body>
                                            </html>", 
                                            HttpUtility.HtmlEncode(txtNome.Text.Trim()), 
                                            HttpUtility.HtmlEncode(txtEmail.Text.Trim()), 
                                            HttpUtility.HtmlEncode(txtAssunto.Text.Trim()), 
                                            HttpUtility.HtmlEncode(txtMensagem.Text.Trim()), 
                                            HttpUtility.HtmlEncode(txtProfissao.Text.Trim()),
                                            HttpUtility.HtmlEncode(txtCidadeEstado.Text.Trim()));
            email.IsBodyHtml = true;
            email.Priority = MailPriority.Normal;

            SmtpClient SMTPServer = new SmtpClient();
            SMTPServer.Host = ConfigurationManager.AppSettings["ServidorSMTP"];
            // If PortaSMTP is missing, Convert.ToInt32 of the null string returns 0. A non-numeric
            // value throws FormatException inside the try.
            SMTPServer.Port = Convert.ToInt32(ConfigurationManager.AppSettings["PortaSMTP"]);
            SMTPServer.Credentials = new System.Net.NetworkCredential("SMTP_USER_PLACEHOLDER", "SMTP_PASSWORD_PLACEHOLDER");
            // Send is synchronous, so the request waits for the SMTP exchange. Any failure there
            // falls into the generic alert.
            SMTPServer.Send(email);

            // On success the form is cleared in the browser.
            ClientScript.RegisterStartupScript(this.GetType(), "faleconosco", "window.alert('Mensagem enviada com sucesso!');document.forms[0].reset();", true);
        }
        catch
        {
            ClientScript.RegisterStartupScript(this.GetType(), "faleconosco", "window.alert('Ocorreu um erro a mensagem não foi enviada, por favor tente mais tarde!');", true);
        }


    }
}
