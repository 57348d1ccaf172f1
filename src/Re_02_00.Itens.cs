/*
 * Builds the item lines of a requisition in the dtRequisicaoItens table and handles a few of the
 * form's button and resize events. InserirNovoItem takes a structure row and the stock rows for a
 * product. It refuses a second line for a lot-controlled product and filters by product tipo. It
 * then either merges the quantity into matching lines through SomaAoItem or builds a new line
 * whose quantity and factors come from unit rows looked up in dtUnidade. Lot-controlled lines are
 * then passed to InsereLoteProdutoSemEstrutura, and CalculaGrid recalculates. Choosing a
 * requisitioner fills the header fields from a modal search and, while the item table is still
 * empty, goes straight on to product entry.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Meus_Controles;
using CrystalDecisions.CrystalReports.Engine;

namespace requisicao
{
    public partial class Re_02_00 : Form_pai2
    {
        /// <summary>
        /// Adds one product to dtRequisicaoItens, reading only Estoque[0]. The three branches below
        /// repeat the same row building and differ only in the checks made before it. With rows
        /// present and lot control on for both the form (controla_lote) and the product, a product
        /// already listed is refused with a warning. Only tipo 1, 4, 5 or 7 goes further. With
        /// repete set, the quantity is merged into matching lines instead of creating a new one.
        /// </summary>
        public void InserirNovoItem(DataRow drEstrutura, DataRow[] Estoque, double quantidade, bool repete, Int32 tipo_entrada)
        {
            // An empty table can hold no repeat, so the duplicate check is made only when some row
            // exists; the final else branch handles the first item.
            if (this.dtRequisicaoItens.Rows.Count > 0)
            {
                if (controla_lote && Convert.ToBoolean(Estoque[0]["controla_lote"]))
                {
                    // Single quotes in the code are doubled so the filter expression stays valid.
                    // Select without a row-state argument skips Deleted rows, so a removed line
                    // does not block entering the product again.
                    DataRow[] drRepetido = dtRequisicaoItens.Select("codigo='" + Estoque[0]["codigo"].ToString().Replace("'", "''") + "'");
                    if (drRepetido.Length > 0)
                    {
                        MessageBox.Show("Não será possível inserir novamente este produto, pois o mesmo controla lote.", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    // Any other tipo falls through with no row added, no message shown and no grid
                    // refresh.
                    if (Estoque[0]["tipo"].ToString() == "1" || Estoque[0]["tipo"].ToString() == "4" || Estoque[0]["tipo"].ToString() == "5" || Estoque[0]["tipo"].ToString() == "7")
                    {
                        // With repete, every non-deleted line whose trimmed code equals the
                        // product's code gets the quantity through SomaAoItem. If none matches,
                        // nothing is added.
                        if (repete)
                        {
                            for (int i = 0; i < dtRequisicaoItens.Rows.Count; i++)
                            {
                                // Reading a column of a Deleted row throws, so such rows are
                                // skipped before the codes are compared.
                                if (this.dtRequisicaoItens.Rows[i].RowState != DataRowState.Deleted)
                                {

                                    if (Estoque[0]["codigo"].ToString().Trim() == dtRequisicaoItens.Rows[i]["codigo"].ToString().Trim())
                                        SomaAoItem(dtRequisicaoItens.Rows[i], quantidade);
                                }
                            }
                        }
                        else
                        {
                            // Three unit rows are looked up by record_id: the stock's output unit,
                            // its entry unit and its own unit. Each lookup must find at least one
                            // row, since element 0 is read below without a check.
                            DataRow[] drMedidaEstoque = dtUnidade.Select("record_id = " + Estoque[0]["medida_saida"].ToString());
                            DataRow[] drMedidaEntrada = dtUnidade.Select("record_id = " + Estoque[0]["medida_entrada"].ToString());
                            DataRow[] drMedidaProduto = dtUnidade.Select("record_id = " + Estoque[0]["unidade"].ToString());
                            DataRow[] drMedidaEstrutura;
                            // If reading medida_entrada from the structure row or running its
                            // select throws, the lookup falls back to the structure's unidade.
                            try
                            {
                                drMedidaEstrutura = dtUnidade.Select("record_id = " + drEstrutura["medida_entrada"].ToString());
                            }
                            catch
                            {
                                drMedidaEstrutura = dtUnidade.Select("record_id = " + drEstrutura["unidade"].ToString());
                            }

                            // The qtd_conv computed below uses this selection, which is keyed on
                            // the structure's unidade.
                            drMedidaEstrutura = dtUnidade.Select("record_id = " + drEstrutura["unidade"].ToString());

                            // despesa is the output unit's quantidade divided by the structure's
                            // qtd_estocagem, e.g. 6 / 12 = 0.5. A zero result, or an infinite one
                            // from a nonzero quantity over a zero qtd_estocagem, is reset to 1
                            // just below.
                            double despesa = Convert.ToDouble(drMedidaEstoque[0]["quantidade"]) / Convert.ToDouble(drEstrutura["qtd_estocagem"]);
                            // qtd_conv converts the entered quantity into the stock's own unit. A
                            // structure unit with quantidade 12 over a product unit with
                            // quantidade 1 gives 12, so 2 entered is stored as 24.
                            double qtd_conv = Convert.ToDouble(drMedidaEstrutura[0]["quantidade"]) / Convert.ToDouble(drMedidaProduto[0]["quantidade"]);

                            if (despesa == 0)
                                despesa = 1;

                            try
                            {
                                if (Double.IsInfinity(despesa))
                                    despesa = 1;
                            }
                            catch
                            {
                                despesa = 1;
                            }

                            // When the output unit and the product's own unit are the same record,
                            // despesa is forced to 1 whatever the division gave.
                            if (Convert.ToInt32(drMedidaEstoque[0]["record_id"]) == Convert.ToInt32(drMedidaProduto[0]["record_id"]))
                            {
                                despesa = 1;
                            }

                            // The row is filled before Rows.Add, so item and record_id both use
                            // the count before the insert. That count includes rows still in
                            // Deleted state. With 2 rows present, item is 3 and record_id is -3.
                            DataRow drInsert = dtRequisicaoItens.NewRow();
                            drInsert["empresa_id"] = Empresa;
                            drInsert["uso"] = 3;
                            drInsert["pedido"] = 0;
                            // Convert.ToInt16 throws once the count passes 32767.
                            drInsert["item"] = Convert.ToInt16(dtRequisicaoItens.Rows.Count + 1);
                            drInsert["codigo"] = Estoque[0]["codigo"].ToString().Trim();
                            drInsert["atualizou_estoque"] = false;
                            drInsert["unidade"] = drMedidaEstoque[0]["abreviado"];
                            drInsert["produto"] = Estoque[0]["nome"].ToString();
                            drInsert["tipo_produto"] = 1;
                            drInsert["status"] = true;
                            drInsert["marca"] = Estoque[0]["marca"].ToString();
                            drInsert["unidade_nro"] = drEstrutura["record_id"];
                            drInsert["estoque_id"] = Estoque[0]["record_id"];
                            // quantidade holds the converted amount (24 in the example), while
                            // imp_vii below keeps the amount as entered (2).
                            drInsert["quantidade"] = quantidade * qtd_conv;

                            // When tipo_custo_venda is set, the average cost is used as the unit
                            // price; otherwise the goods cost is used. pis below receives the
                            // average cost in either case.
                            if (tipo_custo_venda)
                            {
                                drInsert["unitario"] = Convert.ToDouble(Estoque[0]["custo_medio"]);
                            }
                            else
                            {
                                drInsert["unitario"] = Convert.ToDouble(Estoque[0]["custo_mercadoria"]);
                            }
                            drInsert["desconto"] = 0;
                            drInsert["teto"] = 0;
                            drInsert["tipo"] = 0;
                            drInsert["operacao"] = true;
                            drInsert["custo"] = false;
                            drInsert["decimaisq"] = 2;
                            drInsert["decimaisu"] = 2;
                            drInsert["tabela"] = 1;
                            drInsert["grade"] = "";
                            drInsert["produto_id"] = Estoque[0]["produto_id"];
                            drInsert["conta_despesa"] = 0;
                            drInsert["centro_custo"] = 0;
                            // estoque copies the stock quantity at insert time; SomaAoItem does
                            // not touch it later.
                            drInsert["estoque"] = Estoque[0]["quantidade"];
                            drInsert["produto_id"] = Estoque[0]["produto_id"];
                            drInsert["conta_despesa"] = 0;
                            drInsert["centro_custo"] = 0;
                            drInsert["imp_vii"] = quantidade;
                            drInsert["pis"] = Convert.ToDouble(Estoque[0]["custo_medio"]);
                            drInsert["cofins"] = 1;
                            drInsert["ipi"] = 0;
                            drInsert["despesa"] = despesa;
                            // The standard quantities of the stock unit and the entry unit are
                            // copied onto the line with their abbreviations, so the line carries
                            // its own conversion data.
                            drInsert["qtd_padrao_estocagem"] = drMedidaProduto[0]["quantidade"];
                            drInsert["qtd_padrao_entrada"] = drMedidaEntrada[0]["quantidade"];
                            drInsert["qteEstocagemProduto"] = Estoque[0]["qtd_estocagem"];
                            drInsert["codigo_barra"] = Estoque[0]["codigo_barra"];

                            // total is read back from the row after quantidade and unitario are
                            // set, e.g. 24 × 1.50 = 36.
                            drInsert["total"] = Convert.ToDouble(drInsert["quantidade"]) * Convert.ToDouble(drInsert["unitario"]);

                            drInsert["record_id"] = (dtRequisicaoItens.Rows.Count + 1) * -1;
                            drInsert["unidade_padrao_compras"] = drMedidaEntrada[0]["abreviado"];
                            drInsert["unidade_estocagem"] = drMedidaProduto[0]["abreviado"];
                            drInsert["controla_lote"] = Estoque[0]["controla_lote"];

                            // The row is in the table before InsereLoteProdutoSemEstrutura runs,
                            // and that call receives its item number and converted quantity.
                            dtRequisicaoItens.Rows.Add(drInsert);

                            // This branch is entered only for lot-controlled products on a
                            // lot-controlled form, so lots are requested here with no further
                            // check.
                            InsereLoteProdutoSemEstrutura(Estoque, Convert.ToInt16(drInsert["item"]), Convert.ToDouble(drInsert["quantidade"]));
                        }

                        // CalculaGrid runs after both the merge path and the insert path.
                        CalculaGrid();

                        // Once any line exists, closing and saving the requisition are enabled.
                        btnFechar.Enabled = true;
                        btnSalvarRequisicao.Enabled = true;

                        // A line refused for want of lots leaves the grid empty, with no CurrentRow.
                        if (gridItens.Rows.Count > 0)
                        {
                            // Only the current grid row gets Total and colEstoque set to
                            // read-only; other rows keep whatever state they had.
                            gridItens.CurrentRow.Cells["Total"].ReadOnly = true;

                            gridItens.CurrentRow.Cells["colEstoque"].ReadOnly = true;
                        }
                    }
                }
                else
                {

                    // Reached with rows present when either the form or the product does not
                    // control lots. Repeats are then allowed: they are merged when repete is set,
                    // or otherwise added as a separate line.
                    if (Estoque[0]["tipo"].ToString() == "1" || Estoque[0]["tipo"].ToString() == "4" || Estoque[0]["tipo"].ToString() == "5" || Estoque[0]["tipo"].ToString() == "7")
                    {
                        if (repete)
                        {
                            for (int i = 0; i < dtRequisicaoItens.Rows.Count; i++)
                            {
                                if (this.dtRequisicaoItens.Rows[i].RowState != DataRowState.Deleted)
                                {

                                    if (Estoque[0]["codigo"].ToString().Trim() == dtRequisicaoItens.Rows[i]["codigo"].ToString().Trim())
                                        SomaAoItem(dtRequisicaoItens.Rows[i], quantidade);
                                }
                            }
                        }
                        else
                        {
                            // Same unit lookups, despesa rules, conversion and row fields as in
                            // the lot branch above.
                            DataRow[] drMedidaEstoque = dtUnidade.Select("record_id = " + Estoque[0]["medida_saida"].ToString());
                            DataRow[] drMedidaEntrada = dtUnidade.Select("record_id = " + Estoque[0]["medida_entrada"].ToString());
                            DataRow[] drMedidaProduto = dtUnidade.Select("record_id = " + Estoque[0]["unidade"].ToString());
                            DataRow[] drMedidaEstrutura;
                            try
                            {
                                drMedidaEstrutura = dtUnidade.Select("record_id = " + drEstrutura["medida_entrada"].ToString());
                            }
                            catch
                            {
                                drMedidaEstrutura = dtUnidade.Select("record_id = " + drEstrutura["unidade"].ToString());
                            }

                            drMedidaEstrutura = dtUnidade.Select("record_id = " + drEstrutura["unidade"].ToString());

                            double despesa = Convert.ToDouble(drMedidaEstoque[0]["quantidade"]) / Convert.ToDouble(drEstrutura["qtd_estocagem"]);
                            double qtd_conv = Convert.ToDouble(drMedidaEstrutura[0]["quantidade"]) / Convert.ToDouble(drMedidaProduto[0]["quantidade"]);

                            if (despesa == 0)
                                despesa = 1;

                            try
                            {
                                if (Double.IsInfinity(despesa))
                                    despesa = 1;
                            }
                            catch
                            {
                                despesa = 1;
                            }

                            if (Convert.ToInt32(drMedidaEstoque[0]["record_id"]) == Convert.ToInt32(drMedidaProduto[0]["record_id"]))
                            {
                                despesa = 1;
                            }

                            DataRow drInsert = dtRequisicaoItens.NewRow();
                            drInsert["empresa_id"] = Empresa;
                            drInsert["uso"] = 3;
                            drInsert["pedido"] = 0;
                            drInsert["item"] = Convert.ToInt16(dtRequisicaoItens.Rows.Count + 1);
                            drInsert["codigo"] = Estoque[0]["codigo"].ToString().Trim();
                            drInsert["atualizou_estoque"] = false;
                            drInsert["unidade"] = drMedidaEstoque[0]["abreviado"];
                            drInsert["produto"] = Estoque[0]["nome"].ToString();
                            drInsert["tipo_produto"] = 1;
                            drInsert["status"] = true;
                            drInsert["marca"] = Estoque[0]["marca"].ToString();
                            drInsert["unidade_nro"] = drEstrutura["record_id"];
                            drInsert["estoque_id"] = Estoque[0]["record_id"];
                            drInsert["quantidade"] = quantidade * qtd_conv;

                            if (tipo_custo_venda)
                            {
                                drInsert["unitario"] = Convert.ToDouble(Estoque[0]["custo_medio"]);
                            }
                            else
                            {
                                drInsert["unitario"] = Convert.ToDouble(Estoque[0]["custo_mercadoria"]);
                            }
                            drInsert["desconto"] = 0;
                            drInsert["teto"] = 0;
                            drInsert["tipo"] = 0;
                            drInsert["operacao"] = true;
                            drInsert["custo"] = false;
                            drInsert["decimaisq"] = 2;
                            drInsert["decimaisu"] = 2;
                            drInsert["tabela"] = 1;
                            drInsert["grade"] = "";
                            drInsert["produto_id"] = Estoque[0]["produto_id"];
                            drInsert["conta_despesa"] = 0;
                            drInsert["centro_custo"] = 0;
                            drInsert["estoque"] = Estoque[0]["quantidade"];
                            drInsert["produto_id"] = Estoque[0]["produto_id"];
                            drInsert["conta_despesa"] = 0;
                            drInsert["centro_custo"] = 0;
                            drInsert["imp_vii"] = quantidade;
                            drInsert["pis"] = Convert.ToDouble(Estoque[0]["custo_medio"]);
                            drInsert["cofins"] = 1;
                            drInsert["ipi"] = 0;
                            drInsert["despesa"] = despesa;
                            drInsert["qtd_padrao_estocagem"] = drMedidaProduto[0]["quantidade"];
                            drInsert["qtd_padrao_entrada"] = drMedidaEntrada[0]["quantidade"];
                            drInsert["qteEstocagemProduto"] = Estoque[0]["qtd_estocagem"];
                            drInsert["codigo_barra"] = Estoque[0]["codigo_barra"];

                            drInsert["total"] = Convert.ToDouble(drInsert["quantidade"]) * Convert.ToDouble(drInsert["unitario"]);

                            drInsert["record_id"] = (dtRequisicaoItens.Rows.Count + 1) * -1;
                            drInsert["unidade_padrao_compras"] = drMedidaEntrada[0]["abreviado"];
                            drInsert["unidade_estocagem"] = drMedidaProduto[0]["abreviado"];
                            drInsert["controla_lote"] = Estoque[0]["controla_lote"];

                            dtRequisicaoItens.Rows.Add(drInsert);

                            if (controla_lote && Convert.ToBoolean(Estoque[0]["controla_lote"]))
                            {
                                InsereLoteProdutoSemEstrutura(Estoque, Convert.ToInt16(drInsert["item"]), Convert.ToDouble(drInsert["quantidade"]));
                            }
                        }

                        CalculaGrid();

                        btnFechar.Enabled = true;
                        btnSalvarRequisicao.Enabled = true;

                        if (gridItens.Rows.Count > 0)
                        {
                            gridItens.CurrentRow.Cells["Total"].ReadOnly = true;

                            gridItens.CurrentRow.Cells["colEstoque"].ReadOnly = true;
                        }
                    }
                }
            }
            else
            {
                    // First item: there is no duplicate check, but the same tipo filter and row
                    // building apply.
                    if (Estoque[0]["tipo"].ToString() == "1" || Estoque[0]["tipo"].ToString() == "4" || Estoque[0]["tipo"].ToString() == "5" || Estoque[0]["tipo"].ToString() == "7")
                    {
                        if (repete)
                        {
                            for (int i = 0; i < dtRequisicaoItens.Rows.Count; i++)
                            {
                                if (this.dtRequisicaoItens.Rows[i].RowState != DataRowState.Deleted)
                                {

                                    if (Estoque[0]["codigo"].ToString().Trim() == dtRequisicaoItens.Rows[i]["codigo"].ToString().Trim())
                                        SomaAoItem(dtRequisicaoItens.Rows[i], quantidade);
                                }
                            }
                        }
                        else
                        {
                            // Same unit lookups and conversion as in the branches above; the [0]
                            // reads still require each lookup to match.
                            DataRow[] drMedidaEstoque = dtUnidade.Select("record_id = " + Estoque[0]["medida_saida"].ToString());
                            DataRow[] drMedidaEntrada = dtUnidade.Select("record_id = " + Estoque[0]["medida_entrada"].ToString());
                            DataRow[] drMedidaProduto = dtUnidade.Select("record_id = " + Estoque[0]["unidade"].ToString());
                            DataRow[] drMedidaEstrutura;
                            try
                            {
                                drMedidaEstrutura = dtUnidade.Select("record_id = " + drEstrutura["medida_entrada"].ToString());
                            }
                            catch
                            {
                                drMedidaEstrutura = dtUnidade.Select("record_id = " + drEstrutura["unidade"].ToString());
                            }

                            drMedidaEstrutura = dtUnidade.Select("record_id = " + drEstrutura["unidade"].ToString());

                            double despesa = Convert.ToDouble(drMedidaEstoque[0]["quantidade"]) / Convert.ToDouble(drEstrutura["qtd_estocagem"]);
                            double qtd_conv = Convert.ToDouble(drMedidaEstrutura[0]["quantidade"]) / Convert.ToDouble(drMedidaProduto[0]["quantidade"]);

                            if (despesa == 0)
                                despesa = 1;

                            try
                            {
                                if (Double.IsInfinity(despesa))
                                    despesa = 1;
                            }
                            catch
                            {
                                despesa = 1;
                            }

                            if (Convert.ToInt32(drMedidaEstoque[0]["record_id"]) == Convert.ToInt32(drMedidaProduto[0]["record_id"]))
                            {
                                despesa = 1;
                            }

                            // In an empty table this row gets item 1 and record_id -1, unless
                            // Deleted rows are still counted.
                            DataRow drInsert = dtRequisicaoItens.NewRow();
                            drInsert["empresa_id"] = Empresa;
                            drInsert["uso"] = 3;
                            drInsert["pedido"] = 0;
                            drInsert["item"] = Convert.ToInt16(dtRequisicaoItens.Rows.Count + 1);
                            drInsert["codigo"] = Estoque[0]["codigo"].ToString().Trim();
                            drInsert["atualizou_estoque"] = false;
                            drInsert["unidade"] = drMedidaEstoque[0]["abreviado"];
                            drInsert["produto"] = Estoque[0]["nome"].ToString();
                            drInsert["tipo_produto"] = 1;
                            drInsert["status"] = true;
                            drInsert["marca"] = Estoque[0]["marca"].ToString();
                            drInsert["unidade_nro"] = drEstrutura["record_id"];
                            drInsert["estoque_id"] = Estoque[0]["record_id"];
                            drInsert["quantidade"] = quantidade * qtd_conv;

                            if (tipo_custo_venda)
                            {
                                drInsert["unitario"] = Convert.ToDouble(Estoque[0]["custo_medio"]);
                            }
                            else
                            {
                                drInsert["unitario"] = Convert.ToDouble(Estoque[0]["custo_mercadoria"]);
                            }
                            drInsert["desconto"] = 0;
                            drInsert["teto"] = 0;
                            drInsert["tipo"] = 0;
                            drInsert["operacao"] = true;
                            drInsert["custo"] = false;
                            drInsert["decimaisq"] = 2;
                            drInsert["decimaisu"] = 2;
                            drInsert["tabela"] = 1;
                            drInsert["grade"] = "";
                            drInsert["produto_id"] = Estoque[0]["produto_id"];
                            drInsert["conta_despesa"] = 0;
                            drInsert["centro_custo"] = 0;
                            drInsert["estoque"] = Estoque[0]["quantidade"];
                            drInsert["produto_id"] = Estoque[0]["produto_id"];
                            drInsert["conta_despesa"] = 0;
                            drInsert["centro_custo"] = 0;
                            drInsert["imp_vii"] = quantidade;
                            drInsert["pis"] = Convert.ToDouble(Estoque[0]["custo_medio"]);
                            drInsert["cofins"] = 1;
                            drInsert["ipi"] = 0;
                            drInsert["despesa"] = despesa;
                            drInsert["qtd_padrao_estocagem"] = drMedidaProduto[0]["quantidade"];
                            drInsert["qtd_padrao_entrada"] = drMedidaEntrada[0]["quantidade"];
                            drInsert["qteEstocagemProduto"] = Estoque[0]["qtd_estocagem"];
                            drInsert["codigo_barra"] = Estoque[0]["codigo_barra"];

                            drInsert["total"] = Convert.ToDouble(drInsert["quantidade"]) * Convert.ToDouble(drInsert["unitario"]);

                            drInsert["record_id"] = (dtRequisicaoItens.Rows.Count + 1) * -1;
                            drInsert["unidade_padrao_compras"] = drMedidaEntrada[0]["abreviado"];
                            drInsert["unidade_estocagem"] = drMedidaProduto[0]["abreviado"];
                            drInsert["controla_lote"] = Estoque[0]["controla_lote"];

                            dtRequisicaoItens.Rows.Add(drInsert);

                            // Lots are requested only when both the form and the product control
                            // lots, with the converted quantity of the new line.
                            if (controla_lote && Convert.ToBoolean(Estoque[0]["controla_lote"]))
                            {
                                InsereLoteProdutoSemEstrutura(Estoque, Convert.ToInt16(drInsert["item"]), Convert.ToDouble(drInsert["quantidade"]));
                            }
                        }

                        // Recalculates the grid after the first line is merged or inserted, then
                        // enables the same buttons and read-only cells as above.
                        CalculaGrid();

                        btnFechar.Enabled = true;
                        btnSalvarRequisicao.Enabled = true;

                        if (gridItens.Rows.Count > 0)
                        {
                            gridItens.CurrentRow.Cells["Total"].ReadOnly = true;

                            gridItens.CurrentRow.Cells["colEstoque"].ReadOnly = true;
                        }
                    }
            }
        }

        /// <summary>
        /// Adds the quantity to an item already listed, which ends as if entered once with the sum:
        /// quantidade, imp_vii and total = quantidade × unitario.
        /// </summary>
        private void SomaAoItem(DataRow linha, double quantidade)
        {
            // Both quantidade and imp_vii grow by the same raw amount, with no qtd_conv applied
            // here. With qtd_conv 12, a line at 24 / 2 becomes 26 / 4 after adding 2.
            linha["quantidade"] = Convert.ToDouble(linha["quantidade"]) + quantidade;
            linha["imp_vii"] = Convert.ToDouble(linha["imp_vii"]) + quantidade;
            // total is recomputed from the updated quantidade and the stored unitario, e.g. 26 ×
            // 1.50 = 39.
            linha["total"] = Convert.ToDouble(linha["quantidade"]) * Convert.ToDouble(linha["unitario"]);
        }
        /// <summary>
        /// Opens Re_03_00 with the argument 1 as a modal dialog and disposes it once it closes.
        /// Nothing is read back from it here.
        /// </summary>
        public void btnLocPedido_Click(Object sender, EventArgs e)
        {
            Re_03_00 f = new Re_03_00(1);
            f.ShowDialog();
            f.Dispose();
        }

        /// <summary>
        /// Every Resize resets the client area from the primary screen's working area, so any other
        /// size the user sets snaps back. A 1920 × 1040 working area gives a 1895 × 910 client area
        /// with the left edge at 15.
        /// </summary>
        private void Re_02_00_Resize(object sender, EventArgs e)
        {
            largura = Screen.PrimaryScreen.WorkingArea.Width;
            this.ClientSize = new System.Drawing.Size(largura - 25, Screen.PrimaryScreen.WorkingArea.Height - 130);
            this.Left = 15;

            // The footer panel is then placed at 10 and stretched to the form's outer width less
            // 50; this uses Width, not the client width.
            painelRodapePedido.Left = 10;
            painelRodapePedido.Width = this.Width - 50;

        }
        /// <summary>
        /// Opens the Ge_63_00 search with this form's name and filter type 3. When it returns a
        /// row, that row's document, record_id and name fill the requisitioner fields and product
        /// entry is enabled.
        /// </summary>
        public void btnRequisitante_Click(Object sender, EventArgs e)
        {
            // Focus moves to the document field before the search opens.
            txtCgcCic.Focus();
            ge_63_00 = new padrao.Ge_63_00(this.Name);
            ge_63_00.TipoFiltro = 3;
            ge_63_00.ShowDialog();

            if (ge_63_00.drRetorno != null)
            {
                // Any exception while copying the result is swallowed. Fields set before the
                // failure keep their values, and btnNovoProduto is enabled only if every copy
                // succeeds.
                try
                {
                    // A null cgc_cic is read as an empty document.
                    txtCgcCic.Text = ge_63_00.drRetorno["cgc_cic"].ToString();
                    // The requisitioner's record_id is kept in the Tag of the document field, not
                    // in a separate field.
                    txtCgcCic.Tag = ge_63_00.drRetorno["record_id"].ToString();
                    txtRequisitante.Text = ge_63_00.drRetorno["nome"].ToString();
                    btnNovoProduto.Enabled = true;
                    ge_63_00.Close();
                }
                catch
                {

                }
            }
            // ge_63_00 is a field replaced on each click. It is disposed here, but the reference
            // stays assigned.
            ge_63_00.Dispose();
            // With a document present and no rows in the table, product entry opens at once with
            // placeholder sender and arguments. This also happens when the search returned nothing
            // but the field already held a document. Deleted rows still count, so a table whose
            // lines were all deleted does not trigger it.
            if (!String.IsNullOrEmpty(txtCgcCic.Text) && dtRequisicaoItens.Rows.Count == 0)
                btnNovoProduto_Click(new Object(), new EventArgs());
        }
    }
}
