/*
 * Loads a stored materials requisition by number, imports a production order's components into a
 * new requisition, clears the screen, steps to neighbouring numbers, saves the e-mail settings,
 * sends mail with an attachment and exports a report to PDF. Entering a number fills dtRequisicao
 * and dtRequisicaoItens. The handler then checks and sets the in-use lock through
 * ColocaRetiraUsoOS and fills the controls, cost centre rows, account choice and lot rows.
 * record_id_ped_anterior holds the record id this screen locked last, and the next number entered
 * releases it after loading. Novo resets tables and controls before each load or import, and the
 * previous and next buttons reuse the key handler by passing a fake Enter key.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Threading.Tasks;
using Meus_Controles;
using Mestre.classes;

namespace requisicao {
    public partial class Re_02_00 : Meus_Controles.Form_pai2 {
        /// <summary>
        /// Loads the requisition whose number is in txtNumero. It also runs from btnVoltarP_Click
        /// and btnAvancarP_Click, which set txtNumero and pass Keys.Enter.
        /// </summary>
        public void txtNumero_PreviewKeyDown(System.Object sender, PreviewKeyDownEventArgs e) {
            comandos_sql com = new comandos_sql();
            // The single | evaluates both comparisons but gives the same result as ||. Other keys,
            // or an empty box, leave the screen untouched.
            if (e.KeyCode == Keys.Tab | e.KeyCode == Keys.Return) {
                if (!string.IsNullOrEmpty(txtNumero.Text)) {
                    string numreq = txtNumero.Text.Trim();
                    // Novo empties txtNumero along with everything else, so the trimmed number is
                    // saved in numreq first and written back before the loaders parse it.
                    Novo();
                    txtNumero.Text = numreq;
                    ParallelOptions po = new ParallelOptions(); //CRIO NOVA TAREFA
                    po.TaskScheduler = TaskScheduler.FromCurrentSynchronizationContext(); //CONTINUO NA ATUAL
                    // Both loads run on the UI thread because the scheduler comes from the current
                    // synchronization context. Parallel.Invoke blocks until both finish, so
                    // dtRequisicao and dtRequisicaoItens are filled before the row count check
                    // below. A number that is not a valid int finds nothing: both loads throw after
                    // emptying their tables, and the not-found branch below answers.
                    try {
                        Parallel.Invoke(po, (new System.Action(CarregarRequisicao)), (new System.Action(CarregaItensRequisicao)));                   // INICIA recebe e chama as tarefas 
                    } catch (AggregateException erro) when (erro.InnerException is FormatException || erro.InnerException is OverflowException) {
                    }
                    // Releases the lock on the requisition shown before, so moving between
                    // requisitions, or to a number not found, never leaves the previous one marked
                    // in use.
                    if (record_id_ped_anterior != 0)
                        ColocaRetiraUsoOS(record_id_ped_anterior, false);
                    if (dtRequisicao.Rows.Count > 0) {
                        bool podeliberar = true;
                        // dtRequisicao was read before the release above, so a requisition this
                        // screen itself held still shows em_uso true. Comparing with
                        // record_id_ped_anterior keeps the screen from warning about its own lock
                        // when the same number is entered again.
                        if (record_id_ped_anterior != Convert.ToInt32(dtRequisicao.Rows[0]["record_id"])) {
                            if (Convert.ToBoolean(dtRequisicao.Rows[0]["em_uso"])) {
                                //verifica se  o usuário tem permissão de liberar mesa
                                DataRow[] pode = (from pag in Mestre.Ge_00_00.mestre.dt_menus_itens.AsEnumerable()
                                                  where pag.Field<string>("programa") == "Ge_26_00"
                                                  select pag).ToArray();
                                // The right to force the release is the presence of any row for
                                // program Ge_26_00 in the user's menu items. Without one, the user
                                // only gets a message pointing to the release menu, and the screen
                                // is cleared.
                                if (pode.Count() > 0) {
                                    if (DialogResult.Yes == MessageBox.Show("Requisição de materiais em uso! Primeiro verifique se ela está aberta em outro computador, gostaria de liberá-la?", "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Question)) {
                                        // On Yes the stored lock is released, the in-memory flag
                                        // cleared and the id remembered. The fill below then runs
                                        // as normal and locks the record again for this screen.
                                        ColocaRetiraUsoOS(Convert.ToInt32(dtRequisicao.Rows[0]["record_id"]), false);
                                        dtRequisicao.Rows[0]["em_uso"] = false;
                                        record_id_ped_anterior = Convert.ToInt32(dtRequisicao.Rows[0]["record_id"]);
                                        podeliberar = true;
                                    } else {
                                        // On No the screen is cleared and podeliberar skips the
                                        // fill. Novo also empties dtRequisicaoItens, so the lot
                                        // loop further down finds no rows.
                                        Novo();
                                        podeliberar = false;
                                    }
                                } else {
                                    MessageBox.Show("Requisição de materiais em uso! " + "Verifique se ele está aberto em outro computador, caso não esteja, libere-a primeiro " + "no menu de Diversos" + "->Liberação de pedido!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    Novo();
                                    podeliberar = false;
                                }
                            } //SE EM USO
                        } //SE IGUAL RECORD ID
                        // Reached with podeliberar true when the record was free, already held by
                        // this screen, or released by the user just above.
                        if (podeliberar) {
                            dtEmissao.Value = Convert.ToDateTime(dtRequisicao.Rows[0]["emissao"]);
                            dtEntrega.Value = Convert.ToDateTime(dtRequisicao.Rows[0]["entrega"]);
                            ckSituacao.Checked = Convert.ToBoolean(dtRequisicao.Rows[0]["caixa"]);
                            txtNumeroOS.Text = dtRequisicao.Rows[0]["n_os"].ToString();
                            txtRequisitante.Text = dtRequisicao.Rows[0]["nome"].ToString();
                            txtCgcCic.Text = dtRequisicao.Rows[0]["cgc_cic"].ToString();
                            txtCgcCic.Tag = dtRequisicao.Rows[0]["id_requisitante"].ToString();
                            if (Convert.ToBoolean(dtRequisicao.Rows[0]["situacao"]))
                                picSituacao.Image = imageList2.Images[0];
                            else
                                picSituacao.Image = imageList2.Images[1];
                            // dtBkRequisicaoItens is emptied and refilled with the rows just
                            // loaded, giving a second table with the items as read.
                            // MissingSchemaAction.Add adds any column it lacks.
                            dtBkRequisicaoItens.Rows.Clear();
                            dtBkRequisicaoItens.Merge(dtRequisicaoItens, true, MissingSchemaAction.Add);
                            CalculaGrid();
                            ckSituacao.Checked = Convert.ToBoolean(dtRequisicao.Rows[0]["situacao"]);
                            // Marks the record in use for this screen and remembers its id, so the
                            // next number entered releases it first.
                            ColocaRetiraUsoOS(Convert.ToInt32(dtRequisicao.Rows[0]["record_id"]), true);
                            record_id_ped_anterior = Convert.ToInt32(dtRequisicao.Rows[0]["record_id"]);
                            txtComplemento.Text = dtRequisicao.Rows[0]["pagto_loja"].ToString();
                            btnAvancarP.Enabled = true;
                            btnVoltarP.Enabled = true;
                            // situacao false means the requisition is still open: editing, saving,
                            // closing and adding products are enabled and the delete column is
                            // shown. The else branch sets the closed state, where only estorno,
                            // printing, PDF and e-mail stay available and the grid is read-only.
                            if (!Convert.ToBoolean(dtRequisicao.Rows[0]["situacao"])) {
                                btnEstornar.Enabled = false;
                                btnImprimir.Enabled = true;
                                btnPDF.Enabled = true;
                                btnEnviarEmail.Enabled = true;
                                btnFechar.Enabled = true;
                                btnSalvarRequisicao.Enabled = true;
                                pnPesqCod.Enabled = true;
                                dtEmissao.Enabled = true;
                                dtEntrega.Enabled = true;
                                txtCgcCic.Enabled = true;
                                txtRequisitante.Enabled = true;
                                cbContas.Enabled = true;
                                gridItens.ReadOnly = false;
                                colDel.Visible = true;
                                btnNovoProduto.Enabled = true;
                                btnAvancarP.Enabled = true;
                                btnVoltarP.Enabled = true;
                                // carrega centro de custo
                                DataTable dtcc = com.RetornaDataSet("SELECT ccm.*,cc.descricao FROM centro_custo_m ccm, centro_custo cc WHERE ccm.empresa_id = cc.empresa_id AND ccm.auxiliar = cc.auxiliar AND ccm.empresa_id = " + Empresa + " and ccm.tipo = 10 and ccm.pedido = " + Convert.ToInt32(txtNumero.Text.Trim()).ToString()).Tables[0];
                                //INSERI CAMPOS A DT_CENTRO_CUSTO SE NECESSÁRIO
                                try {
                                    // Columns.Add throws when a column of that name already
                                    // exists, so after the first load the first Add fails and the
                                    // rest of the block is skipped. This works only because all
                                    // seven columns are added together on the first pass.
                                    dtCentroCusto.Columns.Add("empresa_id", typeof(int));
                                    dtCentroCusto.Columns.Add("descricao", typeof(string));
                                    dtCentroCusto.Columns.Add("quantidade", typeof(double));
                                    dtCentroCusto.Columns.Add("auxiliar", typeof(short));
                                    dtCentroCusto.Columns.Add("auxiliar_conta", typeof(int));
                                    dtCentroCusto.Columns.Add("codigo_produto", typeof(string));
                                    dtCentroCusto.Columns.Add("item", typeof(string));
                                } catch {
                                    //JA EXISTE OS CAMPOS
                                }
                                // Each cost centre row is linked to an item by matching its
                                // id_pedido against estoque_id, and the first matching item
                                // supplies codigo and item. Rows with no matching item are
                                // dropped. For example, a row with id_pedido 15 is added only if
                                // some item has estoque_id 15.
                                for (int kk = 0; kk < dtcc.Rows.Count; kk++) {
                                    DataRow[] pr = dtRequisicaoItens.Select("estoque_id = " + dtcc.Rows[kk]["id_pedido"].ToString() + "");
                                    if (pr.Length > 0) {
                                        DataRow row = dtCentroCusto.NewRow();
                                        row["descricao"] = dtcc.Rows[kk]["descricao"];
                                        row["quantidade"] = dtcc.Rows[kk]["quantidade"];
                                        row["auxiliar"] = dtcc.Rows[kk]["auxiliar"];
                                        row["auxiliar_conta"] = dtcc.Rows[kk]["auxiliar_c"];
                                        row["codigo_produto"] = pr[0]["codigo"];
                                        row["item"] = pr[0]["item"];
                                        dtCentroCusto.Rows.Add(row);
                                    }
                                }
                            } else {
                                //PEDIDO JÁ FECHADO
                                btnEstornar.Enabled = true;
                                btnImprimir.Enabled = true;
                                btnPDF.Enabled = true;
                                btnEnviarEmail.Enabled = true;
                                btnFechar.Enabled = false;
                                btnSalvarRequisicao.Enabled = false;
                                btnNovoProduto.Enabled = false;
                                pnPesqCod.Enabled = false;
                                dtEmissao.Enabled = false;
                                dtEntrega.Enabled = false;
                                txtCgcCic.Enabled = false;
                                txtRequisitante.Enabled = false;
                                cbContas.Enabled = false;
                                gridItens.ReadOnly = true;
                                colDel.Visible = false;
                            }
                            // MONTA CONTAS BANCARIAS SE EXISTE
                            DataTable dt = com.RetornaDataSet("SELECT auxiliar_conta FROM corrente WHERE empresa_id = " + Empresa + " and historico_id = 13 and pedido = " + Convert.ToInt32(txtNumero.Text.Trim()).ToString() + " and contra = false").Tables[0];
                            // cbContas is set to the first matching entry only when
                            // dtContasCredito also has a row with that auxiliar. Otherwise the
                            // combo keeps whatever Novo and earlier code left in it.
                            if (dt.Rows.Count > 0) {
                                DataRow[] pr = dtContasCredito.Select("auxiliar = " + dt.Rows[0]["auxiliar_conta"].ToString() + "");
                                if (pr.Length > 0)
                                    cbContas.SelectedValue = dt.Rows[0]["auxiliar_conta"];
                            }
                            //MONTA A GRADE COM OS ITENS
                            MontaGradeItens(false);
                            btnLocOs.Enabled = true;
                            btnLocPedido.Enabled = true;
                        }
                        // Monta o DataTable para compor a tela de bloqueio pelo número do lote.
                        List<int> ids_lotes = new List<int>();
                        // Lot rows are built only when controla_lote is on for the form and for
                        // the item. The lotes field holds entries split by '|' with fields split
                        // by ';': field 0 is the lot, 1 the quantity and 4 the lot record id. For
                        // example, "L1;2;a;b;37|" gives one row (lot L1, quantity 2, record_id
                        // 37); the empty text after the last '|' is skipped, as is any entry whose
                        // quantity is 0 or less.
                        for (int i = 0; i < dtRequisicaoItens.Rows.Count; i++) {
                            if (controla_lote && Convert.ToBoolean(dtRequisicaoItens.Rows[i]["controla_lote"])) {
                                string[] lotes = dtRequisicaoItens.Rows[i]["lotes"].ToString().Split('|');
                                foreach (string item_lote in lotes) {
                                    if (!string.IsNullOrEmpty(item_lote)) {
                                        string[] item = item_lote.Split(';');
                                        if (Convert.ToDouble(item[1]) > 0) {
                                            DataRow pIRow = dtProdutosLote.NewRow();
                                            pIRow["codigo"] = dtRequisicaoItens.Rows[i]["codigo"];
                                            pIRow["lote"] = item[0];
                                            pIRow["nome"] = dtRequisicaoItens.Rows[i]["produto"];
                                            pIRow["quantidade"] = item[1];
                                            // validade starts as the current time. It is replaced
                                            // below by the date stored in produtos_lote for that
                                            // record id, and a lot with no stored row keeps the
                                            // current time.
                                            pIRow["validade"] = DateTime.Now;
                                            pIRow["record_id"] = item[4];
                                            pIRow["item"] = dtRequisicaoItens.Rows[i]["item"];
                                            pIRow["tipo"] = dtRequisicaoItens.Rows[i]["tipo"];
                                            dtProdutosLote.Rows.Add(pIRow);
                                            ids_lotes.Add(Convert.ToInt32(item[4]));
                                        }
                                    }
                                }
                            }
                        }
                        //Consulta a Validade no Banco de Dados
                        if (dtProdutosLote.Rows.Count > 0) {
                            // One query fetches all collected lot ids at once. Each lot row then
                            // looks up its own record_id in the result. The block runs only when
                            // at least one lot row exists, so the IN list is never empty.
                            DataTable consultaLote = Consulta_SQL.RetornaDataSet("SELECT * FROM produtos_lote WHERE empresa_id = " + Empresa + "" + " AND record_id IN(" + string.Join(",", ids_lotes) + ")").Tables[0];
                            for (int i = 0; i < dtProdutosLote.Rows.Count; i++) {
                                DataRow[] cRow = consultaLote.Select("record_id = " + dtProdutosLote.Rows[i]["record_id"].ToString() + " ");
                                if (cRow.Length > 0) {
                                    dtProdutosLote.Rows[i]["validade"] = cRow[0]["validade"];
                                }
                            }
                        }
                    } else {
                        MessageBox.Show("Número da requisição não encontrada!", "Requisição não encontrada!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // Clears the screen and disables navigation, so the previous and next
                        // buttons cannot start from a number that was not found. The requisition
                        // shown before, released above, is no longer held by this screen.
                        record_id_ped_anterior = 0;
                        Novo();
                        btnAvancarP.Enabled = false;
                        btnVoltarP.Enabled = false;
                    }
                }
            }
        }
        //BUSCA DADOS DA REQUISICAO 
        private void CarregarRequisicao() {
            // Joins pedido with diversos to bring the requisitioner's name and document number.
            // d.record_id is aliased to id_requisitante so it does not clash with p.record_id,
            // which the caller uses as the lock id. Rows are cleared before the merge so a
            // requisition loaded earlier never remains.
            comandos_sql comp = new comandos_sql();
            dtRequisicao.Rows.Clear();
            dtRequisicao.Merge(comp.RetornaDataSet("SELECT p.*, d.nome, d.cgc_cic, d.record_id as id_requisitante FROM pedido p, diversos d " + " WHERE p.cliente_id = d.record_id AND (p.empresa_id = " + Empresa + ") AND (p.uso = 3) AND p.pedido = "+Convert.ToInt32(txtNumero.Text).ToString()).Tables[0]);
        }
        // BUSCA PRODUTOS DA REQUISICAO
        private void CarregaItensRequisicao() {
            comandos_sql comp = new comandos_sql();
            // Besides the item columns, the query returns total as quantidade times unitario, the
            // current stock, both unit conversions and controla_lote, ordered by item.
            // MissingSchemaAction.Add lets the merge add any column the table lacks.
            dtRequisicaoItens.Rows.Clear();
            // QUANTIDADE DE COMPRAS 
            dtRequisicaoItens.Merge(comp.RetornaDataSet("SELECT pi.*,  pi.quantidade*pi.unitario AS total, e.quantidade as estoque, " + "u1.quantidade as  qtd_padrao_estocagem, u2.quantidade as qtd_padrao_entrada, u2.abreviado AS unidade_padrao_compras, " + "e.qtd_estocagem AS qteEstocagemProduto, e.codigo_barra, u1.abreviado AS unidade_estocagem, e.controla_lote " + "FROM pedido_item pi, estoque e, unidade u1, unidade u2 " + " WHERE e.codigo = pi.codigo and e.empresa_id = pi.empresa_id " + " AND u1.record_id = e.unidade AND u2.record_id = e.medida_entrada AND " + " (pi.empresa_id=" + Empresa + ") AND (pi.pedido=" + Convert.ToInt32(txtNumero.Text).ToString() + ") AND pi.uso = 3 ORDER BY pi.item").Tables[0], true, MissingSchemaAction.Add);
        }

        //LIMPA DADOS DA TELA
        public void Novo() {
            // Novo never changes record_id_ped_anterior, so a requisition this screen locked stays
            // locked until the next number entered releases it. It empties txtNumero, so callers
            // that need the number save it before calling.
            dtRequisicao.Rows.Clear();
            dtRequisicaoItens.Clear();
            dtProdutosLote.Clear();
            dtDespesas.Rows.Clear();
            dtCentroCusto.Rows.Clear();
            dtDespesas.Rows.Clear();
            dtOPParcial.Rows.Clear();
            MontaGradeItens(false);
            txtRequisitante.Text = "";
            txtNumeroOS.Text = "";
            dtEmissao.Value = DateTime.Now;
            dtEntrega.Value = DateTime.Now;
            txtNumero.Text = "";
            txtCgcCic.Text = "";
            ckSituacao.Checked = false;
            btnFechar.Enabled = false;
            btnSalvarRequisicao.Enabled = false;
            btnEstornar.Enabled = false;
            btnFechar.Enabled = false;
            btnLocPedido.Enabled = true;
            btnFechar.Enabled = false;
            pnPesqCod.Enabled = true;
            dtEmissao.Enabled = true;
            dtEntrega.Enabled = true;
            txtCgcCic.Enabled = true;
            txtRequisitante.Enabled = true;
            cbContas.Enabled = true;
            txtRequisitante.Text = "";
            txtRequisitante.Tag = "";
            txtCgcCic.Text = "";
            txtCgcCic.Tag = "";
            // Printing, PDF and e-mail stay off until a requisition is loaded or imported.
            btnImprimir.Enabled = false;
            btnPDF.Enabled = false;
            btnEnviarEmail.Enabled = false;
            RequisicaoParcial = false;
            importando_op = false;
            txtComplemento.Clear();
            lblCustoTotal.Text = "0,00";
            picSituacao.Image = imageList2.Images[2];
            MontaGradeItens(false);
            colDel.Visible = true;
        }
        private void btnLocOs_Click(object sender, System.EventArgs e) {
            // Opens Re_03_00 with argument 2 as a modal dialog and disposes it once closed.
            Form f = new Re_03_00(2);
            f.ShowDialog();
            f.Dispose();
        }
        /// <summary>
        /// Imports an open production order into a new requisition when Tab or Return is pressed in
        /// txtNumeroOS with text present.
        /// </summary>
        public void txtNumeroOS_PreviewKeyDown(System.Object sender, PreviewKeyDownEventArgs e) {
            if (e.KeyCode == Keys.Tab | e.KeyCode == Keys.Return) {
                if (!string.IsNullOrEmpty(txtNumeroOS.Text.Trim())) {
                    //VARIAVEIS UTILIZADAS PARA MONTAR REQUISIÇÃO SE PARCIAL
                    int op;
                    // A number that is not a valid int finds no production order.
                    if (!int.TryParse(txtNumeroOS.Text.Trim(), out op)) {
                        MessageBox.Show("Ordem de produção não encontrada", "Atenção...", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    // RequisicaoParcial and dtOPParcial are copied here because Novo sets the flag
                    // to false and clears the table. They are restored only if the order is found
                    // and still open.
                    bool parcial = RequisicaoParcial;
                    DataTable dt = new DataTable();
                    dt.Merge(dtOPParcial, true, MissingSchemaAction.Add); // CASO SISTEMA TENHA FECHADO REQUISICAO SEM SE IMPORTAR PRODUTOS
                    Novo(); //FECHA REQUISICAO
                    //TRAZ CAMPO ORDEM DE PRODUÇÃO NOVAMENTE
                    txtNumeroOS.Text = op.ToString();
                    tipo_pesquisa = 3;
                    comandos_sql comp = new comandos_sql();
                    //CONSULTA ESTRUTURA DO PRODUTO
                    dataset.dts4.pedidoDataTable dt1 = new dataset.dts4.pedidoDataTable();
                    // Only pedido_item rows with teto 0 are read, and pi.unitario comes back under
                    // the name quantidade. An order with no matching caixa_movimento row returns
                    // nothing and is reported as not found.
                    dt1.Merge(comp.RetornaDataSet("SELECT p.pedido, p.situacao, cx.linha_digitavel, pi.codigo, pi.unitario as quantidade, pi.teto " + " FROM pedido p, caixa_movimento cx, pedido_item pi " + " WHERE cx.pedido = p.pedido AND cx.uso = p.uso AND cx.empresa_id = p.empresa_id " + " AND p.pedido = pi.pedido AND p.uso = pi.uso AND p.empresa_id = pi.empresa_id " + " AND p.empresa_id = " + Empresa + " AND pi.teto = 0 AND p.uso = 19 AND " + " p.pedido = " + txtNumeroOS.Text).Tables[0], true, MissingSchemaAction.Add);
                    //CASO NÃO ENCONTROU ORDEM DE PRODUÇÃO NO BD
                    if (dt1.Rows.Count == 0) {
                        MessageBox.Show("Ordem de produção não encontrada", "Atenção...", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        Novo();
                    } else {
                        // CASO ORDEM DE PRODUÇÃO JA ESTIVER FECHADA
                        if (Convert.ToBoolean(dt1.Rows[0]["situacao"])) {
                            Novo();
                            MessageBox.Show("Ordem de produção já fechada", "Atenção...", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        } else {
                            // MONTA DATATABLE DA REQUISIÇÃO AUTARQUICA CASO PARCIAL
                            RequisicaoParcial = parcial;
                            dtOPParcial.Merge(dt, true, MissingSchemaAction.Add);
                            //CONFIRMAÇÃO ANTES DE CRIAR UM FILHO COM DADOS DA OP
                            bool importar = (DialogResult.Yes == MessageBox.Show("Deseja importar a Ordem de Produção " + txtNumeroOS.Text.Trim() + "?", "Atenção!", MessageBoxButtons.YesNo, MessageBoxIcon.Question));
                            if (importar) {
                                //SE ACEITOU CRIAR UM FILHO COM BASE NO PRODUTO
                                importando_op = true; // importando ordem de produção para requisição
                                //CASO SEJA REQUISIÇÃO PARCIAL RETIRA OS ITENS QUE NÃO FORAM SELECIONADOS
                                if (RequisicaoParcial) {
                                    // For a partial import, dt1 keeps only the codes listed in
                                    // dtOPParcial. For codes A and B the filter becomes codigo in
                                    // ('A','B').
                                    List<string> codigos = new List<string>();
                                    for (int i = 0; i < dtOPParcial.Rows.Count; i++) {
                                        codigos.Add("'" + dtOPParcial.Rows[i]["codigo"].ToString() + "'");
                                    }
                                    DataView dv = dt1.DefaultView;
                                    dv.RowFilter = "codigo in (" + string.Join(",", codigos) + ")";
                                    DataTable dt2 = new DataTable();
                                    dt2.Merge(dv.ToTable(), true, MissingSchemaAction.Add);
                                    // The filtered rows are copied out with ToTable before dt1 is
                                    // cleared, because the view reads from dt1 itself. The copy is
                                    // then merged back into the emptied table.
                                    dt1.Rows.Clear();
                                    dt1.Merge(dt2, true, MissingSchemaAction.Add);
                                    // Each kept row's quantity becomes the sum of all dtOPParcial
                                    // rows for that code. For example, two rows for A with 2 and 3
                                    // give 5.
                                    for (int i = 0; i < dt1.Rows.Count; i++) {
                                        DataRow[] pr = dtOPParcial.Select("codigo = '" + dt1.Rows[i]["codigo"].ToString() + "'");
                                        if (pr.Length > 0) {
                                            decimal qtd = new decimal();
                                            foreach (DataRow item in pr) {
                                                qtd += Convert.ToDecimal(item["quantidade"]);
                                            }
                                            dt1.Rows[i]["quantidade"] = qtd;
                                        } else {
                                            dt1.Rows[i]["quantidade"] = 0; // CASO NÃO ACHOU O PRODUTO NA OP COLOCA SEU VALOR COMO ZERO PARA DESCARTAR O PRODUTO
                                        }
                                    }
                                }
                                //MONTA ITENS DA REQUISIÇÃO
                                for (int i = 0; i < dt1.Rows.Count; i++) {
                                    VerificaFilho(dt1.Rows[i], 0);
                                }
                                // total is recomputed for every item in decimal. For example,
                                // quantidade 2.5 and unitario 4.00 give 10.00.
                                for (int i = 0; i < dtRequisicaoItens.Rows.Count; i++) {
                                    dtRequisicaoItens.Rows[i]["total"] = Convert.ToDecimal(dtRequisicaoItens.Rows[i]["quantidade"]) * Convert.ToDecimal(dtRequisicaoItens.Rows[i]["unitario"]);
                                }
                                //CASO ESCOLHA NÃO ADD ITENS DA OP NA REQUISICAO
                                if (ckNaoImportaProdutos.Checked) {
                                    // When ckNaoImportaProdutos is checked, the items built above
                                    // are discarded. The order number and importando_op stay set,
                                    // and the buttons below are still enabled.
                                    dtRequisicaoItens.Rows.Clear();
                                }
                                bsItens.EndEdit();//ENCERRA ALTERAÇÕES
                                CalculaGrid(); //CALCULA VALORES TOTAIS DO ITENS
                                btnFechar.Enabled = true; //ACERTA BOTÃO PARA FECHAR A REQUISIÇÃO
                                btnSalvarRequisicao.Enabled = true; //ACERTA BOTÃO PARA SALVAR A REQUISIÇÃO
                                pnPesqCod.Enabled = true;//HABILITA TXTCODIGO
                                                         // conserta o travamento do datagridview
                                if (gridItens.Rows.Count > 0) {
                                    gridItens.CurrentRow.Cells["Total"].ReadOnly = true;
                                    gridItens.CurrentRow.Cells["colEstoque"].ReadOnly = true;
                                }
                                MontaGradeItens(false);//MONTA GRID COM OS ITENS
                                ColoreGrid();//COLOCA CORES NAS LINHAS DE ACORDO COM A SITUAÇÃO DO PRODUTO                        
                                if (!RequisicaoParcial)
                                    MessageBox.Show("Ordem de Serviço nº " + txtNumeroOS.Text.Trim() + " importada com sucesso!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                // With no requisitioner chosen yet, the requisitioner picker opens
                                // straight away.
                                if (string.IsNullOrEmpty(txtCgcCic.Text.Trim()))
                                    btnRequisitante_Click(new object(), new EventArgs());
                                dtItensOpSelecionados.Rows.Clear(); //LIMPA ITENS DA OP
                            } else
                                Novo();
                        }
                    }
                }
            }
        }
        private void btnRodape_Click(object sender, System.EventArgs e) {
            painelRodapePedido.Visible = true;
        }
        // VERIFICA SE EXISTE ALGUMA COM QUANTIDADE OU PREÇO ZERO
        private bool VerificaPrecoZero() {
            // Returns false at the first item whose unitario or quantidade is 0, and true when
            // none is, including when there are no items. For example, items priced 5 and 0 give
            // false at the second item.
            for (int i = 0; i < dtRequisicaoItens.Rows.Count; i++) {
                if (Convert.ToDouble(dtRequisicaoItens.Rows[i]["unitario"]) == 0) {
                    return false;
                }
                if (Convert.ToDouble(dtRequisicaoItens.Rows[i]["quantidade"]) == 0) {
                    return false;
                }
            }
            return true;
        }
        public void btnVoltarP_Click(System.Object sender, System.EventArgs e) {
            if (dtRequisicao.Rows.Count > 0) {
                try {
                    // Loads the number one below the current pedido through the key handler. A
                    // not-found number does not throw there, because the handler shows its own
                    // message and disables both buttons. Any other exception lands in this catch.
                    txtNumero.Text = (Convert.ToInt32(dtRequisicao.Rows[0]["pedido"]) - 1).ToString();
                    txtNumero_PreviewKeyDown(new object(), new PreviewKeyDownEventArgs(Keys.Enter));
                } catch {
                    btnVoltarP.Enabled = false;
                }
            }
        }
        public void btnAvancarP_Click(System.Object sender, System.EventArgs e) {
            if (dtRequisicao.Rows.Count > 0) {
                // pedidoAnterior keeps the current number so the catch below can load it again
                // when moving forward fails.
                pedidoAnterior = Convert.ToInt32(dtRequisicao.Rows[0]["pedido"]);
                try {
                    txtNumero.Text = (Convert.ToInt32(dtRequisicao.Rows[0]["pedido"]) + 1).ToString();
                    txtNumero_PreviewKeyDown(new object(), new PreviewKeyDownEventArgs(Keys.Enter));
                } catch {
                    txtNumero.Text = pedidoAnterior.ToString();
                    txtNumero_PreviewKeyDown(new object(), new PreviewKeyDownEventArgs(Keys.Enter));
                }
            }
        }
        #region codigo do EMAIL
        private void btnSalvar_Click(System.Object sender, System.EventArgs e) {
            comandos_sql com = new comandos_sql();
            List<string> strArq = new List<string>();
            string param = "";
            // The order of these ten values fixes their positions in the saved string.
            strArq.Add(txtSmtp.Text.Trim());
            strArq.Add(txtPorta.Text.Trim());
            strArq.Add(txtEmail.Text.Trim());
            strArq.Add(txtEmailDestinatario.Text.Trim());
            strArq.Add(txtUsuario.Text.Trim());
            strArq.Add(txtSenha.Text.Trim());
            strArq.Add(ckSSL.Checked.ToString());
            strArq.Add(ckAgruparItens.Checked.ToString());
            strArq.Add(ckHierarquiaCentro.Checked.ToString());
            strArq.Add(ckTexto.Checked.ToString());
            // Stored as "footer|smtp;port;sender;recipient;user;password;ssl;group;hierarchy;text",
            // the order in which Re_02_00_Shown reads item 57. Values must not contain '|' or ';',
            // which separate the fields.
            param = txtRodapePedido.Text.Trim() + "|" + string.Join(";", strArq.ToArray());
            // Single quotes are doubled so text containing an apostrophe stays inside the SQL
            // literal. The update changes only an existing item 57 row for this company, and the
            // success message is shown whether or not a row was changed.
            com.RetornaUpdate("Update empresa_parametro set campo_string = '" + param.Replace("'", "''") + "' WHERE item = 57 AND empresa_id = " + Empresa);
            MessageBox.Show("Configurações salvas com sucesso !", "Atenção...", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        /// <summary>
        /// Returns true only after Send returns. Any failure, such as a malformed address, a
        /// missing attachment file or a refused connection, shows the exception text and returns
        /// false. Both addresses are lowercased first. The server, SSL and port come from the form
        /// fields, and the login uses the sender address in txtEmail with txtSenha.
        /// </summary>
        private bool EnviarEmail(string emailDe, string emailPara, string assunto, string strMensagem, string CaminhoAnexo) {
            MailMessage email = null;
            SmtpClient smtp = null;
            try {
                //cria objetos para o e-mail
                MailAddress endereco_de = new MailAddress(emailDe.ToLower());
                MailAddress endereco_para = new MailAddress(emailPara.ToLower());
                email = new MailMessage(endereco_de, endereco_para);
                //Anexa um arquivo.
                email.Attachments.Add(new Attachment(CaminhoAnexo));

                //monta o email
                email.Subject = assunto;
                email.Body = strMensagem.Trim();

                //Define o cliente smtp com as configurações necessárias
                smtp = new SmtpClient(txtSmtp.Text.Trim());
                smtp.EnableSsl = ckSSL.Checked;
                // An empty port field sets 0, while a non-numeric one throws and ends in the catch
                // below.
                smtp.Port = txtPorta.Text.Trim() != string.Empty ? Convert.ToInt32(txtPorta.Text.Trim()) : 0;
                smtp.Credentials = new NetworkCredential(txtEmail.Text.Trim(), txtSenha.Text.Trim());

                //envia o email
                smtp.Send(email);
                return true;
            } catch (Exception ex) {
                //gera um aviso de erro
                MessageBox.Show(ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            } finally {
                // The message, with its attachment file, and the client are released whether or
                // not the send worked.
                email?.Dispose();
                smtp?.Dispose();
            }
        }
        /// <summary>
        /// Writes the report to caminho as PDF. The settings are placed on the report's own
        /// ExportOptions, so they remain on that object for any later Export call. An IOException
        /// and any other exception each show their message under a different title and return
        /// false.
        /// </summary>
        public bool CriaPDF(string caminho, CrystalDecisions.CrystalReports.Engine.ReportClass rpt_pedido) {
            // An empty or null path exports nothing and shows no message. Only a written file
            // returns true.
            if (!string.IsNullOrEmpty(caminho)) {
                try {
                    CrystalDecisions.Shared.ExportOptions CrExportOptions;
                    CrystalDecisions.Shared.DiskFileDestinationOptions CrDiskFileDestinationOptions = new CrystalDecisions.Shared.DiskFileDestinationOptions();
                    CrystalDecisions.Shared.PdfRtfWordFormatOptions CrFormatTypeOptions = new CrystalDecisions.Shared.PdfRtfWordFormatOptions();
                    CrDiskFileDestinationOptions.DiskFileName = caminho;
                    CrExportOptions = rpt_pedido.ExportOptions;
                    CrExportOptions.ExportDestinationType = CrystalDecisions.Shared.ExportDestinationType.DiskFile;
                    CrExportOptions.ExportFormatType = CrystalDecisions.Shared.ExportFormatType.PortableDocFormat;
                    CrExportOptions.DestinationOptions = CrDiskFileDestinationOptions;
                    CrExportOptions.FormatOptions = CrFormatTypeOptions;
                    rpt_pedido.Export();
                    return true;
                } catch (IOException ex) {
                    MessageBox.Show(ex.Message, "Erro de entrada e saída!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message, "Erro!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            return false;
        }
        #endregion
    }
}
