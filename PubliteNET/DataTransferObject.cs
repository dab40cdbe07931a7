using System.Collections.Generic;

namespace PubliteNET.DataTransferObject
{
    /// <summary>
    /// Destaque da página inicial com o conteúdo destacado.
    /// </summary>
    public class Destaques
    {
        public Destaques()
        {
            Item = new ValueObject.Destaques();
            Conteudo = new Conteudos();
        }

        public ValueObject.Destaques Item { get; set; }
        public Conteudos Conteudo { get; set; }
    }

    /// <summary>
    /// Conteúdo com o seu menu.
    /// </summary>
    public class Conteudos
    {
        public ValueObject.Conteudos Item { get; set; }
        public ValueObject.Menus Menu { get; set; }
    }

    /// <summary>
    /// Imagem guardada na base.
    /// </summary>
    public class Imagens
    {
        public Imagens()
        {
            Item = new ValueObject.Imagens();
        }

        public ValueObject.Imagens Item { get; set; }
    }

    /// <summary>
    /// Enquete com as suas respostas.
    /// </summary>
    public class Enquetes
    {
        public Enquetes()
        {
            Item = new ValueObject.Enquetes();
        }

        public ValueObject.Enquetes Item { get; set; }
        public IList<ValueObject.EnquetesRespostas> ListaEnquetesRespostas { get; set; }
    }
}
