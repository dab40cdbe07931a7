/*
 * Checks that ambiente.aspx prints the server's machine name and the page's physical path, each
 * followed by a line break.
 */
using Xunit;

public class AmbienteTests
{
    [Fact]
    public void MostraMaquinaECaminhoDaPagina()
    {
        string html = Site.Ler("ambiente.aspx");

        Assert.Contains(Environment.MachineName + "<br />" + Path.Combine(Site.Raiz, "src", "ambiente.aspx") + "<br />", html);
    }
}
