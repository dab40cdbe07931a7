/*
 * Checks the poll results page. With no id it shows the poll marked Principal, lists each answer's
 * votes and share of the total, and links the other polls.
 */
using Xunit;

/// <summary>
/// Resultado das enquetes (enquete.aspx).
/// </summary>
public class EnqueteTests
{
    [Fact]
    public void MostraAEnquetePrincipalComVotosEPorcentagens()
    {
        Site.Base(@"INSERT INTO Enquetes VALUES (1, 'Gosta do site?', '2026-12-01', 1), (2, 'Le a revista?', '2026-11-01', 0);
            INSERT INTO EnquetesRespostas (IDEnquete, Resposta, Votos) VALUES (1, 'Sim', 3), (1, 'Nao', 1), (2, 'Sim', 0), (2, 'Nao', 0);");

        string html = Site.Ler("enquete.aspx");

        Assert.Contains("<h3>Gosta do site?</h3>", html);
        // Each share is votes over the total with two decimals: 3 of 4 gives 75.00% and 1 of 4
        // gives 25.00%.
        Assert.Matches(@"<b>Sim</b> - 3 voto\(s\)<br /><table width=""75%"".*<td>75\.00%</td>.*<b>Nao</b> - 1 voto\(s\)<br />.*<td>25\.00%</td>", html);
        Assert.Contains("Total de votos: <b>4</b>", html);
        Assert.Matches(@"Veja também \.:.*<a href=""enquete\.aspx\?id=2"">01/11/2026 - Le a revista\?</a>", html);

        html = Site.Ler("enquete.aspx?id=2");

        // A poll whose total is zero must still render, showing 0.00% for each answer.
        Assert.Matches(@"<h3>Le a revista\?</h3><p><b>Sim</b> - 0 voto\(s\)<br />.*<td>0\.00%</td>.*Total de votos: <b>0</b>", html);
    }

    [Fact]
    public void SemEnquete()
    {
        Site.Base("");

        Assert.Contains("<p>Nenhuma enquete encontrada.</p>", Site.Ler("enquete.aspx"));
    }
}
