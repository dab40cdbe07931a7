/*
 * Checks the home page and the image page. The home page reads featured slots from Destaques, each
 * with its content and that content's menu. The image page serves bytes stored in Imagens. The
 * first test fills positions 1, 2 and 5 only, so empty slots must render nothing. Site.Cliente
 * does not follow redirects, so the redirect itself can be asserted.
 */
using System.Net;
using Xunit;

/// <summary>
/// Página inicial com os destaques (Default.aspx) e página de imagens (imagem.aspx).
/// </summary>
public class DefaultTests
{
    /// <summary>
    /// Holds the same ten bytes as the X'…' literal inserted into Imagens, so the image page must
    /// return the stored blob unchanged.
    /// </summary>
    static readonly byte[] Png = { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A, 0x00, 0x2A };

    [Fact]
    public void MostraOsDestaquesDasPosicoesCadastradas()
    {
        Site.Base(@"INSERT INTO Imagens VALUES (7, X'89504E470D0A1A0A002A');
            INSERT INTO Menus (ID, IDTipoMenu, Nome) VALUES (1, 2, 'Noticias'), (2, 1, 'Revista');
            INSERT INTO Conteudos (ID, IDMenu, IDImagem, Titulo, Destaque, Data) VALUES
                (1, 1, NULL, 'Congresso anual', 'Inscricoes abertas', '2026-11-05'),
                (2, 1, NULL, 'Curso de verao', 'Vagas limitadas', '2026-11-06'),
                (3, 2, 7, 'Edicao 10', 'Edicao de dezembro', '2026-12-01');
            INSERT INTO Destaques VALUES (1, 1), (2, 2), (5, 3);");

        string html = Site.Ler("");

        // Content 1 has no IDImagem, so this slot points at imagem.aspx?id=0.
        Assert.Matches(@"imagem\.aspx\?id=0"".*\s*<h6>\s*Noticias</h6>\s*<h3>\s*Congresso anual</h3>\s*<p>\s*<a href=""conteudo\.aspx\?idMenu=1"">Inscricoes abertas</a>", html);
        Assert.Matches(@"06/11/2026\s*</p>\s*<span class=""titulo"">Curso de verao</span><span class=""resumo"">Vagas limitadas</span>", html);
        Assert.Matches(@"<a href=""conteudo\.aspx\?IdMenu=2"">\s*<img src=""imagem\.aspx\?id=7"".*\s*</a>\s*<p><strong>Revista</strong>\s*<br />\s*\(Edicao de dezembro\)", html);
        // Splitting on the marker gives two pieces only when it occurs once, so exactly one slot
        // shows that element.
        Assert.Equal(2, html.Split("class=\"hora\"").Length);
    }

    [Fact]
    public void QuintoDestaqueSemImagemMostraImagemZero()
    {
        Site.Base(@"INSERT INTO Menus (ID, IDTipoMenu, Nome) VALUES (2, 1, 'Revista');
            INSERT INTO Conteudos (ID, IDMenu, Titulo, Destaque) VALUES (3, 2, 'Edicao 11', 'Edicao de janeiro');
            INSERT INTO Destaques VALUES (5, 3);");

        // Content 3 has no image here, so the fifth slot's img points at id 0 and uses the menu
        // name as its alt text.
        Assert.Contains(@"<img src=""imagem.aspx?id=0"" alt=""Revista""", Site.Ler(""));
    }

    [Fact]
    public void ImagemDevolveOsBytesGravados()
    {
        Site.Base("INSERT INTO Imagens VALUES (7, X'89504E470D0A1A0A002A');");

        // The response is read as raw bytes rather than a string, so the blob can be compared byte
        // for byte with Png.
        HttpResponseMessage resposta = Site.Cliente.GetAsync("imagem.aspx?id=7").Result;

        Assert.Equal("image/png", resposta.Content.Headers.ContentType.MediaType);
        Assert.Equal(Png, resposta.Content.ReadAsByteArrayAsync().Result);
    }

    [Theory]
    [InlineData("imagem.aspx?id=8")]
    [InlineData("imagem.aspx")]
    public void ImagemInexistenteRedirecionaParaSemImagem(string url)
    {
        Site.Base("");

        HttpResponseMessage resposta = Site.Cliente.GetAsync(url).Result;

        // Both an unknown id and a missing id must answer 302 to the placeholder image. That image
        // must itself exist and answer 200.
        Assert.Equal(HttpStatusCode.Found, resposta.StatusCode);
        Assert.Equal("/i/semimagem.gif", resposta.Headers.Location.OriginalString);
        Assert.Equal(HttpStatusCode.OK, Site.Cliente.GetAsync(resposta.Headers.Location).Result.StatusCode);
    }
}
