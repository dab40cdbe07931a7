using System.Diagnostics;
using System.Text.RegularExpressions;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Acesso ao site em execução (./site.sh test) e à sua base.
/// </summary>
public static class Site
{
    /// <summary>
    /// Raiz do projeto.
    /// </summary>
    public static readonly string Raiz = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../.."));

    public static readonly HttpClient Cliente = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false })
    {
        BaseAddress = new Uri("http://127.0.0.1:8080/")
    };

    /// <summary>
    /// Esvazia as tabelas da base e executa os comandos SQL informados.
    /// </summary>
    public static void Base(string sql)
    {
        Sql("DELETE FROM Destaques; DELETE FROM Conteudos; DELETE FROM Menus; DELETE FROM Imagens; DELETE FROM EnquetesRespostas; " +
            "DELETE FROM Enquetes; DELETE FROM Clientes; DELETE FROM TiposClientes;" + sql);
    }

    /// <summary>
    /// Executa os comandos SQL na base do site e devolve o que o sqlite3 escrever.
    /// </summary>
    public static string Sql(string sql)
    {
        return Executar("sqlite3 src/App_Data/PubliteNET.db", sql);
    }

    /// <summary>
    /// Executa um comando do bash na raiz do projeto e devolve a sua saída.
    /// </summary>
    public static string Executar(string comando, string entrada = "")
    {
        ProcessStartInfo inicio = new ProcessStartInfo("bash", new[] { "-c", comando })
        {
            WorkingDirectory = Raiz,
            RedirectStandardInput = true,
            RedirectStandardOutput = true
        };
        using Process processo = Process.Start(inicio);
        processo.StandardInput.Write(entrada);
        processo.StandardInput.Close();
        string saida = processo.StandardOutput.ReadToEnd();
        processo.WaitForExit();
        return saida;
    }

    public static string Ler(string url)
    {
        return Cliente.GetStringAsync(url).Result;
    }

    /// <summary>
    /// Abre a página, preenche os campos e clica em ibtnEnviar; devolve o alerta da resposta.
    /// </summary>
    public static string Enviar(string pagina, Dictionary<string, string> campos)
    {
        string html = Cliente.GetStringAsync(pagina).Result;
        foreach (Match oculto in Regex.Matches(html, "type=\"hidden\" name=\"([^\"]+)\" id=\"[^\"]+\" value=\"([^\"]*)\""))
            campos[oculto.Groups[1].Value] = oculto.Groups[2].Value;
        campos["ibtnEnviar.x"] = "1";
        campos["ibtnEnviar.y"] = "1";
        html = Cliente.PostAsync(pagina, new FormUrlEncodedContent(campos)).Result.Content.ReadAsStringAsync().Result;
        return Regex.Match(html, @"window\.alert\('([^']*)'\)").Groups[1].Value;
    }
}
