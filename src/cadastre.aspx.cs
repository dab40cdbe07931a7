/*
 * Handles a registration form. On first load it fills the client-type drop-down. On submit it
 * checks the required fields, looks up an existing client by e-mail, and inserts a new active
 * client only when no client has that e-mail. Every outcome is reported to the browser as an alert
 * script registered under the key "cadastrese".
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using PubliteNET.ValueObject;
using PubliteNET.Controls;

public partial class cadastre : System.Web.UI.Page
{
    /// <summary>
    /// Evento acionado quando a página é carregada
    /// </summary>
    /// <param name="sender">Objeto utilizado.</param>
    /// <param name="e">Evento acionado quando a página é carregada.</param>
    protected void Page_Load(object sender, EventArgs e)
    {
        //Se a página não estiver em processamento.
        if (!IsPostBack)
        {
            // The generic argument decides what LoadItems fills the drop-down with. It runs only
            // on the first request, so the user's selection survives the submit.
            this.fddlTiposClientes.LoadItems<TiposClientes>();
        }
    }

    /// <summary>
    /// Evento acionado quando é clicado no botão enviar.
    /// </summary>
    /// <param name="sender">Objeto utilizado.</param>
    /// <param name="e">Evento acionado quando é clicado no botão enviar.</param>
    protected void ibtnEnviar_Click(object sender, System.Web.UI.ImageClickEventArgs e)
    {
        // Validation stops at the first empty required field, checked in the order name, e-mail,
        // profession and phone, and moves browser focus to that field.
        if (string.IsNullOrEmpty(txtNome.Text))
        {
            ClientScript.RegisterStartupScript(this.GetType(), "cadastrese", "window.alert('Informe o Nome!');document.getElementById('txtNome').focus();", true);
            return;
        }

        if (string.IsNullOrEmpty(txtEmail.Text))
        {
            ClientScript.RegisterStartupScript(this.GetType(), "cadastrese", "window.alert('Informe o E-mail!');document.getElementById('txtEmail').focus();", true);
            return;
        }

        if (string.IsNullOrEmpty(this.fddlTiposClientes.SelectedValue))
        {
            ClientScript.RegisterStartupScript(this.GetType(), "cadastrese", "window.alert('Informe a Profissão!');document.getElementById('fddlTiposClientes').focus();", true);
            return;
        }

        if (string.IsNullOrEmpty(txtTelefone.Text))
        {
            ClientScript.RegisterStartupScript(this.GetType(), "cadastrese", "window.alert('Informe o Telefone!');document.getElementById('txtTelefone').focus();", true);
            return;
        }

        try
        {
            // This is the duplicate check: a Clientes carrying only the trimmed e-mail is passed
            // to ClientesLer, and a null result means the address is free. In that case a new
            // object is built for the insert.
            Clientes cliente = new Clientes();
            cliente.Email = txtEmail.Text.Trim();
            cliente = PubliteNET.Facade.ClientesLer(cliente);
            if (cliente == null)
            {
                cliente = new Clientes();
                cliente.Nome = txtNome.Text.Trim();
                cliente.Email = txtEmail.Text.Trim();
                cliente.Telefone = txtTelefone.Text.Trim();

                // The registration number and the value from ddlCRN are set only when present;
                // otherwise they keep the new object's defaults.
                if (!string.IsNullOrEmpty(txtRegistroProfissional.Text))
                    cliente.NumeroIdentificacao = txtRegistroProfissional.Text.Trim();

                if (!string.IsNullOrEmpty(ddlCRN.SelectedValue))
                    cliente.Status = ddlCRN.SelectedValue;

                cliente.Ativado = true;
                // The drop-down values must parse as Int16. A non-numeric or out-of-range value
                // throws here and ends in the generic error alert.
                cliente.IDTipoCliente = Int16.Parse(this.fddlTiposClientes.SelectedValue);

                PubliteNET.Facade.ClientesIncluir(cliente);

                // After a successful insert the script resets the form in the browser.
                ClientScript.RegisterStartupScript(this.GetType(), "cadastrese", "window.alert('Cadastro efetuado com sucesso!');document.forms[0].reset();", true);
            }
            else
            {
                ClientScript.RegisterStartupScript(this.GetType(), "cadastrese", "window.alert('E-mail já cadastrado!');document.getElementById('txtEmail').focus();", true);
            }
        }
        catch
        {
            // An exception from the lookup, the parse or the insert is swallowed and shown only as
            // a generic failure message.
            ClientScript.RegisterStartupScript(this.GetType(), "cadastrese", "window.alert('Ocorreu um erro seu cadastro não foi efetuado, por favor tente mais tarde!');", true);
        }
    }
}
