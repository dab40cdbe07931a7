using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Reflection;
using Mono.Data.Sqlite;
using PubliteNET.ValueObject;

namespace PubliteNET
{
    /// <summary>
    /// Ponto único de acesso aos dados do site.
    /// </summary>
    public static class Facade
    {
        /// <summary>
        /// Lê o destaque da posição informada, com o seu conteúdo e o menu do conteúdo.
        /// </summary>
        /// <param name="destaques">Destaque com a posição informada em Item.Posicao.</param>
        /// <returns>O destaque, ou null se não houver destaque na posição.</returns>
        public static DataTransferObject.Destaques DestaqueLer(DataTransferObject.Destaques destaques)
        {
            destaques.Item = Ler(destaques.Item);
            if (destaques.Item == null)
                return null;

            destaques.Conteudo.Item = Ler(new Conteudos { ID = destaques.Item.IDConteudo });
            destaques.Conteudo.Menu = Ler(new Menus { ID = destaques.Conteudo.Item.IDMenu });
            return destaques;
        }

        /// <summary>
        /// Lê a imagem com o ID informado, ou null.
        /// </summary>
        public static Imagens ImagensLer(Imagens imagem)
        {
            return Ler(imagem);
        }

        /// <summary>
        /// Lê o menu com o ID informado, ou null.
        /// </summary>
        public static Menus MenusLer(Menus menu)
        {
            return Ler(menu);
        }

        /// <summary>
        /// Lê o conteúdo que atende ao que foi informado, ou null.
        /// </summary>
        public static Conteudos ConteudosLer(Conteudos conteudo)
        {
            return Ler(conteudo);
        }

        /// <summary>
        /// Lista os conteúdos que atendem ao que foi informado.
        /// </summary>
        public static DataSet ConteudosListarDataSet(Conteudos conteudo)
        {
            return Consultar(conteudo);
        }

        /// <summary>
        /// Lista todos os menus com o seu nível na árvore (0 no topo).
        /// </summary>
        public static DataSet MenusListarTodos()
        {
            return Executar(
                @"WITH RECURSIVE Arvore (ID, Nivel) AS (
                    SELECT ID, 0 FROM Menus WHERE IDMenu IS NULL
                    UNION ALL
                    SELECT Menus.ID, Arvore.Nivel + 1 FROM Menus JOIN Arvore ON Menus.IDMenu = Arvore.ID)
                  SELECT Menus.ID, Menus.IDMenu, Menus.Nome, Menus.URL, Menus.Target, Arvore.Nivel
                  FROM Menus JOIN Arvore ON Menus.ID = Arvore.ID ORDER BY Menus.ID");
        }

        /// <summary>
        /// Lê a enquete que atende ao que foi informado em Item, com as suas respostas.
        /// </summary>
        /// <returns>A enquete, ou null se nenhuma atender.</returns>
        public static DataTransferObject.Enquetes EnquetesLer(DataTransferObject.Enquetes enquete)
        {
            enquete.Item = Ler(enquete.Item);
            if (enquete.Item == null)
                return null;

            enquete.ListaEnquetesRespostas = Listar(new EnquetesRespostas { IDEnquete = enquete.Item.ID });
            return enquete;
        }

        /// <summary>
        /// Lista as enquetes que atendem ao que foi informado (todas, se nada for informado).
        /// </summary>
        public static IList<Enquetes> EnqueteListar(Enquetes enquete)
        {
            return Listar(enquete);
        }

        /// <summary>
        /// Lê o cliente com o e-mail informado, ou null.
        /// </summary>
        public static Clientes ClientesLer(Clientes cliente)
        {
            return Ler(cliente);
        }

        /// <summary>
        /// Cadastra o cliente.
        /// </summary>
        public static void ClientesIncluir(Clientes cliente)
        {
            List<PropertyInfo> campos = Preenchidos(cliente);
            Executar(string.Format("INSERT INTO Clientes ({0}) VALUES (@{1})",
                string.Join(", ", campos.Select(c => c.Name)),
                string.Join(", @", campos.Select(c => c.Name))), cliente);
        }

        /// <summary>
        /// Lê o primeiro registro da tabela de T que atende ao filtro, ou null.
        /// </summary>
        private static T Ler<T>(T filtro) where T : class, new()
        {
            return Listar(filtro).FirstOrDefault();
        }

        /// <summary>
        /// Lista os registros da tabela de T que atendem ao filtro, copiando cada coluna
        /// para a propriedade de mesmo nome.
        /// </summary>
        private static List<T> Listar<T>(T filtro) where T : new()
        {
            List<T> lista = new List<T>();
            foreach (DataRow linha in Consultar(filtro).Tables[0].Rows)
            {
                T item = new T();
                foreach (DataColumn coluna in linha.Table.Columns)
                {
                    PropertyInfo propriedade = typeof(T).GetProperty(coluna.ColumnName);
                    if (propriedade != null && linha[coluna] != DBNull.Value)
                        propriedade.SetValue(item, Convert.ChangeType(linha[coluna], Nullable.GetUnderlyingType(propriedade.PropertyType) ?? propriedade.PropertyType), null);
                }
                lista.Add(item);
            }
            return lista;
        }

        /// <summary>
        /// Consulta a tabela de mesmo nome que a classe do filtro, filtrando pelas propriedades preenchidas.
        /// </summary>
        internal static DataSet Consultar(object filtro)
        {
            List<PropertyInfo> campos = Preenchidos(filtro);
            string sql = "SELECT * FROM " + filtro.GetType().Name;
            if (campos.Count > 0)
                sql += " WHERE " + string.Join(" AND ", campos.Select(c => c.Name + " = @" + c.Name));
            return Executar(sql, filtro);
        }

        /// <summary>
        /// Propriedades do objeto que têm valor.
        /// </summary>
        private static List<PropertyInfo> Preenchidos(object item)
        {
            return item.GetType().GetProperties().Where(p => p.GetValue(item, null) != null).ToList();
        }

        /// <summary>
        /// Executa o comando, com as propriedades preenchidas do item como parâmetros, e devolve as tabelas lidas.
        /// </summary>
        private static DataSet Executar(string sql, object item = null)
        {
            using (SqliteConnection conexao = new SqliteConnection(ConfigurationManager.ConnectionStrings["PubliteNET"].ConnectionString))
            using (SqliteCommand comando = new SqliteCommand(sql, conexao))
            {
                foreach (PropertyInfo campo in item == null ? new List<PropertyInfo>() : Preenchidos(item))
                    comando.Parameters.AddWithValue("@" + campo.Name, campo.GetValue(item, null));

                DataSet ds = new DataSet();
                new SqliteDataAdapter(comando).Fill(ds);
                return ds;
            }
        }
    }
}
