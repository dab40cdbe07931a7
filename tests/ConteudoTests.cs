/*
 * Checks the per-menu content page and the site map against a fixed menu tree: two root menus,
 * with two children under the first. One child is an external link opened in a new window.
 * Conteudos adds five texts: three active ones under the first menu, with one marked Principal,
 * one inactive text, and one text under the second menu. Each test resets the base through
 * Site.Base before reading pages.
 */
using Xunit;

/// <summary>
/// Página de conteúdo por menu (conteudo.aspx) e mapa do site (mapa.aspx).
/// </summary>
public class ConteudoTests
{
    const string Menus = @"INSERT INTO Menus (ID, IDMenu, IDTipoMenu, Nome, URL, Target) VALUES
        (1, NULL, 2, 'Noticias', NULL, NULL), (2, NULL, 1, 'Quem somos', NULL, NULL),
        (3, 1, 1, 'Eventos', 'http://eventos.example/', '_blank'), (4, 1, 1, 'Cursos', NULL, NULL);";

    /// <summary>
    /// The constant starts with the Menus inserts, so a single Site.Base call loads both tables in
    /// order.
    /// </summary>
    const string Conteudos = Menus + @"INSERT INTO Conteudos (ID, IDMenu, Titulo, Texto, Autor, Data, Principal, Ativado) VALUES
        (1, 1, 'Congresso anual', 'Texto do congresso', 'Redacao', '2026-11-05', 1, 1),
        (2, 1, 'Curso de verao', 'Texto do curso', 'Ana Lima', '2026-11-06', 0, 1),
        (3, 1, 'Nova sede', 'Texto da sede', 'Rui Melo', '2026-11-07', 0, 1),
        (4, 1, 'Noticia antiga', 'Texto antigo', 'Rui Melo', '2020-01-01', 0, 0),
        (5, 2, 'Nossa historia', 'Texto da historia', 'Bia Reis', '2026-10-01', 1, 1);";

    [Fact]
    public void MostraOConteudoPrincipalEOsDemaisDoMenu()
    {
        Site.Base(Conteudos);

        string html = Site.Ler("conteudo.aspx?IDMenu=1");

        // With no IDConteudo the page shows the menu's Principal text. The date stored as
        // 2026-11-05 comes out as 05/11/2026.
        Assert.Matches(@"<h2>Noticias</h2>\s*<h3>Congresso anual</h3>\s*<p>Texto do congresso</p>\s*<p><i><font color=""#ff0000"">Fonte: Redacao</font></i></p>\s*<p><b>05/11/2026</b></p>", html);
        Assert.Contains("Mais notícias .:", html);
        Assert.Contains("<a href=\"conteudo.aspx?IDMenu=1&IDConteudo=2\" class=\"maisconteudo\">&raquo; Curso de verao</a>", html);
        Assert.Contains("<a href=\"conteudo.aspx?IDMenu=1&IDConteudo=3\" class=\"maisconteudo\">&raquo; Nova sede</a>", html);
        // Content 4 has Ativado = 0, so it is left out of the list of other texts.
        Assert.DoesNotContain("Noticia antiga", html);

        // Asking for a specific IDConteudo swaps roles: that text is shown, and the Principal one
        // moves into the list of links.
        html = Site.Ler("conteudo.aspx?IDMenu=1&IDConteudo=2");

        Assert.Matches(@"<h3>Curso de verao</h3>\s*<p>Texto do curso</p>\s*.*Fonte: Ana Lima.*\s*<p><b>06/11/2026</b></p>", html);
        Assert.Contains("IDConteudo=1\" class=\"maisconteudo\">&raquo; Congresso anual</a>", html);
    }

    [Fact]
    public void MenuSemConteudoOuSemIDMenuEMenuDeOutroTipo()
    {
        Site.Base(Conteudos);

        string html = Site.Ler("conteudo.aspx?IDMenu=2");
        // Menu 2 has IDTipoMenu 1, not Multiplo, so only its single text appears, with no list
        // before the end of the body.
        Assert.Matches(@"<h2>Quem somos</h2>\s*<h3>Nossa historia</h3>\s*<p>Texto da historia</p>\s*</body>", html);

        html = Site.Ler("conteudo.aspx?IDMenu=4");
        // Menu 4 has no content, so the page falls back to a fixed heading and a no-text message.
        Assert.Matches(@"<h2>CYNEREX</h2>\s*<h3>Instituto Modelo</h3>\s*<p>Nenhum texto cadastrado.</p>\s*</body>", html);

        html = Site.Ler("conteudo.aspx");
        // Without IDMenu in the query string, the page reports that the menu was not found.
        Assert.Matches(@"<p>Menu não encontrado!</p>\s*</body>", html);
    }

    [Fact]
    public void MapaMostraOsMenusAninhados()
    {
        Site.Base(Menus);

        string html = Site.Ler("mapa.aspx");

        // Nesting follows IDMenu. A menu with a URL links there and carries its Target. Otherwise
        // it links to conteudo.aspx with its own ID.
        Assert.Contains("<ul class=\"mapa\"><li class=\"mapa\"><a href=\"conteudo.aspx?IDMenu=1\" title=\"Noticias\" >Noticias</a>" +
            "<ul class=\"mapa\"><li class=\"mapa\"><a href=\"http://eventos.example/\" title=\"Eventos\" target=\"_blank\">Eventos</a></li>" +
            "<li class=\"mapa\"><a href=\"conteudo.aspx?IDMenu=4\" title=\"Cursos\" >Cursos</a></li></ul></li>" +
            "<li class=\"mapa\"><a href=\"conteudo.aspx?IDMenu=2\" title=\"Quem somos\" >Quem somos</a></li></ul>", html);
    }

    [Fact]
    public void MapaSemMenus()
    {
        // An empty script leaves every table empty after the DELETEs that Site.Base runs first.
        Site.Base("");

        Assert.Contains("<p>Nenhum menu encontrado.</p>", Site.Ler("mapa.aspx"));
    }
}
