/*
 * Loads the requisition form's lookup tables, assigns product quantities to stock lots, and builds
 * the expense and cost-centre summaries of a requisition. InsereLoteProdutoComEstrutura uses up a
 * product's lots in expiry order and adds each lot's share to the form-level dtProdutosLote.
 * atualizaProdutoLote turns each item's "lotes" text into UPDATE statements that add quantities
 * back to lots. CalculaDespesas reads dtRequisicaoItens and dtCentroCusto, fills dtDespesas and
 * dtCentroCustoFinal, and reconciles both with the displayed total. It needs CarregaCentros to
 * have filled dtCentroCusto, just as MontaGradeItens reads the dtEmpresaGradeItens rows that
 * CarregaGradeItens loads.
 */
#region diretivas
using compras;
using estoque;
using Mestre;
using Mestre.classes;
using dataset.classes;
using Mestre.Relatorios;
using mestre;
using Meus_Controles;
using Meus_Controles.classes;
using Meus_Controles.relatorios_avancados;
using padrao;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
#endregion

namespace requisicao
{
    public partial class Re_02_00 : Form_pai2
    {
        #region Variáveis globais públicas
        /// <summary>
        /// Holds auxiliar and descricao of the current company's accounts with situacao 4, reloaded
        /// by CarregaContas.
        /// </summary>
        public DataTable dtContasCredito = new DataTable();
        public DataTable dtRequisicaoItens = new DataTable();
        public DataTable dtUnidade = new DataTable();
        public DataTable dtContasDespesas = new DataTable();
        public DataTable dtCentroCusto = new DataTable();
        /// <summary>
        /// Receives the lot allocation rows. Its schema must already have record_id, empresa_id,
        /// codigo, lote, nome, validade, quantidade, item and tipo, because NewRow rows are filled
        /// by those names.
        /// </summary>
        public DataTable dtProdutosLote = new DataTable();
        #endregion

