/*
 * Builds and edits the item grid of a requisition form. Shortcut keys call the form's button
 * handlers. VerificaFilho expands a product's structure, read from dtEstrutura, into requisition
 * rows with unit conversion and lot allocation, so CarregaEstrutura must fill that table before
 * any expansion. The grid handlers recompute a row when its unit changes, delete items and
 * renumber them together with their cost-centre split, and refresh the total and the row colours
 * through CalculaGrid and ColoreGrid. These methods share form-level tables and flags:
 * dtRequisicaoItens, dtProdutosLote, dtUnidade, dtCentroCusto, fechar and apagar_linha.
 */
using padrao;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Meus_Controles;
using CrystalDecisions.Shared;


namespace requisicao
{
    public partial class Re_02_00 : Form_pai2
    {
        /// <summary>
        /// Runs before the focused control sees the key. Each listed key returns true, so it is
        /// consumed even when its button is disabled and nothing runs. Any other key goes to the
        /// base class.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.F1:
                    // F1, F12 and Ctrl+F act without checking any button state, unlike the other
                    // keys.
                    btnNovaRequisição_Click(new object(), new EventArgs());
                    return true;

                case Keys.F3:
                    if (btnRequisitante.Enabled)
                        btnRequisitante_Click(new object(), new EventArgs());

                    return true;

                case Keys.F5:
                    // F5 and F6 both call CriaRelatorio and differ only in the first argument, 0
                    // for F5 and 1 for F6. Each key checks the Enabled state of its own button.
                    if (btnImprimir.Enabled)
                        CriaRelatorio(0, 0, false);

                    return true;
                case Keys.F6:
                    if (btnPDF.Enabled)
                        CriaRelatorio(1, 0, false);

                    return true;
                // F7 depends on btnImprimir.Enabled, the same flag as F5, not on the e-mail
                // button.
                case Keys.F7:
                    if (btnImprimir.Enabled)
                        EnviaEmailRequisicao(0, false);

                    return true;

                case Keys.F8:
                    if (btnNovoProduto.Enabled)
                        btnNovoProduto_Click(new object(), new EventArgs());

                    return true;

                case Keys.F10:
                    // F10 needs the button to be both enabled and visible, so a hidden but enabled
                    // button does not close the requisition.
                    if (btnFechar.Enabled && btnFechar.Visible)
                    {
                        btnFechar_Click(new object(), new EventArgs());
                    }
                    return true;

                case Keys.F12:
                    // F12 closes the form at once, whatever the requisition's state.
                    Close();
                    return true;

                case Keys.Control | Keys.F:
                    btnLocPedido_Click(new object(), new EventArgs());
                    return true;
                case Keys.Alt | Keys.Right:
                    if (btnAvancarP.Enabled)
                        btnAvancarP_Click(new object(), new EventArgs());
                    return true;
                case Keys.Alt | Keys.Left:
                    if (btnVoltarP.Enabled)
                        btnVoltarP_Click(new object(), new EventArgs());
                    return true;

            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void picAtalhos_Click(object sender, EventArgs e)
        {
            // Fills the shortcut dialog by hand. The pairs of empty strings sit between groups of
            // keys. These entries repeat the keys handled in ProcessCmdKey, so a key added or
            // changed there must also be changed here. The dialog is modal.
            Mestre.Ge_01_10 atalho = new Mestre.Ge_01_10();
            atalho.listView1.Items.Clear();
            atalho.AdicionaAtalho("F1", "Nova Requisição");
            atalho.AdicionaAtalho("F3", "Localiza o Requisitante");
            atalho.AdicionaAtalho("", "");
            atalho.AdicionaAtalho("F5", "Relatório da Requisição");
            atalho.AdicionaAtalho("F6", "Cria um PDF da Requisição");
            atalho.AdicionaAtalho("F7", "Envia o e-mail da Requisição");
            atalho.AdicionaAtalho("F8", "Novo Produto");
            atalho.AdicionaAtalho("", "");
            atalho.AdicionaAtalho("F10", "Fecha a Requisição");
            atalho.AdicionaAtalho("F12", "Fecha a Tela");
            atalho.AdicionaAtalho("", "");
            atalho.AdicionaAtalho("Ctrl + F", "Localizar a Requisição");
            atalho.AdicionaAtalho("Alt + Right", "Próxima Requisição");
            atalho.AdicionaAtalho("Alt + Left", "Requisição Anterior");
            atalho.ShowDialog();
        }

