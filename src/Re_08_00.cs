/*
 * Builds the document history of one requisition (quotations, purchase orders and their invoices)
 * into dtHistorico for display. The constructor copies the requisition rows, loads the history,
 * then titles the form with the first row's pedido. CarregaHistorico chains three queries, each
 * keyed on the previous result: quotations by ordem_producao, then purchase orders by quotation
 * number or by transferencia, then invoices of those orders. Every query is limited to the Empresa
 * setting.
 */
using Meus_Controles;
using System.Collections.Generic;
using System.Data;

namespace requisicao
{
    public partial class Re_08_00 : Form_pai2
    {
        public DataTable dtRequisicao = new DataTable();
        public int Empresa = Mestre.Properties.Settings.Default.SettingEmpresa;
        Mestre.classes.comandos_sql Consulta_SQL = new Mestre.classes.comandos_sql();

        /// <summary>Histórico da requisição dada (uma linha de pedido com a coluna pedido).</summary>
        public Re_08_00(DataTable requisicao)
        {
            InitializeComponent();
            // Merging into the empty table with MissingSchemaAction.Add copies the caller's
            // columns, so pedido exists only if the passed table has it.
            dtRequisicao.Merge(requisicao, true, MissingSchemaAction.Add);
            CarregaHistorico();
            // With no rows, the title ends without a number.
            label_Controles.Text = "HISTÓRICO DA REQUISIÇÃO " + (dtRequisicao.Rows.Count > 0 ? dtRequisicao.Rows[0]["pedido"].ToString() : "");
        }

        public void CarregaHistorico()
        {
            // Clearing first makes a repeat call replace the rows instead of appending duplicates.
            dtHistorico.Rows.Clear();
            if (dtRequisicao.Rows.Count > 0)
            {
                // The quotation number is cast and aliased as pedido so it merges into the same
                // column as orders and invoices. Quotes in the requisition value are doubled so it
                // stays one SQL literal.
                DataTable cotacao = Consulta_SQL.RetornaDataSet("SELECT DISTINCT CAST(c.cotacao AS integer) as pedido, p.pedido as ped_cot, p.emissao," +
                    "d.nome, 'COTAÇÃO' AS doc, '' as observacao  FROM pedido p, diversos d, cotacao c  WHERE d.record_id = p.cliente_id  AND c.pedido = p.pedido " +
                    "AND p.empresa_id = c.empresa_id  AND p.uso = 8  AND p.empresa_id = " + this.Empresa.ToString() + " AND ordem_producao = '" +
                    dtRequisicao.Rows[0]["pedido"].ToString().Replace("'", "''") + "'").Tables[0];

                DataTable dtCompras = new DataTable();

                if (cotacao.Rows.Count > 0)
                {
                    dtHistorico.Merge(cotacao, true, MissingSchemaAction.Add);
                    // Only the first quotation's number is matched against n_os, even if several
                    // quotations were found.
                    dtCompras = Consulta_SQL.RetornaDataSet("SELECT p.pedido, p.emissao, d.nome, 'PEDIDO DE COMPRAS' AS doc, " +
                    "CASE WHEN p.situacao = false then 'PEDIDO ABERTO' ELSE 'PEDIDO FECHADO' END as observacao  FROM pedido p, diversos d  WHERE p.cliente_id = d.record_id " +
                    " AND(p.empresa_id = " + Empresa.ToString() + ")  AND(p.uso = 7)  AND(p.n_os = " + cotacao.Rows[0]["pedido"].ToString() +
                    ") ORDER BY p.pedido asc").Tables[0];
                }
                else
                {
                    // With no quotation, orders are matched directly on transferencia equal to the
                    // requisition number.
                    dtCompras = Consulta_SQL.RetornaDataSet("SELECT p.pedido, p.emissao, d.nome, 'PEDIDO DE COMPRAS' AS doc, " +
                    "CASE WHEN p.situacao = false then 'PEDIDO ABERTO' ELSE 'PEDIDO FECHADO' END as observacao  FROM pedido p, diversos d  WHERE p.cliente_id = d.record_id " +
                    " AND(p.empresa_id = " + Empresa.ToString() + ")  AND(p.uso = 7)  AND(p.transferencia = " +
                    dtRequisicao.Rows[0]["pedido"].ToString() + ") ORDER BY p.pedido asc").Tables[0];
                }

                // Skipping an empty order list also avoids building an empty IN () clause.
                if (dtCompras.Rows.Count > 0)
                {
                    dtHistorico.Merge(dtCompras, true, MissingSchemaAction.Add);

                    List<int> pedidos = new List<int>();

                    for (int i = 0; i < dtCompras.Rows.Count; i++)
                    {
                        // For example, orders 101 and 105 give "pedido in (101,105)" below.
                        pedidos.Add(System.Convert.ToInt32(dtCompras.Rows[i]["pedido"]));
                    }

                    dtHistorico.Merge(Consulta_SQL.RetornaDataSet("SELECT nota as pedido, data_emissao as emissao, d.nome, 'NOTA' as doc, " +
                        "CASE WHEN n.status = false then 'CANCELADA' WHEN n.estornada= true then 'ESTORNADA' ELSE 'FECHADA' END as observacao  " +
                        "FROM nota n, diversos d  WHERE d.record_id = n.cliente_id  AND n.empresa_id = " +
                    this.Empresa.ToString() + " AND n.uso = 7 AND pedido in (" + string.Join(",", pedidos) + ")").Tables[0], true, MissingSchemaAction.Add);
                }
            }
        }

        /// <summary>
        /// Disposes the designer components before the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
