/*
 * Drives the registration form through Site. Each test seeds the two professions, posts a filled
 * form, then reads back the alert text and the Clientes rows through sqlite3. Formulario returns a
 * valid form in which one field can be overridden, so each rejection changes exactly one value.
 */
using Xunit;

/// <summary>
/// Formulário de cadastro (cadastre.aspx).
/// </summary>
public class CadastreTests
{
    const string Tipos = "INSERT INTO TiposClientes VALUES (1, 'Nutricionista'), (2, 'Estudante');";
    const string Clientes = "SELECT Nome, Email, Telefone, NumeroIdentificacao, Status, IDTipoCliente, Ativado FROM Clientes;";

    /// <summary>
    /// Formulário preenchido, com o campo informado alterado.
    /// </summary>
    static Dictionary<string, string> Formulario(string campo = "txtNome", string valor = "Maria Souza")
    {
        // The override entry comes last in the initializer, so it replaces the default for that
        // key. The expected row below shows txtRegistroProfissional landing in NumeroIdentificacao
        // and ddlCRN in Status.
        return new Dictionary<string, string>
        {
            ["txtNome"] = "Maria Souza",
            ["txtEmail"] = "maria@cliente.example",
            ["txtTelefone"] = "81 5555-0101",
            ["txtRegistroProfissional"] = "12345",
            ["ddlCRN"] = "CRN-6",
            ["fddlTiposClientes"] = "2",
            [campo] = valor
        };
    }

    [Fact]
    public void CadastraOCliente()
    {
        Site.Base(Tipos);

        // The blank first option matches the empty item that LoadItems inserts ahead of the
        // data-bound rows.
        Assert.Matches("<option value=\"\"></option>\\s*<option value=\"1\">Nutricionista</option>\\s*<option value=\"2\">Estudante</option>",
            Site.Ler("cadastre.aspx"));
        Assert.Equal("Cadastro efetuado com sucesso!", Site.Enviar("cadastre.aspx", Formulario()));
        // sqlite3 joins columns with | and ends each row with a newline, so the trailing 1 is the
        // stored Ativado value.
        Assert.Equal("Maria Souza|maria@cliente.example|81 5555-0101|12345|CRN-6|2|1\n", Site.Sql(Clientes));
    }

    [Fact]
    public void RecusaEmailRepetidoEFormularioIncompleto()
    {
        Site.Base(Tipos);
        Site.Enviar("cadastre.aspx", Formulario());
        // Snapshot taken after one valid sign-up. The final assert compares against it to prove
        // that none of the three rejected posts added or changed a row.
        string clientes = Site.Sql(Clientes);

        // Same e-mail with a different name, so only the duplicate-e-mail check can reject it.
        Assert.Equal("E-mail já cadastrado!", Site.Enviar("cadastre.aspx", Formulario("txtNome", "Outra Pessoa")));
        Assert.Equal("Informe o Nome!", Site.Enviar("cadastre.aspx", Formulario("txtNome", "")));
        Assert.Equal("Informe a Profissão!", Site.Enviar("cadastre.aspx", Formulario("fddlTiposClientes", "")));
        Assert.Equal(clientes, Site.Sql(Clientes));
    }
}