        /// <summary>
        /// Takes the company's in-stock, unexpired lots of codigo_componente, earliest expiry
        /// first, and adds one row per lot used, tagged with the item number and tipo 1. Example: a
        /// request of 10 with lots of 4, 5 and 8 takes all 4 (6 left), then all 5 (1 left), then 1
        /// from the third lot. Later lots are skipped once nothing is left.
        /// </summary>
        public void InsereLoteProdutoComEstrutura(string codigo_componente, string produto, int numero_item_produto_inserido, decimal quantidade_produto)
        {
            bool nova_linha_inserida = false;
            string codigo = codigo_componente;
            decimal quantidade = quantidade_produto;
            // This local table hides the field. Inside the loop, the bare name reads the query
            // result, and this.dtProdutosLote receives the output rows.
            DataTable dtProdutosLote = new DataTable();
            // Quotes in the code are doubled before it goes into the SQL literal. Today's date is
            // compared as dd/MM/yyyy, so lots that expire today still count.
            dtProdutosLote.Merge(Consulta_SQL.RetornaDataSet("SELECT * FROM produtos_lote WHERE codigo = '" + (codigo ?? string.Empty).Replace("'", "''") + "' "
                 + " AND empresa_id = " + Empresa.ToString() + " AND quantidade > 0 AND validade >= '" + System.DateTime.Now.Date.ToString("dd/MM/yyyy") + "' " + " ORDER BY validade ASC").Tables[0], true, MissingSchemaAction.Add);
            // If no lot qualifies, the method adds nothing and shows no warning.
            if (dtProdutosLote.Rows.Count > 0)
            {
                for (int l = 0; l < dtProdutosLote.Rows.Count; l++)
                {
                    // A lot strictly smaller than the remaining need is used whole. A lot equal to
                    // the need goes to the else branch, which covers the rest and sets the need to
                    // zero.
                    if (Convert.ToDecimal(dtProdutosLote.Rows[l]["quantidade"]) < quantidade)
                    {
                        quantidade -= Convert.ToDecimal(dtProdutosLote.Rows[l]["quantidade"]);

                        DataRow drLote = this.dtProdutosLote.NewRow();
                        drLote["record_id"] = dtProdutosLote.Rows[l]["record_id"];
                        drLote["empresa_id"] = Empresa;
                        drLote["codigo"] = dtProdutosLote.Rows[l]["codigo"];
                        drLote["lote"] = dtProdutosLote.Rows[l]["lote"];
                        drLote["nome"] = produto;
                        drLote["validade"] = dtProdutosLote.Rows[l]["validade"];
                        drLote["quantidade"] = dtProdutosLote.Rows[l]["quantidade"];
                        drLote["item"] = numero_item_produto_inserido;
                        drLote["tipo"] = 1;
                        nova_linha_inserida = false;
                        this.dtProdutosLote.Rows.Add(drLote);
                    }
                    else
                    {
                        // Once quantidade reaches zero, each later lot adds no row.
                        if (quantidade != 0)
                        {
                            DataRow drLote1 = this.dtProdutosLote.NewRow();
                            drLote1["record_id"] = dtProdutosLote.Rows[l]["record_id"];
                            drLote1["empresa_id"] = Empresa;
                            drLote1["codigo"] = dtProdutosLote.Rows[l]["codigo"];
                            drLote1["lote"] = dtProdutosLote.Rows[l]["lote"];
                            drLote1["nome"] = produto;
                            drLote1["validade"] = dtProdutosLote.Rows[l]["validade"];
                            drLote1["quantidade"] = quantidade;
                            drLote1["item"] = numero_item_produto_inserido;
                            drLote1["tipo"] = 1;
                            nova_linha_inserida = false;
                            this.dtProdutosLote.Rows.Add(drLote1);
                            quantidade = 0;
                        }
                    }
                }

                if (!nova_linha_inserida)
                {
                    // Any amount left means the lots together hold less than was asked for. Rows
                    // already added above for this item are not removed by this method itself.
                    if (quantidade != 0)
                    {
                        MessageBox.Show("A quantidade do produto que você está tentando inserir é superior a quantidade do(s) lote(s) referente(s) ao mesmo. Compare a quantidade total de cada produto desta requisição com a soma da quantidade do(s) lote(s).","Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        ApagaLinhasGrid(codigo, numero_item_produto_inserido);
                        apagar_linha = true;
                    }
                }
            }
        }

        /// <summary>
        /// Each item's "lotes" text is split on '|' into entries, and each entry is split on ';'.
        /// Field 1 is a quantity and field 4 a lot record_id. Example: an entry whose field 1 is
        /// "2,5" and field 4 is "17" gives an UPDATE that adds 2.5 to lot 17. Empty pieces, such as
        /// the one after a trailing '|', are skipped.
        /// </summary>
        public List<string> atualizaProdutoLote(int numero_pedido)
        {
            List<string> sql_acertalote = new List<string>();
            DataTable dt = new DataTable();

            dt.Merge(Consulta_SQL.RetornaDataSet("SELECT codigo, lotes, operacao FROM pedido_item" +
                " WHERE uso = 3 AND empresa_id = " + Empresa.ToString() + " AND pedido = " + numero_pedido.ToString() +
                " AND lotes <> '' ").Tables[0], true, MissingSchemaAction.Add);

            for (int q = 0; q < dtRequisicaoItens.Rows.Count; q++)
            {
                string[] lotes = dtRequisicaoItens.Rows[q]["lotes"].ToString().Split('|');
                foreach (string lote in lotes)
                {
                    if (!string.IsNullOrEmpty(lote))
                    {
                        string[] lote1 = lote.Split(';');

                        // The quantity is turned into a SQL decimal literal: '.' is dropped and
                        // ',' becomes '.'. Example: "1.234,50" becomes "1234.50".
                        strInsert.Add(@"UPDATE produtos_lote SET quantidade = (quantidade  + " + lote1[1].Replace(".", "").Replace(',','.') + ") WHERE record_id = " + lote1[4] + " ");
                    }
                }
            }

            return strInsert;
        }

        void CarregaContas()
        {
            comandos_sql cs = new comandos_sql();
            // Rows are cleared first so that repeated calls don't pile up duplicate accounts. The
            // columns stay for the merge.
            dtContasCredito.Rows.Clear();
            dtContasCredito.Merge(cs.RetornaDataSet("SELECT auxiliar, descricao FROM contas" +
                " WHERE situacao = 4 AND empresa_id = " + Empresa.ToString()).Tables[0], true, MissingSchemaAction.Add);
        }

        void CarregaParametros()
        {
            comandos_sql cs = new comandos_sql();
            // Brings parameter items 5, 29, 39, 53, 56 and 57 with the description of the account
            // whose auxiliar equals campo_valor. The LEFT JOIN keeps a parameter that matches no
            // account, with a null nome_conta.
            dtParametros.Merge(cs.RetornaDataSet("SELECT ep.item, ep.campo_valor, ep.campo_string, c.descricao as nome_conta, ep.status " +
                " FROM empresa_parametro ep LEFT JOIN contas c ON c.empresa_id = ep.empresa_id and c.auxiliar = ep.campo_valor" +
                " WHERE  ep.empresa_id = " + Empresa.ToString() + " AND ep.item  in(5,29,53, 56, 57, 39)").Tables[0], true, MissingSchemaAction.Add);
        }

        public void CarregaCentros()
        {
            comandos_sql cs = new comandos_sql();
            dtCentroCusto.Rows.Clear();
            // Besides the centres, CalculaDespesas filters these rows by codigo_produto and item
            // and reads their quantidade, auxiliar and auxiliar_conta as the per-item splits.
            dtCentroCusto.Merge(cs.RetornaDataSet("SELECT * FROM centro_custo" +
                " WHERE empresa_id=  " + Empresa.ToString() + " ORDER BY  filho,sequencia").Tables[0], true);
        }

        public void CarregaDespesas()
        {
            comandos_sql cs = new comandos_sql();
            dtContasDespesas.Rows.Clear();
            // Takes every account of the company, sorted by description, with no filter on account
            // type.
            dtContasDespesas.Merge(cs.RetornaDataSet("SELECT *  FROM contas WHERE empresa_id = " + Empresa.ToString() + " ORDER BY descricao").Tables[0], true, MissingSchemaAction.Add);
        }

        public void CarregarUnidades()
        {
            comandos_sql cs = new comandos_sql();
            dtUnidade.Rows.Clear();
            // Units are shared across companies: the query has no empresa_id filter.
            dtUnidade.Merge(cs.RetornaDataSet("SELECT record_id, abreviado, quantidade FROM unidade ORDER BY abreviado").Tables[0], true, MissingSchemaAction.Add);
        }

        public void CarregaGradeItens()
        {
            comandos_sql cs = new comandos_sql();
            dtEmpresaGradeItens.Rows.Clear();
            // Each tipo 3 row names a grid column in campo and carries the ativo and read_write
            // flags that MontaGradeItens applies.
            dtEmpresaGradeItens.Merge(cs.RetornaDataSet("SELECT * FROM empresa_grade_itens" +
                " WHERE empresa_id=  " + Empresa.ToString() + " AND tipo= 3 ORDER BY numero ").Tables[0], true, MissingSchemaAction.Add);
        }

        /// <summary>
        /// The whole body sits in a try with an empty catch. Any failure, such as an unknown fixed
        /// column name, silently stops the method and leaves later settings unapplied.
        /// </summary>
        public void MontaGradeItens(bool carrega_grade)
        {
            try
            {
                if (carrega_grade)
                    CarregaGradeItens();
                gridItens.ReadOnly = false;

                #region hide_show collunms
                for (int i = 0; i < dtEmpresaGradeItens.Rows.Count; i++)
                {
                    if (Convert.ToBoolean(dtEmpresaGradeItens.Rows[i]["ativo"]))
                    {
                        // A campo that names no grid column makes the indexer throw. This inner
                        // catch skips only that row, so the loop goes on.
                        try
                        {
                            gridItens.Columns[dtEmpresaGradeItens.Rows[i]["campo"].ToString().Trim()].Visible = true;
                            if ((bool)dtEmpresaGradeItens.Rows[i]["read_write"])
                                gridItens.Columns[dtEmpresaGradeItens.Rows[i]["campo"].ToString().Trim()].ReadOnly = false;
                            else
                                gridItens.Columns[dtEmpresaGradeItens.Rows[i]["campo"].ToString().Trim()].ReadOnly = true;
                        }
                        catch { }
                    }
                    else
                    {
                        try
                        {
                            gridItens.Columns[dtEmpresaGradeItens.Rows[i]["campo"].ToString().Trim()].Visible = false;
                        }
                        catch { }
                    }
                }
                
                // colDespesa copies the visibility the loop gave conta_despesa, so it must be set
                // before conta_despesa is hidden below.
                if (Ge_00_00.mestre.Tipo == 1)
                    gridItens.Columns["colDespesa"].Visible = false;
                else
                    gridItens.Columns["colDespesa"].Visible = gridItens.Columns["conta_despesa"].Visible;

                gridItens.Columns["centro_custo"].Visible = false;
                gridItens.Columns["conta_despesa"].Visible = false;

                #endregion

                // A checked ckSituacao makes the whole grid read-only, whatever the per-column
                // read_write flags say. total and unitario are read-only in every case.
                gridItens.ReadOnly = ckSituacao.Checked;
                gridItens.Columns["total"].ReadOnly = true;
                gridItens.Columns["unitario"].ReadOnly = true;

                bool quantidade;
                quantidade = gridItens.Columns["quantidade"].ReadOnly;
                for (int i = 0; i < gridItens.Columns.Count; i++)
                {
                    // Bound columns are right-aligned when the matching dtRequisicaoItens column
                    // is double or decimal, and unbound columns are skipped. A DataPropertyName
                    // with no matching column throws and ends the method through the outer catch.
                    if (!string.IsNullOrEmpty(gridItens.Columns[i].DataPropertyName.Trim()))
                    {
                        string tipo = dtRequisicaoItens.Columns[gridItens.Columns[i].DataPropertyName].DataType.ToString();
                        if (tipo == "System.Double" || tipo == "System.Decimal")
                            gridItens.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    }
                }

                // For every company id except this one, pis and imp_vii are shown. imp_vii uses
                // casas_unitario decimal places, so 4 gives the format "n4".
                if (Empresa != 22307)
                {
                    pis.Visible = true;
                    imp_vii.Visible = true;
                    imp_vii.ReadOnly = true;
                    imp_vii.DefaultCellStyle.Format = "n" + casas_unitario.ToString();
                }
            }
            catch { }
        }

        /// <summary>
        /// Returns "ok" on success. On any failure it logs the error and returns the exception's
        /// message instead, so callers must compare the result with "ok". It makes three passes: it
        /// checks quantities against the splits, builds the summary rows, and then moves rounding
        /// gaps into the first rows.
        /// </summary>
        public string CalculaDespesas()
        {
            try
            {
                double quantidade = 0;
                double quantidade1 = 0;
                double quantidade_centro = 0;
                double quantidade_centro1 = 0;
                double valor_total = 0;
                // The Co_07_17 instance serves only TotalCentro. Its dtCentros columns are
                // cleared, and it then gets a copy of dtCentroCusto's schema and rows.
                compras.Co_07_17 co = new compras.Co_07_17(Name, 1);
                co.dtCentros.Columns.Clear();
                co.dtCentros.Merge(dtCentroCusto, true, MissingSchemaAction.Add);
                #region verifica quantidade dos produtos e dos centros de custo (RATEIOS)
                for (int i = 0; i < dtRequisicaoItens.Rows.Count; i++)
                {
                    if (dtRequisicaoItens.Rows[i].RowState != DataRowState.Deleted)
                    {
                        quantidade = Convert.ToDouble(dtRequisicaoItens.Rows[i]["quantidade"]);
                        quantidade_centro = Convert.ToDouble(co.TotalCentro(Convert.ToInt32(dtRequisicaoItens.Rows[i]["conta_despesa"]),
                            Convert.ToInt32(dtRequisicaoItens.Rows[i]["item"]), dtRequisicaoItens.Rows[i]["codigo"].ToString()));
                        // A zero total means the item has no split and passes. Otherwise the split
                        // must match exactly. Example: item quantity 10 with splits 6 and 3 totals
                        // 9 and raises an error naming the product.
                        if (quantidade_centro != 0 && quantidade != quantidade_centro)
                            throw new Exception("A quantidade do produto " + dtRequisicaoItens.Rows[i]["codigo"].ToString() + " - "
                                + dtRequisicaoItens.Rows[i]["produto"].ToString() + "("+ quantidade.ToString("n2") +") não coincide com o total dos centros de custo("+quantidade_centro.ToString("n2")+")!");
                    }
                }
                #endregion
                #region move dados da requisição para tabela de despesa e para tabela que grava no banco
                int j = 0;
                // valor_rateado sums the totals of the items that have a cost-centre split.
                double valor_rateado = 0;
                DataView view = new DataView(dtCentroCusto);
                dtDespesas.Rows.Clear();
                dtCentroCustoFinal.Clear();
                for (int i = 0; i < dtRequisicaoItens.Rows.Count; i++)
                {
                    if (dtRequisicaoItens.Rows[i].RowState != DataRowState.Deleted)
                    {
                        // A DBNull conta_despesa becomes "" and makes Convert.ToInt32 throw. That
                        // failure is also returned as the message.
                        if (Convert.ToInt32(dtRequisicaoItens.Rows[i]["conta_despesa"].ToString()) == 0)
                            throw new Exception("Não foi escolhida a despesa para o produto  " + dtRequisicaoItens.Rows[i]["codigo"].ToString()
                                + " - " + dtRequisicaoItens.Rows[i]["produto"].ToString() + "!");
                        // record_id is set to the row index, so deleted rows leave gaps in the
                        // numbering. A close that fails gives the items their ids back.
                        dtRequisicaoItens.Rows[i]["record_id"] = i;
                        //Resumo contas despesas
                        DataRow[] linha = dtDespesas.Select("auxiliar_conta = " + dtRequisicaoItens.Rows[i]["conta_despesa"].ToString());
                        // The first item of an account creates its row, and later items add their
                        // totals to it. Example: items of 100 and 50 on the same account give one
                        // row of 150.
                        if (linha.Length == 0)
                        {
                            DataRow dr = dtDespesas.NewRow();
                            dr["auxiliar_conta"] = dtRequisicaoItens.Rows[i]["conta_despesa"].ToString();
                            dr["valor"] = Convert.ToDouble(dtRequisicaoItens.Rows[i]["total"]);
                            dtDespesas.Rows.Add(dr);
                        }
                        else
                        {
                            for (int x = 0; x < dtDespesas.Rows.Count; x++)
                            {
                                if (dtDespesas.Rows[x]["auxiliar_conta"].ToString() == dtRequisicaoItens.Rows[i]["conta_despesa"].ToString())
                                    dtDespesas.Rows[x]["valor"] = Convert.ToDouble(dtDespesas.Rows[x]["valor"].ToString()) + Convert.ToDouble(dtRequisicaoItens.Rows[i]["total"].ToString());
                            }
                        }
                        #region Resumo Centro de Custo
                        // The filter left by the previous item is cleared, so this test sees every split.
                        view.RowFilter = "";
                        // When dtCentroCusto has no rows, no cost-centre rows are built for any
                        // item.
                        if (view.ToTable().Rows.Count > 0)
                        {
                            quantidade = Convert.ToDouble(dtRequisicaoItens.Rows[i]["quantidade"]);
                            quantidade1 = 0;
                            quantidade_centro1 = 0;
                            valor_total = Convert.ToDouble(dtRequisicaoItens.Rows[i]["total"]);
                            view.RowFilter = "codigo_produto = '" + dtRequisicaoItens.Rows[i]["codigo"].ToString() + "' and item = " + dtRequisicaoItens.Rows[i]["item"].ToString();
                            if (view.Count > 0)
                                valor_rateado += valor_total;
                            for (int x = 0; x < view.ToTable().Rows.Count; x++)
                            {
                                valor_total = Convert.ToDouble(dtRequisicaoItens.Rows[i]["total"]);
                                quantidade_centro1 = Convert.ToDouble(view.ToTable().Rows[x]["quantidade"]);
                                quantidade1 = (quantidade_centro1 * 100 / quantidade) / 100;
                                // Each centre gets the unit value times its quantity, rounded to 2
                                // places. Example: total 10, quantity 3, three splits of 1 give
                                // 3.33 each, or 9.99. The missing 0.01 is added to the first row
                                // in the last pass.
                                valor_total = Math.Round((valor_total / quantidade) * quantidade_centro1, 2);
                                DataRow dr1 = dtCentroCustoFinal.NewRow();
                                dr1["empresa_id"] = Empresa;
                                dr1["auxiliar"] = view.ToTable().Rows[x]["auxiliar"].ToString();
                                dr1["valor"] = valor_total;
                                dr1["data"] = re_02_00.dtEmissao.Value.Date;
                                dr1["tipo"] = 3;
                                dr1["id_pedido"] = dtRequisicaoItens.Rows[i]["estoque_id"].ToString();
                                dr1["auxiliar_c"] = view.ToTable().Rows[x]["auxiliar_conta"].ToString();
                                dr1["nrocomum"] = 0;
                                dr1["quantidade"] = view.ToTable().Rows[x]["quantidade"].ToString();
                                dtCentroCustoFinal.Rows.Add(dr1);
                            }
                        }
                        #endregion
                        j++;
                    }
                }
                #endregion
                #region Verifica se valor total dos produtos e despesas e rateios estão certos
                double novo_valor = 0, novo_valor1 = 0, valor_requisicao = 0;
                // The label text is parsed with the current culture. Text that is not a number
                // throws and comes back as the returned message.
                valor_requisicao = Convert.ToDouble(lblCustoTotal.Text);
                for (int i = 0; i < dtDespesas.Rows.Count; i++)
                {
                    novo_valor += Convert.ToDouble(dtDespesas.Rows[i]["valor"]);
                }
                for (int i = 0; i < dtCentroCustoFinal.Rows.Count; i++)
                {
                    novo_valor1 += Convert.ToDouble(dtCentroCustoFinal.Rows[i]["valor"]);
                }
                // Any gap between the account sums and the displayed total goes into the first
                // account row. Example: a label of 150.00 with sums of 149.99 raises that row by
                // 0.01. The doubles are compared exactly, so tiny floating-point differences also
                // trigger this.
                if (novo_valor != valor_requisicao)
                {
                    if (dtDespesas.Rows.Count > 0)
                        dtDespesas.Rows[0]["valor"] = Convert.ToDouble(dtDespesas.Rows[0]["valor"].ToString()) + (valor_requisicao - novo_valor);
                }
                // The cost-centre split is reconciled with the total of the split items only. The
                // rounding gap goes to its first row, so the split adds up to those items' total.
                valor_rateado = Math.Round(valor_rateado, 2);
                if (novo_valor1 != valor_rateado)
                {
                    if (dtCentroCustoFinal.Rows.Count > 0)
                        dtCentroCustoFinal.Rows[0]["valor"] = Convert.ToDouble(dtCentroCustoFinal.Rows[0]["valor"].ToString()) + (valor_rateado - novo_valor1);
                }
                #endregion
                return "ok";
            }
            catch (Exception erro)
            {
                // The error is logged with the form name, method name and stack trace before its
                // message is returned.
                sql_padrao_.relata_erros(Name, erro.Message, "CalculaDespesas()", erro.StackTrace);
                return erro.Message;
            }
        }
    }
}
