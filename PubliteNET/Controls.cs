using System.Web.UI.WebControls;

namespace PubliteNET.Controls
{
    /// <summary>
    /// Lista de seleção que carrega os seus itens da base.
    /// </summary>
    public class FacadeDropDownList : DropDownList
    {
        /// <summary>
        /// Carrega como itens os registros da tabela de T (texto Nome, valor ID), depois de um item vazio.
        /// </summary>
        public void LoadItems<T>() where T : new()
        {
            this.DataSource = Facade.Consultar(new T());
            this.DataTextField = "Nome";
            this.DataValueField = "ID";
            this.DataBind();
            this.Items.Insert(0, string.Empty);
        }
    }
}