        /// <summary>
        /// Turns drMain's product into its components and recurses into each new row, so a
        /// multi-level structure becomes a flat list of items. A positive qtd_mandada first
        /// overwrites drMain's quantity. Recursive calls pass 0, so a child row keeps the quantity
        /// worked out for it. A component is used only if it is tipo_produto 1 with abc 1, 2 or 4.
        /// When dtItensOpSelecionados has rows, the component must also be listed there.
        /// </summary>
        public void VerificaFilho(DataRow drMain, decimal qtd_mandada)
        {
            // Each structure row whose codigo equals the parent's code is one component. An empty
            // result ends this branch of the recursion.
            DataRow[] filho = dtEstrutura.Select("codigo = '" + drMain["codigo"].ToString() + "'");
            string codigo_produto = "";
            string produto = "";
            int item_produto = 0;
            foreach (DataRow f in filho)
            {
                bool pode_acrescentar = true;
                //se tiver itens selecionados do pedido, faz o filtro para trazer os itens q estao selecionados
                if (dtItensOpSelecionados.Rows.Count > 0)
                {
                    DataRow[] item_selecionado = dtItensOpSelecionados.Select("codigo = '" + f["componente"].ToString() + "'");
                    pode_acrescentar = (item_selecionado.Length > 0);
                }
                if (pode_acrescentar)
                {
                    // Components that fail this test are skipped entirely: they get no row, no
                    // recursion and no lots.
                    if (f["tipo_produto"].ToString() == "1" && (f["abc"].ToString() == "1" || f["abc"].ToString() == "2" || f["abc"].ToString() == "4"))
                    {
                        // Looks for an existing requisition row with the same component code. With
                        // ckAgruparItens checked, a match is grown instead of getting a new row.
                        DataRow[] drprod = dtRequisicaoItens.Select("codigo = '" + f["componente"].ToString() + "'");
                        if (qtd_mandada > 0)
                            drMain["quantidade"] = qtd_mandada;
                        decimal qtd_sai = 0;
                        // Four units are read by record_id: output, input, stocking and structure.
                        // Each must exist in dtUnidade, or the [0] index below throws. An empty id
                        // column gives a malformed filter, and Select throws.
                        DataRow[] drUni = dtUnidade.Select("record_id = " + f["medida_saida"].ToString());
                        DataRow[] drUniEntrada = dtUnidade.Select("record_id = " + f["medida_entrada"].ToString());
                        DataRow[] drUnidadePadrao = dtUnidade.Select("record_id = " + f["unidade_estocagem"].ToString());
                        DataRow[] drUnidEstrutura = dtUnidade.Select("record_id = " + f["unidade_estrutura"].ToString());



                        // Output unit quantity divided by stocking unit quantity. For example, 12
                        // / 1 gives a factor of 12. The stocking unit's quantity must not be zero.
                        decimal fatorUndEntrada = Convert.ToDecimal(drUni[0]["quantidade"]) / Convert.ToDecimal(drUnidadePadrao[0]["quantidade"]);
                        // This stays 1, so the unit price below is simply custo_medio ×
                        // fatorUndEntrada.
                        decimal fatorUndEstrutura = 1;
                        decimal custo_produto = Convert.ToDecimal(f["custo_medio"]);
                        if (drUniEntrada[0]["record_id"].ToString() == drUnidEstrutura[0]["record_id"].ToString())
                        {
                            fatorUndEntrada = Convert.ToDecimal(drUni[0]["quantidade"]) / Convert.ToDecimal(drUnidadePadrao[0]["quantidade"]);
                            // When the input and structure units are the same, the result is
                            // parent quantity × component quantity × qtd_estocagem, rounded to
                            // casas_quantidade. For example, 10 × 0.5 × 2 = 10.
                            qtd_sai = Math.Round(Convert.ToDecimal(drMain["quantidade"]) * (Convert.ToDecimal(f["quantidade"]) * Convert.ToDecimal(f["qtd_estocagem"])), casas_quantidade);
                        }
                        else
                        {
                            decimal undEntrada = Convert.ToDecimal(f["quantidade"]);
                            decimal undEstruturaQte = Convert.ToDecimal(drUnidEstrutura[0]["quantidade"]);
                            // Otherwise the structure unit's quantity is divided by the entry
                            // factor. For example, parent 4, component 3, structure unit quantity
                            // 1 and factor 12 give 4 × 3 × 1 / 12 = 1.
                            qtd_sai = Math.Round(Convert.ToDecimal(drMain["quantidade"]) * (Convert.ToDecimal(f["quantidade"]) * Convert.ToDecimal(drUnidEstrutura[0]["quantidade"]) / fatorUndEntrada), casas_quantidade);
                        }
                        // A new row is made when no row for this component exists yet, or always
                        // when grouping is off.
                        if ((drprod.Length == 0) || (!ckAgruparItens.Checked))
                        {
                            DataRow linha = dtRequisicaoItens.NewRow();
                            linha["empresa_id"] = Empresa;
                            // uso 3 is the same value the cost-centre fallback query in
                            // grid1_CellClick filters pedido rows by.
                            linha["uso"] = 3;
                            linha["pedido"] = 0;
                            linha["atualizou_estoque"] = false;
                            linha["marca"] = f["marca"].ToString();
                            linha["estoque_id"] = f["record_id"];
                            linha["tipo_produto"] = 1;
                            linha["status"] = true;
                            linha["codigo"] = f["componente"];
                            // The lotes column stores the parent's product code, which ties each
                            // component row to the product it came from.
                            linha["lotes"] = drMain["codigo"];
                            linha["produto"] = f["produto"];
                            linha["quantidade"] = qtd_sai;
                            linha["n_os"] = 1;
                            linha["empresa_id"] = Empresa;
                            linha["pedido"] = 0;
                            // Both estoque_id and produto_id take the stock record id, since
                            // CarregaEstrutura selects e.record_id under the two names record_id
                            // and estoque_id.
                            linha["estoque_id"] = f["estoque_id"];
                            linha["produto_id"] = f["estoque_id"];
                            //regra para inserir o preço médio
                            linha["unidade"] = drUni[0]["abreviado"];
                            linha["unidade_nro"] = drUni[0]["record_id"];
                            linha["marca"] = f["marca"];
                            linha["custo_medio"] = f["custo_medio"];
                            // Because fatorUndEstrutura is 1, this is the average cost in the
                            // output unit. For example, 2.50 × 12 = 30.
                            linha["unitario"] = Convert.ToDecimal(f["custo_medio"]) / fatorUndEstrutura * fatorUndEntrada;
                            linha["estoque"] = f["estoque_atual"];
                            linha["minimo"] = f["minimo"];
                            // Uses the rounded qtd_sai. For example, 1 × 30 gives a total of 30.
                            linha["total"] = qtd_sai * Convert.ToDecimal(linha["unitario"]);
                            // DataTable.Rows.Count also counts rows marked Deleted, so numbers can
                            // run ahead until the delete handler renumbers the items.
                            linha["item"] = dtRequisicaoItens.Rows.Count + 1;
                            linha["desconto"] = 0;
                            linha["teto"] = 0;
                            linha["tipo"] = 0;
                            linha["operacao"] = true;
                            linha["custo"] = false;
                            linha["decimaisq"] = 2;
                            linha["decimaisu"] = 2;
                            linha["tabela"] = 1;
                            linha["grade"] = "";
                            linha["conta_despesa"] = 0;
                            linha["centro_custo"] = 0;
                            // Quantity in stocking units. For example, 1 output unit × 12 = 12.
                            // ColoreGrid compares this value with estoque.
                            linha["imp_vii"] = qtd_sai * fatorUndEntrada;
                            // Keeps the raw average cost as a double. CellValidating reads it back
                            // as custo_real when the unit is changed.
                            linha["pis"] = Convert.ToDouble(Convert.ToDecimal(f["custo_medio"]));
                            linha["cofins"] = fatorUndEstrutura;
                            linha["ipi"] = 0;
                            // The despesa column appears in the grid as colMediaEstocagem.
                            // CellValidating later overwrites it with whichever factor it picks.
                            linha["despesa"] = fatorUndEntrada;
                            //inseridos para calcular a unidade indepente da origem
                            linha["qtd_padrao_estocagem"] = drUnidadePadrao[0]["quantidade"];
                            linha["qtd_padrao_entrada"] = drUniEntrada[0]["quantidade"];
                            // Gives a zero or negative id to rows not yet saved. The first row of
                            // an empty table gets 0, and the delete handler removes a 0 id only
                            // locally, as it does a negative one.
                            linha["record_id"] = (dtRequisicaoItens.Rows.Count * -1);
                            // The input and stocking unit abbreviations are bound to
                            // colUnidEntrada and col_unidade_estocagem. CellValidating compares
                            // the chosen unit against them.
                            linha["unidade_padrao_compras"] = drUniEntrada[0]["abreviado"];
                            linha["unidade_estocagem"] = drUnidadePadrao[0]["abreviado"];
                            linha["controla_lote"] = f["controla_lote"];
                            codigo_produto = linha["codigo"].ToString();
                            produto = linha["produto"].ToString();
                            // Convert.ToInt16 throws OverflowException once item passes 32767.
                            item_produto = Convert.ToInt16(linha["item"]);
                            bool inclui = true;
                            // req_tipo_produto filters which rows are shown. 2 keeps only abc
                            // class 2, 1 keeps only class 4, and 0 keeps all. A filtered-out row
                            // is still expanded below but gets no lots.
                            if (req_tipo_produto > 0)
                            {
                                if (req_tipo_produto == 2)
                                {
                                    if (f["abc"].ToString() != "2")
                                    {
                                        inclui = false;
                                    }
                                }
                                else if (req_tipo_produto == 1)
                                {
                                    if (f["abc"].ToString() != "4")
                                    {
                                        inclui = false;
                                    }
                                }
                            }
                            if (inclui)
                                dtRequisicaoItens.Rows.Add(linha);
                            // Runs before the row's own lots are allocated. Its components are
                            // appended after it, so a parent always comes before its parts in item
                            // order.
                            VerificaFilho(linha, 0);
                            // Lots are allocated for the quantity in stock units worked out above,
                            // only for a row that was added.
                            if (inclui)
                                InsereLoteProdutoComEstrutura(codigo_produto, produto, item_produto, qtd_sai);
                        }
                        else
                        {
                            decimal qtd_inicial = 0;
                            decimal qtd_lote = 0;
                            decimal qtd_novo = 0;
                            decimal qtd_atualizada = 0;
                            decimal qtd_lote_flag = 0;
                            codigo_produto = drprod[0]["codigo"].ToString();
                            produto = drprod[0]["produto"].ToString();
                            item_produto = Convert.ToInt16(drprod[0]["item"]);

                            // When grouping, the row grows as a new row of this entry would be:
                            // qtd_sai in the output unit and qtd_sai × fatorUndEntrada in imp_vii.
                            qtd_novo = qtd_sai;
                            // Saved before the quantity is set to the increment, because that
                            // assignment overwrites the current sum.
                            decimal qtd_agrupada = Convert.ToDecimal(drprod[0]["quantidade"]) + qtd_novo;
                            drprod[0]["imp_vii"] = Convert.ToDecimal(drprod[0]["imp_vii"]) + qtd_sai * fatorUndEntrada;
                            // Its own components grow by the increment only, so the row holds just
                            // the increment while they are expanded, then its sum.
                            drprod[0]["quantidade"] = qtd_novo;
                            // Only a lot refused while these components are expanded removes the
                            // grouped row below, not one refused earlier for another code.
                            apagar_linha = false;
                            // For example, if the existing row holds 5 and qtd_novo is 2, its
                            // components grow for 2, and the row is then set back to 7.
                            VerificaFilho(drprod[0], 0);
                            drprod[0]["quantidade"] = qtd_agrupada;
                            // Recomputed through double from the new total quantity and the unit
                            // price already stored on the row.
                            drprod[0]["total"] = Convert.ToDouble(drprod[0]["quantidade"]) * Convert.ToDouble(drprod[0]["unitario"]);

                            // codigo_produto, produto and item_produto are taken from the grouped
                            // row above, so its lots are looked up and grown under its own code.
                            for (int i = 0; i < dtProdutosLote.Rows.Count; i++)
                            {
                                // Sums the quantity already allocated to this code across its
                                // lots, skipping lot rows deleted with their item.
                                if (dtProdutosLote.Rows[i].RowState != DataRowState.Deleted && dtProdutosLote.Rows[i]["codigo"].ToString() == codigo_produto)
                                {
                                    qtd_inicial = qtd_inicial + Convert.ToDecimal(dtProdutosLote.Rows[i]["quantidade"]);
                                }
                            }


                            DataTable dtLote = new DataTable();
                            // Reads this code's stock lots for the company that have a positive
                            // quantity and have not expired. The date is written as dd/MM/yyyy
                            // text, and quotes in the code are doubled. dtLote exists only inside
                            // this call.
                            dtLote.Merge(Consulta_SQL.RetornaDataSet("SELECT * FROM produtos_lote WHERE codigo = '" + codigo_produto.Replace("'", "''") + "'  AND empresa_id = " + Empresa + " AND quantidade > 0 AND validade >= '" + DateTime.Now.Date.ToString("dd/MM/yyyy") + "'  ORDER BY validade ASC").Tables[0], true, MissingSchemaAction.Add);
                            for (int i = 0; i < dtLote.Rows.Count; i++)
                            {
                                // qtd_lote is the total stock across those lots. Subtracting what
                                // the requisition already allocates gives the free quantity.
                                qtd_lote = qtd_lote + Convert.ToDecimal(dtLote.Rows[i]["quantidade"]);
                            }
                            //verifica se o novo lote tem tamanho para fazer o outro lote
                            qtd_lote_flag = qtd_lote - qtd_inicial;
                            // If the increment fits the free quantity, it goes on the first lot,
                            // by expiry, whose stock can hold the increment. Otherwise only the
                            // part beyond the free quantity is added to a lot that can take it.
                            // Only this code's row of that lot grows; if no lot matches, nothing
                            // is allocated.
                            if (qtd_novo < qtd_lote_flag)
                            {
                                // The literal is built with the current culture's number format.
                                DataRow[] ultimoLote = dtLote.Select("quantidade >= '" + qtd_novo.ToString() + "'");
                                if (ultimoLote.Length > 0)
                                {
                                    for (int i = 0; i < dtProdutosLote.Rows.Count; i++)
                                    {
                                        if (dtProdutosLote.Rows[i].RowState != DataRowState.Deleted && dtProdutosLote.Rows[i]["codigo"].ToString() == codigo_produto && dtProdutosLote.Rows[i]["lote"].ToString() == ultimoLote[0]["lote"].ToString())
                                        {
                                            dtProdutosLote.Rows[i]["quantidade"] = Convert.ToDecimal(dtProdutosLote.Rows[i]["quantidade"]) + qtd_novo;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // For example, lots total 20 and 17 is already allocated, so 3 is
                                // free. An increment of 5 adds 2. An increment equal to the free
                                // quantity, say 3, lands here too: 0 is added, and every lot
                                // matches the filter.
                                qtd_atualizada = qtd_novo - qtd_lote_flag;
                                DataRow[] ultimoLote = dtLote.Select("quantidade >= '" + qtd_atualizada.ToString() + "'");
                                if (ultimoLote.Length > 0)
                                {
                                    for (int i = 0; i < dtProdutosLote.Rows.Count; i++)
                                    {
                                        if (dtProdutosLote.Rows[i].RowState != DataRowState.Deleted && dtProdutosLote.Rows[i]["codigo"].ToString() == codigo_produto && dtProdutosLote.Rows[i]["lote"].ToString() == ultimoLote[0]["lote"].ToString())
                                        {
                                            dtProdutosLote.Rows[i]["quantidade"] = Convert.ToDecimal(dtProdutosLote.Rows[i]["quantidade"]) + qtd_atualizada;
                                        }
                                    }
                                }
                            }

                            // Removes the grouped row and related data through ApagaLinhasGrid,
                            // using that row's own code and item.
                            if (apagar_linha)
                            {
                                ApagaLinhasGrid(codigo_produto, item_produto);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Empties dtEstrutura and reloads it from a join of structure rows with stock rows for the
        /// current company, keeping stock tipo 1 only. The column aliases are the names
        /// VerificaFilho reads. Merging with MissingSchemaAction.Add creates those columns on the
        /// first load.
        /// </summary>
        public void CarregaEstrutura()
        {
            Mestre.classes.comandos_sql comandos_PCPEstrutura = new Mestre.classes.comandos_sql();
            dtEstrutura.Rows.Clear();
            dtEstrutura.Merge(comandos_PCPEstrutura.RetornaDataSet("SELECT e.record_id, p.codigo, p.componente,p.quantidade,p.custo, p.unidade as unidade_estrutura, " +
                 " e.nome as produto, e.minimo, e.quantidade AS estoque_atual, e.minimo,e.record_id as estoque_id, e.abc, e.custo_medio, e.marca, e.qtd_estocagem   ,e.tipo as tipo_produto," +
                 " e.medida_entrada , e.medida_saida as medida_saida, e.unidade as unidade_estocagem, e.controla_lote " +
                 " FROM produtos_receita p, estoque e " +
                 " WHERE p.empresa_id = e.empresa_id " +
                 " AND " +
                 " e.empresa_id = " + Empresa + " AND p.componente = e.codigo AND e.tipo = 1" +
                 " ORDER BY p.codigo, p.componente").Tables[0], true, MissingSchemaAction.Add);
        }



        #region grid

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // ORs one extended-style bit into the styles the base form already sets, leaving
                // the base styles in place.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        /// <summary>
        /// Having a handler stops the grid's default data-error dialog. The designer wires this
        /// handler to both gridItens and gridLotes.
        /// </summary>
        private void grid1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        { }

        private void grid1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks come in with index -1 and are ignored.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;

            if (gridItens.Columns[e.ColumnIndex].Name == "colDespesa")
            {
                // An open requisition opens the cost-centre split form without blocking, in mode
                // 1. A closed one loads the saved split and shows the form modally, in mode 2.
                // Both paths need a row in dtRequisicao.
                if (!ckSituacao.Checked)
                {
                    //Abre a tela para realizar o rateio do centro de custo
                    compras.Co_07_17 form = new compras.Co_07_17(Name, 1);
                    form.Show();
                }
                else
                {
                    compras.Co_07_17 form = new compras.Co_07_17(Name, 2);
                    form.dtCentroFechado.Rows.Clear();
                    // Loads the split rows stored with tipo 3 under this requisition's nrocomum.
                    form.dtCentroFechado.Merge(Consulta_SQL.RetornaDataSet("SELECT  (Select codigo || ' - ' || nome from estoque where record_id = ccm.id_pedido) as produto, (Select descricao from contas WHERE auxiliar = ccm.auxiliar_c and empresa_id = ccm.empresa_id) as despesa,  (Select descricao FROM centro_custo WHERE auxiliar = ccm.auxiliar and empresa_id = ccm.empresa_id) as centro,  ccm.data as vencimento, ccm.valor, ccm.quantidade  FROM centro_custo_m ccm  WHERE  ccm.nrocomum = " + dtRequisicao.Rows[0]["nrocomum"].ToString() + " and ccm.empresa_id = " + Empresa + " and tipo = 3").Tables[0], true, MissingSchemaAction.Add);
                    if (form.dtCentroFechado.Rows.Count == 0)
                    {
                        // With no split rows stored, shows each item with the expense account of
                        // the matching posting instead, and sets Sem_centro.
                        form.dtCentroFechado.Merge(Consulta_SQL.RetornaDataSet("SELECT DISTINCT p.pedido, (pi.codigo || ' - ' || pi.produto) as produto, pi.quantidade, ((pi.quantidade*pi.unitario)-pi.desconto) as valor, c.data as vencimento, c.nome_conta as despesa  FROM pedido p, pedido_item pi, corrente c  WHERE p.pedido = pi.pedido AND p.empresa_id = pi.empresa_id AND p.uso = pi.uso  AND c.empresa_id = p.empresa_id and p.nrocomum = c.nrocomum AND c.auxiliar_conta = pi.conta_despesa AND p.empresa_id = " + Empresa + " and p.pedido = " + dtRequisicao.Rows[0]["pedido"].ToString() + " and p.uso = 3").Tables[0], true, MissingSchemaAction.Add);
                        form.Sem_centro = true;
                    }
                    form.gridCentroFechado.Tamanho();
                    form.ShowDialog();
                }
            }
        }

        private void grid1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

            string codigo_produto = "";
            // Only the delete column acts here. The lot cleanup at the end runs even when the grid
            // is read-only, then with an empty code.
            if (gridItens.Columns[e.ColumnIndex].Name == "colExcluir")
            {
                if (!gridItens.ReadOnly)
                {
                    try
                    {
                        if (DialogResult.Yes == MessageBox.Show("Deseja excluir definitivamente o produto " + gridItens.CurrentRow.Cells["codigo"].Value.ToString() + "?", "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                        {
                            codigo_produto = gridItens.CurrentRow.Cells["codigo"].Value.ToString();
                            // The item number is read before Delete, because a row's values can no
                            // longer be read once it is marked Deleted.
                            string item_excluido = (bsItens.Current as DataRowView)["item"].ToString();
                            // Zero and negative ids are rows not yet saved. Only the table row is
                            // deleted, and no SQL runs.
                            if (Convert.ToInt32(gridItens.CurrentRow.Cells["record_id"].Value) < 0)
                                (bsItens.Current as DataRowView).Delete();
                            else
                            { 
                                if (Convert.ToInt32(gridItens.CurrentRow.Cells["record_id"].Value) > 0)
                                {
                                    // If no database row is affected, the exception leaves the
                                    // item in place and goes to the catch block.
                                    long retorno = Consulta_SQL.RetornaUpdate("DELETE FROM pedido_item WHERE record_id = " + Convert.ToInt32(gridItens.CurrentRow.Cells["record_id"].Value).ToString());
                                    if (retorno == 0)
                                        throw new Exception("Erro ao remover produto! Tente novamente!");
                                    log_ = new Mestre.classes.log_empresa();
                                    // The log reads the id from the current row before the local
                                    // Delete below.
                                    log_.Inserir("DELETE", "pedido_item", Convert.ToInt32(gridItens.CurrentRow.Cells["record_id"].Value), "", Name, txtNumero.Text, "");
                                }
                                (bsItens.Current as DataRowView).Delete();
                            }

                            // Renumbers the items that remain from 1 upward, skipping rows marked
                            // as deleted. The cost-centre split follows its item: the deleted
                            // item's rows go, and the others take their item's new number.
                            bool com_rateio = dtCentroCusto.Columns.Contains("item");
                            // Select returns an array, so rows can be removed from dtCentroCusto
                            // while looping over it.
                            if (com_rateio)
                                foreach (DataRow centro in dtCentroCusto.Select("codigo_produto = '" + EscapaSql(codigo_produto) + "' AND item = '" + item_excluido + "'"))
                                    dtCentroCusto.Rows.Remove(centro);
                            // For example, deleting item 2 of items 1, 2 and 3 leaves 1 and 2. The
                            // split rows of old item 3 are relabelled "2".
                            int numero_item = 1;
                            for (int i = 0; i < dtRequisicaoItens.Rows.Count; i++)
                            {
                                if (dtRequisicaoItens.Rows[i].RowState != DataRowState.Deleted)
                                {
                                    if (com_rateio)
                                        foreach (DataRow centro in dtCentroCusto.Select("codigo_produto = '" + EscapaSql(dtRequisicaoItens.Rows[i]["codigo"].ToString()) + "' AND item = '" + dtRequisicaoItens.Rows[i]["item"] + "'"))
                                            centro["item"] = numero_item.ToString();
                                    dtRequisicaoItens.Rows[i]["item"] = numero_item;
                                    numero_item++;
                                }
                            }

                            // Refreshes lblCustoTotal after the deletion and the renumbering.
                            CalculaGrid();
                        }
                    }
                    catch (Exception erro)
                    {
                        // Logs the error with this method's name, then blocks closing, saving and
                        // code search until the form is reloaded.
                        sql_padrao_.relata_erros(Name, erro.Message, "grid1_CellContentClick()", erro.StackTrace);
                        MessageBox.Show(erro.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // The item was not removed, so its lots stay too.
                        codigo_produto = "";
                        re_02_00.btnFechar.Enabled = false;
                        btnSalvarRequisicao.Enabled = false;
                        pnPesqCod.Enabled = false;
                    }
                    finally
                    {
                        // Select() leaves out rows marked as deleted, so this fires once no live
                        // item is left.
                        if (dtRequisicaoItens.Select().Length == 0)
                        {
                            re_02_00.btnFechar.Enabled = false;
                            btnSalvarRequisicao.Enabled = false;
                            pnPesqCod.Enabled = false;
                        }
                    }
                }
                // Lot rows for the deleted code are removed. If the user answered No,
                // codigo_produto is empty and only lots with an empty code match. AcceptChanges
                // before the Delete commits pending lot edits, so the deleted rows stay in the table,
                // marked Deleted.
                DataRow[] dr = dtProdutosLote.Select("codigo = '" + codigo_produto + "'");
                dtProdutosLote.AcceptChanges();
                for (int i = 0; i < dr.Length; i++)
                {
                    dr[i].Delete();
                }
            }
        }

        private void grid1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // A KeyPress handler is attached each time an editor is shown. The same editing
            // control can be reused, so the handler is removed first and never piles up.
            e.Control.KeyPress -= new KeyPressEventHandler(grid1_KeyPress);
            // Text box and combo box editors get the key filter. Editors of any other type get no
            // handler.
            if (e.Control is DataGridViewTextBoxEditingControl)
                e.Control.KeyPress += new KeyPressEventHandler(grid1_KeyPress);
            else
                if (e.Control is DataGridViewComboBoxEditingControl)
                e.Control.KeyPress += new KeyPressEventHandler(grid1_KeyPress);
        }

        /// <summary>
        /// Only Double and Decimal columns are filtered. Any exception, such as a column with no
        /// matching table column, is swallowed, and the key then passes unchecked.
        /// </summary>
        private void grid1_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                string campo = dtRequisicaoItens.Columns[gridItens.Columns[gridItens.CurrentCell.ColumnIndex].DataPropertyName].DataType.ToString();
                // Allows digits, backspace and comma. Every other key is marked handled and never
                // reaches the editor.
                if (campo == "System.Double" || campo == "System.Decimal")
                {
                    if (!Char.IsNumber(e.KeyChar) & !(e.KeyChar == (char)Keys.Back)
                                                            & !(e.KeyChar == ','))
                        e.Handled = true;

                    int index = -1;
                    // A second comma is refused, except that the exact text "0,00" counts as
                    // having none. For example, "12,5" gives index 2, and a comma is rejected.
                    if (gridItens.CurrentCell.EditedFormattedValue.ToString() != "0,00")
                        index = gridItens.CurrentCell.EditedFormattedValue.ToString().IndexOf(',');

                    if (e.KeyChar == ',' & index > -1)
                        e.Handled = true;
                }
            }
            catch { }
        }


        /// <summary>
        /// A value picked in the unit combo is committed at once, so grid1_CellEndEdit runs without
        /// the user leaving the cell.
        /// </summary>
        private void grid1_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (gridItens.Columns[gridItens.CurrentCell.ColumnIndex].Name == "unidade")
            {
                gridItens.EndEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void grid1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {

            // A change of unit recomputes the row's stock quantity, price and total, then ends
            // editing again.
            if (gridItens.Columns[e.ColumnIndex].Name == "unidade")
            {
                CellValidating();
                gridItens.EndEdit();
            }
        }

        private void grid1_Scroll(object sender, ScrollEventArgs e)
        {
            utilitarios.DoubleBufferedGrid(gridItens, true);
        }

        /// <summary>
        /// Recomputes the current row from its chosen unit. Nothing runs while fechar is set or the
        /// grid is read-only. Any exception is swallowed.
        /// </summary>
        public void CellValidating()
        {
            if (!fechar)
            {
                try
                {
                    gridItens.EndEdit();
                    if (!gridItens.ReadOnly)
                    {
                        double qtd_sai = 0;
                        double fator_unidade = 0;
                        double unitario = 0;
                        // custo_real is the average cost kept in pis by VerificaFilho. It is never
                        // changed here, so repeated unit changes do not compound.
                        double custo_real = Convert.ToDouble(gridItens.CurrentRow.Cells["pis"].Value);
                        //busca a quantidade gravada na tabela unidade, atraves da coluna quantidade = unidade de estoque
                        DataRow[] dt = dtUnidade.Select("abreviado = '" + gridItens.CurrentRow.Cells["unidade"].Value.ToString().Trim() + "'");

                        // A blank price or quantity becomes "0". A null quantity is rounded as 0.
                        gridItens.CurrentRow.Cells["unitario"].Value = (string.IsNullOrEmpty(gridItens.CurrentRow.Cells["unitario"].Value.ToString().Trim()) ? "0" : gridItens.CurrentRow.Cells["unitario"].Value.ToString().Trim());
                        gridItens.CurrentRow.Cells["quantidade"].Value = Math.Round(Convert.ToDouble(gridItens.CurrentRow.Cells["quantidade"].Value == null ? 0 : gridItens.CurrentRow.Cells["quantidade"].Value), casas_quantidade);
                        gridItens.CurrentRow.Cells["quantidade"].Value = (string.IsNullOrEmpty(gridItens.CurrentRow.Cells["quantidade"].Value.ToString().Trim()) ? "0" : gridItens.CurrentRow.Cells["quantidade"].Value.ToString().Trim());
                        // If the unit is not found in dtUnidade, this throws after the two
                        // normalisations above have already run, and the rest of the row is left
                        // unchanged.
                        gridItens.CurrentRow.Cells["unidade_nro"].Value = dt[0]["record_id"];

                        // Unit equals the stocking unit: the factor is 1.
                        if (gridItens.CurrentRow.Cells["unidade"].Value.ToString().Trim() == gridItens.CurrentRow.Cells["col_unidade_estocagem"].Value.ToString().Trim())
                        {
                            fator_unidade = 1;
                            qtd_sai = Convert.ToDouble(gridItens.CurrentRow.Cells["quantidade"].Value) * fator_unidade;
                            unitario = custo_real * fator_unidade;
                        }
                        else if (gridItens.CurrentRow.Cells["unidade"].Value.ToString().Trim() == gridItens.CurrentRow.Cells["colUnidEntrada"].Value.ToString().Trim())
                        {
                            // Unit equals the input unit: the factor comes from the row's
                            // qteEstocagemProduto column.
                            fator_unidade = Convert.ToDouble(gridItens.CurrentRow.Cells["colqteEstocagemProduto"].Value);
                            qtd_sai = Convert.ToDouble(gridItens.CurrentRow.Cells["quantidade"].Value) * fator_unidade;
                            unitario = custo_real * fator_unidade;
                        }
                        else
                        {
                            // Any other unit: its dtUnidade quantity × qtd_padrao_estocagem. For
                            // example, custo_real 2, a unit of 12, stocking quantity 1 and 3
                            // ordered give factor 12, stock quantity 36, price 24 and total 72.
                            fator_unidade = Convert.ToDouble(dt[0]["quantidade"]) * Convert.ToDouble(gridItens.CurrentRow.Cells["qtd_padrao_estocagem"].Value);
                            qtd_sai = Convert.ToDouble(gridItens.CurrentRow.Cells["quantidade"].Value) * fator_unidade;
                            unitario = custo_real * fator_unidade;
                        }

                        // The factor is written to ipi and also to despesa, which is shown as
                        // colMediaEstocagem.
                        gridItens.CurrentRow.Cells["ipi"].Value = fator_unidade;
                        gridItens.CurrentRow.Cells["colMediaEstocagem"].Value = fator_unidade;

                        gridItens.CurrentRow.Cells["imp_vii"].Value = Math.Round(qtd_sai, casas_quantidade);
                        gridItens.CurrentRow.Cells["unitario"].Value = unitario;
                        // The total is rounded to casas_unitario, while the stock quantity is
                        // rounded to casas_quantidade.
                        gridItens.CurrentRow.Cells["total"].Value = Math.Round(Convert.ToDouble(gridItens.CurrentRow.Cells["quantidade"].Value) * Convert.ToDouble(gridItens.CurrentRow.Cells["unitario"].Value), casas_unitario);
                        gridItens.EndEdit();

                        CalculaGrid();
                        ColoreGrid();
                    }
                }
                catch { }
            }
        }
        public void ColoreGrid()
        {
            for (int i = 0; i < gridItens.Rows.Count; i++)
            {
                // A row turns red when its stock-unit quantity is more than the stock on hand, as
                // label14 explains. Otherwise it is set back to white.
                if (Convert.ToDouble(gridItens.Rows[i].Cells["imp_vii"].Value) > Convert.ToDouble(gridItens.Rows[i].Cells["colEstoque"].Value))
                    gridItens.Rows[i].DefaultCellStyle.BackColor = Color.Red;
                else
                    gridItens.Rows[i].DefaultCellStyle.BackColor = Color.White;
            }
        }

        public void CalculaGrid()
        {
            if (!fechar)
            {
                // Deleted rows are filtered out, because reading a Deleted row's total would
                // throw. Formatting uses the current culture, so 72 and 30 show as 102 with two
                // decimals.
                lblCustoTotal.Text = dtRequisicaoItens.AsEnumerable().Where(total => total.RowState != DataRowState.Deleted).AsQueryable().Sum(total => Convert.ToDouble(total["total"])).ToString("n2");
            }
        }

        /// <summary>
        /// Acts only when the search grid has rows.
        /// </summary>
        public void gridbusca_DoubleClick(object sender, EventArgs e)
        {
            if (re_05_00.grid31.Rows.Count > 0)
            {
                // Only stock types 1, 4, 5 and 7 can be added. For these, the quantity panel opens
                // and the search grid is disabled until a quantity is entered.
                if (((DataRowView)re_05_00.estoqueBindingSource.Current)["tipo"].ToString() == "1" ||
                    ((DataRowView)re_05_00.estoqueBindingSource.Current)["tipo"].ToString() == "4" ||
                    ((DataRowView)re_05_00.estoqueBindingSource.Current)["tipo"].ToString() == "5" ||
                    ((DataRowView)re_05_00.estoqueBindingSource.Current)["tipo"].ToString() == "7")
                {
                    re_05_00.PanelQuantidade.Visible = true;
                    re_05_00.txtQuantidade.Focus();
                    re_05_00.txtQuantidade.SelectAll();
                    re_05_00.grid31.Enabled = false;
                }
                else
                {
                    MessageBox.Show("Este produto não pode ser inserido!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Enter in the quantity box confirms through btnbuscaOk_Click.
        /// </summary>
        private void txtQuantidadeBusca_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                if (re_05_00.txtQuantidade.Name == "txtQuantidade")
                    btnbuscaOk_Click(new object(), new EventArgs());
        }

        /// <summary>
        /// Enter works like a double-click on the search grid, and Escape closes re_05_00.
        /// </summary>
        private void gridbusca_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                gridbusca_DoubleClick(re_05_00.grid31, new EventArgs());
            if (e.KeyCode == Keys.Escape)
            {
                re_05_00.Close();
            }
        }

        #endregion

    }

}
