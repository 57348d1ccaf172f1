using System.Data;
using Meus_Controles;
using Mestre.classes;

namespace estoque
{
    /// <summary>
    /// Ordem de produção. A tela em si não faz parte destes arquivos: aqui fica só o que a
    /// Requisição de Materiais chama, a tela aberta (op_01_00) e a recarga dos itens da ordem que
    /// ela mostra, depois que uma requisição parcial marca os itens que retirou.
    /// </summary>
    public partial class Op_01_00 : Form_pai2
    {
        public static Op_01_00 op_01_00;
        public int Empresa = Mestre.Properties.Settings.Default.SettingEmpresa;
        public DataTable dtItensOrdem = new DataTable();
        int ordem;
        comandos_sql Consulta_SQL = new comandos_sql();

        public Op_01_00(int ordem)
        {
            op_01_00 = this;
            this.ordem = ordem;
            label_Controles.Text = "ORDEM DE PRODUÇÃO " + ordem.ToString();
            CarregaItensOrdem();
        }

        /// <summary>
        /// Recarrega os itens (uso 19) da ordem. A quantidade do item da ordem fica em unitario; a
        /// coluna despesa guarda o número da requisição que o retirou (0 enquanto nenhuma).
        /// </summary>
        public void CarregaItensOrdem()
        {
            dtItensOrdem.Rows.Clear();
            dtItensOrdem.Merge(Consulta_SQL.RetornaDataSet("SELECT record_id, item, codigo, produto, unitario AS quantidade, teto, despesa AS requisicao " +
                " FROM pedido_item WHERE empresa_id = @p0 AND uso = 19 AND pedido = @p1 ORDER BY item", Empresa, ordem).Tables[0], true, MissingSchemaAction.Add);
        }
    }
}
