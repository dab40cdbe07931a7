using System;

namespace PubliteNET.ValueObject
{
    /// <summary>
    /// Conteúdo em destaque na página inicial (tabela Destaques).
    /// </summary>
    public class Destaques
    {
        /// <summary>
        /// Posição do destaque na página inicial, de 1 a 5.
        /// </summary>
        public int? Posicao { get; set; }

        /// <summary>
        /// Conteúdo destacado.
        /// </summary>
        public int? IDConteudo { get; set; }
    }

    /// <summary>
    /// Conteúdo de um menu (tabela Conteudos).
    /// </summary>
    public class Conteudos
    {
        public int? ID { get; set; }
        public int? IDMenu { get; set; }
        public int? IDImagem { get; set; }
        public string Titulo { get; set; }

        /// <summary>
        /// Resumo exibido nos destaques.
        /// </summary>
        public string Destaque { get; set; }
        public string Texto { get; set; }
        public string Autor { get; set; }
        public DateTime? Data { get; set; }

        /// <summary>
        /// Conteúdo exibido quando o menu é aberto.
        /// </summary>
        public bool? Principal { get; set; }
        public bool? Ativado { get; set; }
    }

    /// <summary>
    /// Menu do site (tabela Menus).
    /// </summary>
    public class Menus
    {
        public int? ID { get; set; }
        public string Nome { get; set; }
        public short? IDTipoMenu { get; set; }
    }

    /// <summary>
    /// Tipos de menu, valores da coluna Menus.IDTipoMenu.
    /// </summary>
    public enum TiposMenusEnum
    {
        /// <summary>
        /// Menu com vários conteúdos (notícias).
        /// </summary>
        Multiplo = 2
    }

    /// <summary>
    /// Imagem guardada na base (tabela Imagens).
    /// </summary>
    public class Imagens
    {
        public int? ID { get; set; }
        public byte[] Imagem { get; set; }
    }

    /// <summary>
    /// Enquete (tabela Enquetes).
    /// </summary>
    public class Enquetes
    {
        public int? ID { get; set; }

        /// <summary>
        /// Enquete exibida quando nenhuma é informada.
        /// </summary>
        public bool? Principal { get; set; }
        public string Pergunta { get; set; }
        public DateTime? Data { get; set; }
    }

    /// <summary>
    /// Resposta de uma enquete e os seus votos (tabela EnquetesRespostas).
    /// </summary>
    public class EnquetesRespostas
    {
        public int? IDEnquete { get; set; }
        public string Resposta { get; set; }
        public int? Votos { get; set; }
    }

    /// <summary>
    /// Tipo de cliente, a profissão (tabela TiposClientes).
    /// </summary>
    public class TiposClientes
    {
        public short? ID { get; set; }
        public string Nome { get; set; }
    }

    /// <summary>
    /// Cliente cadastrado pelo site (tabela Clientes).
    /// </summary>
    public class Clientes
    {
        public string Nome { get; set; }
        public string Email { get; set; }
        public string Telefone { get; set; }

        /// <summary>
        /// Número do registro profissional.
        /// </summary>
        public string NumeroIdentificacao { get; set; }

        /// <summary>
        /// Conselho regional do registro profissional.
        /// </summary>
        public string Status { get; set; }
        public bool? Ativado { get; set; }
        public short? IDTipoCliente { get; set; }
    }
}
