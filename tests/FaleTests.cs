/*
 * Checks the contact form, which sends mail to the site's mail server. Each message the server
 * receives is written to logs/mail.log, which the tests read back. Tests count the messages before
 * and after posting, so earlier entries in the log do not affect the result.
 */
using System.Text;
using Xunit;

/// <summary>
/// Formulário de contato (fale.aspx), que envia e-mail ao servidor de e-mail do site (logs/mail.log).
/// </summary>
public class FaleTests
{
    /// <summary>
    /// Formulário preenchido, com o campo informado alterado.
    /// </summary>
    static Dictionary<string, string> Formulario(string campo = "txtNome", string valor = "Maria Souza")
    {
        return new Dictionary<string, string>
        {
            ["txtNome"] = "Maria Souza",
            ["txtEmail"] = "maria@cliente.example",
            ["txtAssunto"] = "Cursos de 2027",
            ["txtProfissao"] = "Nutricionista",
            ["txtCidadeEstado"] = "Recife/PE",
            ["ddlDestino"] = "cursos@instituto.example",
            ["txtMensagem"] = "Quando abrem as inscricoes?",
            [campo] = valor
        };
    }

    static string[] Mensagens()
    {
        // The log is split on the separator line written before each message. Skip(1) drops the
        // text that precedes the first separator.
        return File.ReadAllText(Path.Combine(Site.Raiz, "logs/mail.log")).Split("---------- MESSAGE FOLLOWS ----------").Skip(1).ToArray();
    }

    [Fact]
    public void EnviaAMensagemAoDestino()
    {
        int enviadas = Mensagens().Length;

        Assert.Equal("Mensagem enviada com sucesso!", Site.Enviar("fale.aspx", Formulario()));

        string[] mensagens = Mensagens();
        Assert.Equal(enviadas + 1, mensagens.Length);
        string mensagem = mensagens.Last();
        // Each logged line is wrapped as b'...', so the expected header text includes that
        // wrapping.
        Assert.Contains("b'From: \"Maria Souza\" <maria@cliente.example>'", mensagem);
        Assert.Contains("b'To: cursos@instituto.example'", mensagem);
        Assert.Contains("b'Subject: [FALE CONOSCO] - Cursos de 2027'", mensagem);
        Assert.Contains("b'Content-Type: text/html; charset=utf-8'", mensagem);
        // The body follows the empty b'' line. Each b'...' line loses its two-character prefix and
        // its closing quote, then the joined base64 is decoded as UTF-8.
        string corpo = Encoding.UTF8.GetString(Convert.FromBase64String(string.Concat(
            mensagem.Split("b''")[1].Split('\n').Where(linha => linha.StartsWith("b'")).Select(linha => linha[2..^1]))));
        Assert.Matches(@"<td>Maria Souza</td>[\s\S]*<td>maria@cliente.example</td>[\s\S]*<td>Nutricionista</td>[\s\S]*" +
            @"<td>Recife/PE</td>[\s\S]*<td>Cursos de 2027</td>[\s\S]*<td>Quando abrem as inscricoes\?</td>", corpo);
    }

    [Fact]
    public void RecusaMensagemVaziaEAvisaQuandoOServidorNaoResponde()
    {
        int enviadas = Mensagens().Length;

        Assert.Equal("Informe a Mensagem!", Site.Enviar("fale.aspx", Formulario("txtMensagem", "")));
        // The empty message is rejected before any send, so the log count must stay the same.
        Assert.Equal(enviadas, Mensagens().Length);

        // Stopping the mail server through its pid file makes the send fail. The finally block
        // restarts it so that later tests can still send.
        Site.Executar("kill $(cat logs/mail.pid)");
        try
        {
            Assert.Equal("Ocorreu um erro a mensagem não foi enviada, por favor tente mais tarde!", Site.Enviar("fale.aspx", Formulario()));
        }
        finally
        {
            Site.Executar("./site.sh mail");
        }
    }
}
