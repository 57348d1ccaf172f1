/*
 * Saves the requisition on this form by turning its header, items and related tables into one list
 * of SQL statements, strInsert, and sending the whole list in a single Consulta_SQL.RetornaUpdate
 * call. An empty dtRequisicao means a new requisition, which gets a new number and only INSERTs;
 * otherwise the header and stored items are UPDATEd and only items without a positive record_id
 * are INSERTed. When fechar is true the same batch also carries the closing work: ledger pairs in
 * corrente and contrapartida, cost-center rows, stock and lot reductions and a new counter value.
 * Audit lines gathered through log_ are appended last, and LotesDoItem supplies the lot text each
 * item row stores. A failure is reported, and item record_ids are put back so the form can be
 * saved again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

using Meus_Controles;
using Mestre.classes;
using padrao;

namespace requisicao
{
    public partial class Re_02_00 : Form_pai2
    {
        #region Salvar
        /// <summary>
        /// Saves the requisition, and with fechar true also closes it. No statement from this batch
        /// is sent until the whole list is built, so an exception thrown while building it, such as
        /// a CalculaDespesas message or a missing credit account, goes straight to the catch at the
        /// end. When ValidaDados rejects the data the method returns without a message of its own.
        /// </summary>
        public void SalvarFechar(bool fechar)
        {
            // strInsert is shared state; clearing it first keeps statements from an earlier failed
            // attempt out of this batch.
            strInsert.Clear();
            // numeroMovimento stays 0 until a number is taken or read from the header, so the
            // catch shows 0 in txtNumero when the failure comes before that point.
            int numeroMovimento = 0;
            long maximoCorrente = 0;
            // CellValidating runs before the record_id snapshot and before ValidaDados, so both
            // work on the grid as it stands after that call.
            CellValidating();
            // Closing renumbers record_id in CalculaDespesas, so a close that fails gives each
            // item its id back below, and a later save still updates the saved rows.
            object[] record_ids = dtRequisicaoItens.Rows.Cast<DataRow>().Select(r => r.RowState == DataRowState.Deleted ? null : r["record_id"]).ToArray();
            
            // A false result skips everything below; fechar is passed on so the same check serves
            // both a plain save and a close.
            if (ValidaDados(fechar))
            {
                try
                {                    
                    long numeroDebito;
                    // The visibility of the colDespesa column decides whether ledger entries are
                    // made: it gates reserving corrente numbers here, the corrente and
                    // contrapartida inserts on close, and the write-back of empresa_parametro item
                    // 19.
                    bool criarAContaPagar = gridItens.Columns["colDespesa"].Visible;
                    log_ = new log_empresa();
                    Mestre.classes.sql_padrao1 sql1 = new Mestre.classes.sql_padrao1();
                    
                    if(criarAContaPagar)
                    {
                        // MaximoCorrente advances once per corrente row written, while the local
                        // maximoCorrente keeps the starting value and goes into every nrocomum
                        // column of this save, so those rows share it. Example: a start of 500
                        // gives nrocomum 500 on the pedido, corrente, contrapartida and
                        // centro_custo_m rows.
                        MaximoCorrente = sql1.NumeroMaximo(19);
                        maximoCorrente = MaximoCorrente;
                    }else
                    {
                        // Without ledger entries both are 0, so nrocomum is written as 0
                        // everywhere.
                        MaximoCorrente = 0;
                        maximoCorrente = 0;
                    }

                    // No header row loaded means this requisition has not been stored yet.
                    if (dtRequisicao.Rows.Count == 0)
                    {
                        // The number from NumeroMaximo(56) is written as pedido on the header and
                        // every item, and ties the corrente, centro_custo_m and log lines to this
                        // requisition.
                        numeroMovimento = sql1.NumeroMaximo(56);

                        // Booleans are concatenated as True or False, and fechar fills both
                        // atualizou_estoque and situacao, so a plain save stores False in both. An
                        // empty txtNumeroOS becomes 0, apostrophes in txtComplemento are doubled,
                        // and the total is lblCustoTotal's text with dots removed and the comma
                        // turned into a decimal point, so "1.234,50" becomes "1234.50".
                        str_sql = "INSERT INTO pedido(atualizou_estoque,  cliente_id,  destino, em_uso, emissao, empresa_id, entrega, hora, itens, lancamento, n_os, nrocomum, pedido,  plano_pagamento_id, possui_cupom, possui_nota, situacao, status, total_pedido, transferencia, transporte_id, uso, vendedor, caixa, pagto_loja) VALUES(" + fechar.ToString() + ", " + Convert.ToInt32(txtCgcCic.Tag).ToString() + ", 0, false, '" + dtEmissao.Value.Date + "', " + Empresa + ", '" + dtEntrega.Value.Date + "', '" + DateTime.Now.ToString("HH:mm:ss") + "'," + dtRequisicaoItens.Rows.Count + ", '" + DateTime.Now + "', " + (txtNumeroOS.Text == "" ? 0 : Convert.ToInt32(txtNumeroOS.Text)) + ", " + maximoCorrente + ", " + numeroMovimento + ", 0, false, false, "+fechar+", true, " + lblCustoTotal.Text.Replace(".", "").Replace(",", ".") + ", 0, 0, 3, "+Convert.ToInt32(txtCgcCic.Tag)+",true, '"+txtComplemento.Text.Trim().Replace("'", "''")+"')";
                        strInsert.Add(str_sql);
                        // Inserts call CriaLinhaLotesLog with 0 and -1, updates with 1 and the
                        // row's record_id; the collected lines become SQL at the end through
                        // ExecutaLoteDadosGetSQL.
                        log_.CriaLinhaLotesLog(str_sql, dtRequisicao, 0, 0, -1, numeroMovimento.ToString(), "pedido");
                        // Here the item number is the row index plus one, so a deleted row leaves
                        // a gap: live rows at indexes 0 and 2 get items 1 and 3.
                        for (int i = 0; i < dtRequisicaoItens.Rows.Count; i++)
                        {
                            // The current values of a Deleted DataRow can't be read, so such rows
                            // are skipped.
                            if (dtRequisicaoItens.Rows[i].RowState != DataRowState.Deleted)
                            {
                                // The lot text is built first so each item row records the
                                // unexpired lots of its product.
                                string lote_str = LotesDoItem(i);

                                str_sql = "INSERT INTO pedido_item(atualizou_estoque, centro_custo, cfo, codigo, cofins, conta_despesa, custo, desconto, despesa, empresa_id, estoque_id, grade, imp_vii, ipi, item, lotes, marca, n_os, observacao, operacao, pedido,  pis, produto, produto_id, quantidade, status, tabela, teto, tipo, tipo_produto, unidade, unidade_nro, unitario, uso) VALUES(" + fechar.ToString() + ", " + (string.IsNullOrEmpty(dtRequisicaoItens.Rows[i]["Centro_custo"].ToString()) ? "0" : dtRequisicaoItens.Rows[i]["Centro_custo"].ToString()) + ", '" + dtRequisicaoItens.Rows[i]["Cfo"] + "', '" + dtRequisicaoItens.Rows[i]["Codigo"] + "', " + dtRequisicaoItens.Rows[i]["Cofins"].ToString().Replace(".", "").Replace(",", ".") + ", " + dtRequisicaoItens.Rows[i]["Conta_despesa"] + ", " + dtRequisicaoItens.Rows[i]["Custo"] + ", " + dtRequisicaoItens.Rows[i]["Desconto"].ToString().Replace(".", "").Replace(",", ".") + ", " + dtRequisicaoItens.Rows[i]["Despesa"].ToString().Replace(".", "").Replace(",", ".") + ", " + Empresa + ", " + dtRequisicaoItens.Rows[i]["Estoque_id"] + ", 0, " + dtRequisicaoItens.Rows[i]["Imp_vii"].ToString().Replace(".", "").Replace(",", ".") + ", " + dtRequisicaoItens.Rows[i]["Ipi"].ToString().Replace(".", "").Replace(",", ".") + ", " + (i + 1).ToString() + ", '" + lote_str + "','" + dtRequisicaoItens.Rows[i]["Marca"].ToString().Replace("'", "") + "', " + dtRequisicaoItens.Rows[i]["N_os"] + ", '" + dtRequisicaoItens.Rows[i]["Observacao"].ToString().Replace("'", "''") + "', false, " + numeroMovimento + ", " + dtRequisicaoItens.Rows[i]["Pis"].ToString().Replace(".", "").Replace(",", ".") + ", '" + dtRequisicaoItens.Rows[i]["Produto"] + "', " + dtRequisicaoItens.Rows[i]["Produto_id"] + ", " + Convert.ToDouble(dtRequisicaoItens.Rows[i]["Quantidade"]).ToString().Replace(".", "").Replace(",", ".") + ", " + dtRequisicaoItens.Rows[i]["Status"] + ", " + dtRequisicaoItens.Rows[i]["Tabela"] + ", " + dtRequisicaoItens.Rows[i]["Teto"].ToString().Replace(".", "").Replace(",", ".") + ", " + dtRequisicaoItens.Rows[i]["Tipo"] + ", " + dtRequisicaoItens.Rows[i]["Tipo_produto"] + ", '" + dtRequisicaoItens.Rows[i]["Unidade"] + "', " + dtRequisicaoItens.Rows[i]["Unidade_nro"] + ", " + Convert.ToDouble(dtRequisicaoItens.Rows[i]["Unitario"]).ToString().Replace(".", "").Replace(",", ".") + ", 3)";
                                strInsert.Add(str_sql);
                                log_.CriaLinhaLotesLog(str_sql, dtRequisicaoItens, i, 0, -1, numeroMovimento.ToString(), "pedido_item");
                            }
                        }
                    }
                    else
                    {
                        // An existing header keeps its number; the pedido column of the loaded row
                        // is reused for every statement below.
                        numeroMovimento = Convert.ToInt32(dtRequisicao.Rows[0]["pedido"]);
                        // The header is rewritten in place by its record_id, with the same
                        // handling of fechar, n_os and complemento as the insert path.
                        str_sql = "UPDATE pedido SET  atualizou_estoque =  " + fechar.ToString() + ", cliente_id = " + txtCgcCic.Tag + ", emissao = '" + dtEmissao.Value + "', entrega = '" + dtEntrega.Value + "', hora = '" + DateTime.Now.ToString("HH:mm:ss") + "', itens = " + dtRequisicaoItens.Rows.Count.ToString() + ", lancamento = '" + DateTime.Now + "', n_os = " + (string.IsNullOrEmpty(txtNumeroOS.Text) ? 0 : Convert.ToInt32(txtNumeroOS.Text)) + ", nrocomum = " + maximoCorrente + ", situacao = " + fechar.ToString() + ", vendedor = "+txtCgcCic.Tag+", pagto_loja = '"+txtComplemento.Text.Trim().Replace("'", "''")+"' WHERE record_id = " + dtRequisicao.Rows[0]["record_id"];
                        strInsert.Add(str_sql);
                        log_.CriaLinhaLotesLog(str_sql, dtRequisicao, 0, 1, Convert.ToInt32(dtRequisicao.Rows[0]["record_id"]), numeroMovimento.ToString(), "pedido");
                        // In this path the counter grows only for live rows, so with rows 0 and 2
                        // live and row 1 deleted the items are numbered 1 and 2.
                        int item = 1;
                        for (int i = 0; i < dtRequisicaoItens.Rows.Count; i++)
                        {
                            // Deleted rows produce no statement here.
                            if (dtRequisicaoItens.Rows[i].RowState == DataRowState.Deleted)
                                continue;
                            string lote_str = LotesDoItem(i);
                            // A positive record_id marks an item already stored, which is updated
                            // in place; any other value means the row was added on the form and
                            // gets an INSERT.
                            if (Convert.ToInt32(dtRequisicaoItens.Rows[i]["record_id"]) > 0)
                            {
                                
                                    // Every column is rewritten, including grade and uso from the
                                    // row, and pedido comes from the row's own Pedido column
                                    // rather than numeroMovimento.
                                    str_sql = "UPDATE pedido_item  SET " +
                                    "atualizou_estoque = " + fechar.ToString() + ", " +
                                    "centro_custo = " + (string.IsNullOrEmpty(dtRequisicaoItens.Rows[i]["Centro_custo"].ToString()) ? "0" : dtRequisicaoItens.Rows[i]["Centro_custo"].ToString()) + ", " +
                                    "cfo = '" + dtRequisicaoItens.Rows[i]["Cfo"] + "', " +
                                    "codigo = '" + dtRequisicaoItens.Rows[i]["Codigo"] + "', " +
                                    "cofins = " + dtRequisicaoItens.Rows[i]["Cofins"].ToString().Replace(".", "").Replace(",", ".") + ", " +
                                    "conta_despesa = " + dtRequisicaoItens.Rows[i]["Conta_despesa"] + ", " +
                                    "custo = " + dtRequisicaoItens.Rows[i]["Custo"] + ", " +
                                    "desconto = " + dtRequisicaoItens.Rows[i]["Desconto"].ToString().Replace(".", "").Replace(",", ".") + ", " +
                                    "despesa = " + dtRequisicaoItens.Rows[i]["Despesa"].ToString().Replace(".", "").Replace(",", ".") + ", " +
                                    "estoque_id = " + dtRequisicaoItens.Rows[i]["Estoque_id"] + ", " +
                                    "grade = " + dtRequisicaoItens.Rows[i]["Grade"] + ", " +
                                    "imp_vii = " + dtRequisicaoItens.Rows[i]["Imp_vii"].ToString().Replace(".", "").Replace(",", ".") + ", " +
                                    "ipi = " + dtRequisicaoItens.Rows[i]["Ipi"].ToString().Replace(".", "").Replace(",", ".") + ", " +
                                    "item = " + item.ToString() + ", " +
                                    "lotes =  '" + lote_str + "', " +
                                    "marca = '" + dtRequisicaoItens.Rows[i]["Marca"].ToString().Replace("'", "") + "', " +
                                    "n_os = " + dtRequisicaoItens.Rows[i]["N_os"] + ", " +
                                    "observacao = '" + dtRequisicaoItens.Rows[i]["Observacao"].ToString().Replace("'", "''") + "', " +
                                    "operacao = false , " +
                                    "pedido = " + dtRequisicaoItens.Rows[i]["Pedido"] + ", " +
                                    "pis = " + dtRequisicaoItens.Rows[i]["Pis"].ToString().Replace(".", "").Replace(",", ".") + ", " +
                                    "produto = '" + dtRequisicaoItens.Rows[i]["Produto"] + "', " +
                                    "produto_id = " + dtRequisicaoItens.Rows[i]["Produto_id"] + ", " +
                                    "quantidade = " + dtRequisicaoItens.Rows[i]["Quantidade"].ToString().Replace(".", "").Replace(",", ".") + ", " +
                                    "status = " + dtRequisicaoItens.Rows[i]["Status"] + ", " +
                                    "tabela = " + dtRequisicaoItens.Rows[i]["Tabela"] + ", " +
                                    "teto = " + dtRequisicaoItens.Rows[i]["Teto"].ToString().Replace(".", "").Replace(",", ".") + ", " +
                                    "tipo = " + dtRequisicaoItens.Rows[i]["Tipo"] + ", " +
                                    "tipo_produto = " + dtRequisicaoItens.Rows[i]["Tipo_produto"] + ", " +
                                    "unidade = '" + dtRequisicaoItens.Rows[i]["Unidade"] + "', " +
                                    "unidade_nro = " + dtRequisicaoItens.Rows[i]["Unidade_nro"] + ", " +
                                    "unitario = " + dtRequisicaoItens.Rows[i]["Unitario"].ToString().Replace(".", "").Replace(",", ".") + ", " +
                                    "uso = " + dtRequisicaoItens.Rows[i]["Uso"] + " " +
                                    "WHERE record_id = " + dtRequisicaoItens.Rows[i]["record_id"];
                                
                                strInsert.Add(str_sql);
                                // Update log lines carry 1 and the row's record_id so the log can
                                // point at the changed row.
                                log_.CriaLinhaLotesLog(str_sql, dtRequisicaoItens, i, 1, Convert.ToInt32(dtRequisicaoItens.Rows[i]["record_id"]), numeroMovimento.ToString(), "pedido_item");

                            }
                            else
                            {
                                // Same column list as the new-requisition INSERT, with the
                                // live-row counter as item and numeroMovimento taken from the
                                // existing header.
                                str_sql = "INSERT INTO pedido_item(atualizou_estoque, centro_custo, cfo, codigo, cofins, conta_despesa, custo, desconto, despesa, empresa_id, estoque_id, grade, imp_vii, ipi, item, lotes, marca, n_os, observacao, operacao, pedido,  pis, produto, produto_id, quantidade, status, tabela, teto, tipo, tipo_produto, unidade, unidade_nro, unitario, uso) VALUES(" + fechar.ToString() + ", " + dtRequisicaoItens.Rows[i]["Centro_custo"] + ", '" + dtRequisicaoItens.Rows[i]["Cfo"] + "', '" + dtRequisicaoItens.Rows[i]["Codigo"] + "', " + dtRequisicaoItens.Rows[i]["Cofins"].ToString().Replace(".", "").Replace(",", ".") + ", " + dtRequisicaoItens.Rows[i]["Conta_despesa"] + ", " + dtRequisicaoItens.Rows[i]["Custo"] + ", " + dtRequisicaoItens.Rows[i]["Desconto"].ToString().Replace(".", "").Replace(",", ".") + ", " + dtRequisicaoItens.Rows[i]["Despesa"].ToString().Replace(".", "").Replace(",", ".") + ", " + Empresa + ", " + dtRequisicaoItens.Rows[i]["Estoque_id"] + ", 0, " + dtRequisicaoItens.Rows[i]["Imp_vii"].ToString().Replace(".", "").Replace(",", ".") + ", " + dtRequisicaoItens.Rows[i]["Ipi"].ToString().Replace(".", "").Replace(",", ".") + ", " + item.ToString() + ", '" + lote_str + "','" + dtRequisicaoItens.Rows[i]["Marca"].ToString().Replace("'", "") + "', " + dtRequisicaoItens.Rows[i]["N_os"] + ", '" + dtRequisicaoItens.Rows[i]["Observacao"].ToString().Replace("'", "''") + "', false, " + numeroMovimento + ", " + dtRequisicaoItens.Rows[i]["Pis"].ToString().Replace(".", "").Replace(",", ".") + ", '" + dtRequisicaoItens.Rows[i]["Produto"] + "', " + dtRequisicaoItens.Rows[i]["Produto_id"] + ", " + Convert.ToDouble(dtRequisicaoItens.Rows[i]["Quantidade"]).ToString().Replace(".", "").Replace(",", ".") + ", " + dtRequisicaoItens.Rows[i]["Status"] + ", " + dtRequisicaoItens.Rows[i]["Tabela"] + ", " + dtRequisicaoItens.Rows[i]["Teto"].ToString().Replace(".", "").Replace(",", ".") + ", " + dtRequisicaoItens.Rows[i]["Tipo"] + ", " + dtRequisicaoItens.Rows[i]["Tipo_produto"] + ", '" + dtRequisicaoItens.Rows[i]["Unidade"] + "', " + dtRequisicaoItens.Rows[i]["Unidade_nro"] + ", " + Convert.ToDouble(dtRequisicaoItens.Rows[i]["Unitario"]).ToString().Replace(".", "").Replace(",", ".") + ", 3)";
                                strInsert.Add(str_sql);
                                log_.CriaLinhaLotesLog(str_sql, dtRequisicaoItens, i, 0, -1, numeroMovimento.ToString(), "pedido_item");
                            }
                            item++;
                        }
                    }
                    
                    // Closing adds ledger, cost-center, stock and lot statements to the same
                    // batch, so they travel in the one RetornaUpdate call with the header and
                    // items.
                    if (fechar)
                    {
                        if (criarAContaPagar)
                        {
                            // Any answer other than "ok" is thrown as the error text, so the catch
                            // shows it and gives the items their record_ids back.
                            string aviso_conta = CalculaDespesas();                            
                            string historico_conta_debito = "";
                            
                            if (aviso_conta != "ok")
                                throw new Exception(aviso_conta);

                            // Each dtDespesas row yields one debit and one credit corrente row and
                            // two contrapartida rows linking them both ways. Example:
                            // MaximoCorrente 500 and two rows give debit 500, credit 501, debit
                            // 502, credit 503, contrapartida pairs 500/501, 501/500, 502/503,
                            // 503/502, and MaximoCorrente ends at 504.
                            for (int i = 0; i < dtDespesas.Rows.Count; i++)
                            {
                                // numeroDebito keeps this debit's number for the contrapartida
                                // rows after MaximoCorrente has moved on.
                                numeroDebito = MaximoCorrente;
                                // The debit's nome_conta is the descricao of the matching
                                // dtContasDespesas row, or empty when none matches.
                                DataRow[] histConta = dtContasDespesas.Select("auxiliar = " + dtDespesas.Rows[i]["auxiliar_conta"]);
                                historico_conta_debito = histConta.Length > 0 ? histConta[0]["descricao"].ToString() : "";
                                //INSERE DÉBITO
                                str_sql = "INSERT INTO  corrente(titulo, contra, pedido, convenio_id, operacao, cartao, numero_banco, tipo, numero, lancamento, nome_conta, hora, historico,  auxiliar_centrocusto, diversos_id, auxiliar_conta, caixa_id, complemento, status, data, valor, empresa_id, historico_id, nrocomum, baixa, situacao)  VALUES(0, true, " + numeroMovimento.ToString() + ", 0, 0, 0, 0, 0, " + MaximoCorrente.ToString() + ", '" + DateTime.Now + "', '" + historico_conta_debito + "', '" + DateTime.Now.Hour.ToString("00") + ":" + DateTime.Now.Minute.ToString("00") + "', 'REQUISIÇÃO', 0, " + Convert.ToInt32(txtCgcCic.Tag.ToString()).ToString() + ", " + Convert.ToInt32(dtDespesas.Rows[i]["auxiliar_conta"]).ToString() + ", -1, 'REQUISIÇÃO N°" + numeroMovimento.ToString() + " " + txtComplemento.Text.Trim().Replace("'", "''") + "', true, '" + dtEmissao.Value.Date + "', " + (Convert.ToDouble(dtDespesas.Rows[i]["valor"])).ToString().Replace(".", "").Replace(",", ".") + ", " + Empresa + ", 13, " + maximoCorrente + ", 0, true)";
                                // The debit has contra true, tipo 0, a positive valor and numero
                                // equal to the current MaximoCorrente; its data is dtEmissao and
                                // its complemento reads REQUISIÇÃO N° followed by the number and
                                // txtComplemento.
                                strInsert.Add(str_sql);
                                log_.CriaLinhaLotesLog(str_sql, dtDespesas, i, 0, -1, numeroMovimento.ToString(), "corrente");
                                // Moves to the next number so the credit gets its own.
                                MaximoCorrente++;

                                //BUSCA CONTA DE CRÉDITO 
                                int auxConta = 0;
                                string historico_conta = "";
                                // With accounts loaded in the combo, the selected account gives
                                // the credit's auxiliar and name; otherwise the account comes from
                                // the dtParametros item 57 value matched against dtContasCredito.
                                if (re_02_00.cbContas.Items.Count > 0)
                                {
                                    historico_conta = cbContas.Text;
                                    auxConta = Convert.ToInt32(cbContas.SelectedValue);
                                }
                                else
                                {   
                                    //BUSCAR CONTA NO PARÂMETRO
                                    DataRow[] camposParam = dtParametros.Select("item = 57");
                                    // camposParam[0] needs an item 57 row; without one the
                                    // indexing throws and the catch reports it.
                                    string pesquisa = "auxiliar='" + camposParam[0]["campo_valor"].ToString() + "'";
                                    DataRow[] historico = dtContasCredito.Select(pesquisa);

                                    // A parameter value with no matching credit account stops the
                                    // save with the message below.
                                    if (historico.Length > 0)
                                    {
                                        auxConta = (int)historico[0]["auxiliar"];
                                        historico_conta = (string)historico[0]["descricao"];
                                    }
                                    else
                                        throw new Exception("Conta de Estoque não vinculada no parâmetro 57.");
                                }

                                //INSERE CRÉDITO
                                str_sql = "INSERT INTO  corrente(titulo, contra, pedido, convenio_id, operacao, cartao, numero_banco, tipo, numero, lancamento, nome_conta, hora, historico,  auxiliar_centrocusto, diversos_id, auxiliar_conta, caixa_id, complemento, status, data, valor, empresa_id, historico_id, nrocomum, baixa, situacao)  VALUES(0, false, " + numeroMovimento.ToString() + ", 0, 0, 0, 0, 1, " + MaximoCorrente.ToString() + ", '" + DateTime.Now + "', '" + (historico_conta.Length > 50 ? historico_conta.Substring(0, 50) : historico_conta) + "', '" + DateTime.Now.Hour.ToString("00") + ":" + DateTime.Now.Minute.ToString("00") + "', 'REQUISIÇÃO', 0, " + Convert.ToInt32(txtCgcCic.Tag.ToString()).ToString() + ", " + auxConta + ", -1, 'REQUISIÇÃO N°" + numeroMovimento.ToString() + " " + txtComplemento.Text.Trim().Replace("'", "''") + "', true, '" + dtEmissao.Value.Date + "', " + (Convert.ToDouble(dtDespesas.Rows[i]["valor"]) * -1).ToString().Replace(".", "").Replace(",", ".") + ", " + Empresa + ", 13, " + maximoCorrente + ", 0, true)";
                                // The credit mirrors the debit with contra false, tipo 1, numero
                                // one higher and valor negated, and its account name is cut to 50
                                // characters. Example: valor 120,5 is written as 120.5 on the
                                // debit and -120.5 on the credit.
                                strInsert.Add(str_sql);
                                log_.CriaLinhaLotesLog(str_sql, dtDespesas, i, 0, -1, numeroMovimento.ToString(), "corrente");

                                // The first contrapartida row points from the debit to the credit.
                                str_sql = "INSERT INTO contrapartida(conta, contra, empresa_id, nrocomum)  VALUES(" + numeroDebito + ", " + MaximoCorrente.ToString() + ", " + Empresa + ", " + maximoCorrente + ")";
                                strInsert.Add(str_sql);
                                log_.CriaLinhaLotesLog(str_sql, new DataTable(), 0, 0, -1, numeroMovimento.ToString(), "contra_partida");

                                // The second points from the credit back to the debit, so either
                                // entry leads to its partner.
                                str_sql = "INSERT INTO contrapartida(conta, contra, empresa_id, nrocomum)  VALUES(" + MaximoCorrente.ToString() + ", " + numeroDebito + ", " + Empresa + ", " + maximoCorrente + ")";
                                strInsert.Add(str_sql);
                                log_.CriaLinhaLotesLog(str_sql, new DataTable(), 0, 0, -1, numeroMovimento.ToString(), "contra_partida");

                                // Skips past the credit's number, ready for the next pair.
                                MaximoCorrente++;
                            }

                            // This requisition's old cost-center rows are deleted first, so saving
                            // again replaces them instead of adding duplicates.
                            strInsert.Add("DELETE FROM centro_custo_m WHERE empresa_id = " + Empresa + " AND uso = 3 AND tipo = 10 AND pedido = " + numeroMovimento.ToString());
                            // Rows come from dtCentroCustoFinal, with valor and quantidade turned
                            // into point decimals and nrocomum set to the starting value of this
                            // save.
                            for (int i = 0; i < dtCentroCustoFinal.Rows.Count; i++)
                            {
                                if (dtCentroCustoFinal.Rows[i].RowState != DataRowState.Deleted)
                                {
                                    str_sql = "INSERT INTO centro_custo_m(auxiliar, auxiliar_c, data, empresa_id, id_pedido, nrocomum, quantidade,  tipo, valor, pedido, uso)  VALUES(" + dtCentroCustoFinal.Rows[i]["Auxiliar"] + ", " + dtCentroCustoFinal.Rows[i]["Auxiliar_c"] + ", '" + dtCentroCustoFinal.Rows[i]["Data"] + "', " + Empresa + ", " + dtCentroCustoFinal.Rows[i]["Id_pedido"] + ", " + maximoCorrente + ", " + dtCentroCustoFinal.Rows[i]["Quantidade"].ToString().Replace(".", "").Replace(",", ".") + ", " + dtCentroCustoFinal.Rows[i]["Tipo"] + ", " + dtCentroCustoFinal.Rows[i]["valor"].ToString().Replace(".", "").Replace(",", ".") + ", " + numeroMovimento.ToString() + ", 3)";
                                    strInsert.Add(str_sql);
                                    log_.CriaLinhaLotesLog(str_sql, dtCentroCustoFinal, i, 0, -1, numeroMovimento.ToString(), "centro_custo_m");
                                }
                             }                            
                        }

                        long itensCancelados = 0;
                        double entradaEstoque = 0;
                        // Every live item lowers the estoque row whose record_id is the item's
                        // estoque_id.
                        for (int i = 0; i < dtRequisicaoItens.Rows.Count; i++)
                        {
                             if (dtRequisicaoItens.Rows[i].RowState == DataRowState.Deleted)
                                itensCancelados++;
                            else
                            {   
                                // The product of the despesa and cofins columns picks the amount:
                                // exactly 1 subtracts quantidade, any other value subtracts
                                // imp_vii. Example: despesa 1 and cofins 1 subtract quantidade;
                                // despesa 2 and cofins 1 subtract imp_vii.
                                entradaEstoque = Convert.ToDouble(dtRequisicaoItens.Rows[i]["despesa"]) * Convert.ToDouble(dtRequisicaoItens.Rows[i]["cofins"]);
                                if (entradaEstoque == 1 )
                                {
                                    //REMOVE DO ESTOQUE
                                    str_sql = "UPDATE estoque SET quantidade =Round(cast(quantidade as decimal)," + casas_quantidade.ToString() + ") - " + Math.Round(Convert.ToDouble(dtRequisicaoItens.Rows[i]["quantidade"]), casas_quantidade).ToString().Replace(",", ".") + " WHERE record_id = " + dtRequisicaoItens.Rows[i]["estoque_id"];
                                }
                                else
                                {
                                    // The amount is rounded to casas_quantidade decimals, and in
                                    // SQL the stored quantity is cast to decimal and rounded the
                                    // same way before the subtraction. Example: casas_quantidade 3
                                    // and 2,1234 give "2.123".
                                    decimal qtd_estoque = Convert.ToDecimal(dtRequisicaoItens.Rows[i]["imp_vii"]);
                                    //REMOVE DO ESTOQUE
                                    str_sql = "UPDATE estoque SET quantidade =Round(cast(quantidade as decimal)," + casas_quantidade.ToString() + ") - " + Math.Round(qtd_estoque, casas_quantidade).ToString().Replace(",", ".") + " WHERE record_id = " + dtRequisicaoItens.Rows[i]["estoque_id"];
                                }
                                // One stock update is queued per live item.
                                strInsert.Add(str_sql);
                                // With gera_log, an extra log statement recording the rounded
                                // quantidade is queued.
                                if (gera_log)
                                    strInsert.Add(log_.InserirGetSQL("UPDATE", "estoque", -1, Math.Round(Convert.ToDouble(dtRequisicaoItens.Rows[i]["quantidade"]), casas_quantidade).ToString().Replace(",", "."), Name, dtRequisicaoItens.Rows[i]["codigo"].ToString(), "quantidade => -" + Math.Round(Convert.ToDouble(dtRequisicaoItens.Rows[i]["quantidade"]), casas_quantidade).ToString()));
                            }
                        }
                        
                        // ValidaDados runs again after the stock statements are queued, and only a
                        // true result adds the lot reductions; a false one skips them with no
                        // message while the rest of the batch is still sent.
                        if (ValidaDados(fechar))
                        {
                            string lote_str = "";
                            for (int i = 0; i < dtRequisicaoItens.Rows.Count; i++)
                            {
                                // Deleted and detached rows are left out.
                                if (dtRequisicaoItens.Rows[i].RowState != DataRowState.Deleted && dtRequisicaoItens.Rows[i].RowState != DataRowState.Detached)
                                {
                                    // Lots are reduced only when lot control is on both globally
                                    // and in this item's own row.
                                    if (controla_lote && Convert.ToBoolean(dtRequisicaoItens.Rows[i]["controla_lote"]))
                                    {
                                        lote_str = "";
                                        // Same filter as LotesDoItem: the item's codigo and a
                                        // validade not before today.
                                        DataRow[] selecionarLote = dtProdutosLote.Select("codigo = '" + dtRequisicaoItens.Rows[i]["codigo"] + "' AND validade >= '" + DateTime.Now.Date + "' ");
                                        if (selecionarLote.Length > 0)
                                        {
                                            for (int j = 0; j < selecionarLote.Length; j++)
                                            {
                                                lote_str += selecionarLote[j]["lote"] + ";" + selecionarLote[j]["quantidade"] + ";" + dtRequisicaoItens.Rows[i]["item"] + ";" + selecionarLote[j]["codigo"] + ";" + selecionarLote[j]["record_id"] + ";" + selecionarLote[j]["tipo"] + "|";
                                                // Each unexpired lot is lowered by the quantity
                                                // dtProdutosLote holds for it, and only where the
                                                // stored quantity is still above zero.
                                                str_sql = "UPDATE produtos_lote SET quantidade = (quantidade - " + selecionarLote[j]["quantidade"].ToString().Replace(".", "").Replace(',', '.') + ")  WHERE codigo = '" + dtRequisicaoItens.Rows[i]["codigo"] +"' AND lote = '" + selecionarLote[j]["lote"] +"' AND quantidade > 0  AND empresa_id = " + Empresa + " ";
                                                strInsert.Add(str_sql);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                            
                        if (criarAContaPagar)
                        {
                            // Writes MaximoCorrente minus one, the number of the last credit
                            // written, into empresa_parametro item 19 and logs the change. With
                            // the 500 example and two rows, 503 is stored; with no dtDespesas rows
                            // the value is the start minus one.
                            str_sql = "UPDATE empresa_parametro set campo_valor = " + (MaximoCorrente - 1) + " WHERE empresa_id =" + Empresa + " and item = 19";
                            strInsert.Add(str_sql);
                            strInsert.Add(log_.InserirGetSQL("UPDATE", "empresa_parametro", -1, (MaximoCorrente - 1).ToString(), Name, "item = 19", "campo_valor = " + (MaximoCorrente - 1)));
                        }

                        // A partial requisition stamps this requisition's number into the despesa
                        // column of the pedido_item rows listed in dtOPParcial.
                        if (RequisicaoParcial)
                        {
                            List<long> OPDespesaInsert = new List<long>();
                            for(int i = 0; i< dtOPParcial.Rows.Count; i++)
                            {
                                OPDespesaInsert.Add(Convert.ToInt64(dtOPParcial.Rows[i]["record_id"]));
                            }
                            // An empty list adds nothing, so no statement with an empty IN list is
                            // built.
                            if(OPDespesaInsert.Count > 0)
                            {
                                strInsert.Add("UPDATE pedido_item SET despesa = "+numeroMovimento+" WHERE record_id in ("+string.Join(",", OPDespesaInsert)+")");
                            }
                        }                       
                    }
                    else
                    {
                        // A plain save rewrites this requisition's cost-center rows from
                        // dtCentroCusto after deleting the old ones, so repeated saves don't pile
                        // them up.
                        strInsert.Add("DELETE FROM centro_custo_m WHERE empresa_id = " + Empresa + " AND uso = 3 AND tipo = 10 AND pedido = " + numeroMovimento.ToString());
                        for (int i = 0; i < dtCentroCusto.Rows.Count; i++)
                        {
                            if (dtCentroCusto.Rows[i].RowState != DataRowState.Deleted)
                            {
                                // The estoque_id comes from the first item with the same product
                                // code; with no such item estoque_id[0] throws and the save fails
                                // through the catch. Rows get tipo 10, valor 0 and today's date as
                                // dd/MM/yyyy.
                                DataRow[] estoque_id = dtRequisicaoItens.Select("codigo = '" + dtCentroCusto.Rows[i]["codigo_produto"] + "'");
                                str_sql = "INSERT INTO centro_custo_m(auxiliar, auxiliar_c, data, empresa_id, id_pedido, nrocomum, quantidade,  tipo, valor, pedido, uso)  VALUES(" + dtCentroCusto.Rows[i]["Auxiliar"] + ", " + dtCentroCusto.Rows[i]["Auxiliar_conta"] + ", '" + DateTime.Now.ToString("dd/MM/yyyy") + "', " + Empresa + ", " + estoque_id[0]["estoque_id"] + ", " + maximoCorrente + ", " + dtCentroCusto.Rows[i]["Quantidade"].ToString().Replace(".", "").Replace(",", ".") + ", 10, 0," + numeroMovimento.ToString() + ",3)";
                                strInsert.Add(str_sql);
                                log_.CriaLinhaLotesLog(str_sql, dtCentroCusto, i, 0, -1, numeroMovimento.ToString(), "centro_custo_m");
                            }
                        }
                    }
                    
                    // Log statements gathered by CriaLinhaLotesLog are appended after the data
                    // statements.
                    strInsert.AddRange(log_.ExecutaLoteDadosGetSQL(Name));
                    // The full list goes out in one call; a result of 0 is treated as failure and
                    // thrown.
                    if (Consulta_SQL.RetornaUpdate(strInsert) == 0)
                        throw new Exception("Ocorreu um erro ao alterar os dados!");

                    try
                    {
                        // The refresh of the order screen's items runs only for partial
                        // requisitions, and any exception from it is discarded, so a batch already
                        // sent still ends in the success message.
                        if (RequisicaoParcial)
                            estoque.Op_01_00.op_01_00.CarregaItensOrdem();
                    }catch(Exception)
                    {

                    }

                    // After success the form is reset with Novo, the saved number is put back in
                    // txtNumero and the editing controls are disabled.
                    MessageBox.Show("A requisição foi gerada com sucesso!", "Requisição de produtos", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ckSituacao.Checked = true;
                    btnNovoProduto.Enabled = false;
                    Novo();
                    txtNumero.Text = numeroMovimento.ToString();
                    btnFechar.Enabled = false;
                    btnSalvarRequisicao.Enabled = false;
                    pnPesqCod.Enabled = false;
                    // Calling the PreviewKeyDown handler with Tab runs its code for the number
                    // just placed in txtNumero, as if the user had tabbed out of the field.
                    txtNumero_PreviewKeyDown(txtNumero, new PreviewKeyDownEventArgs(System.Windows.Forms.Keys.Tab));
                }
                catch (Exception ex)
                {
                    // The error is recorded under the name btnFechar_Click and shown to the user.
                    sql_padrao_.relata_erros(this.Name, ex.Message, "btnFechar_Click()", ex.StackTrace);
                    MessageBox.Show(ex.Message, "Erro!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // For a new requisition this shows the number already taken even though the
                    // save failed.
                    txtNumero.Text = numeroMovimento.ToString();
                    // Null entries mark rows that were deleted at the start and are left alone;
                    // the others get their saved ids back by position.
                    for (int i = 0; i < record_ids.Length; i++)
                        if (record_ids[i] != null)
                            dtRequisicaoItens.Rows[i]["record_id"] = record_ids[i];
                }
            }
        }

        /// <summary>Lotes válidos do item i para pedido_item.lotes, um "lote;quantidade;item;codigo;record_id;tipo|" por lote; vazio sem controle de lote.</summary>
        private string LotesDoItem(int i)
        {
            string lote_str = "";
            // Both the global controla_lote switch and the item's own controla_lote column must be
            // true; otherwise the result is empty.
            if (controla_lote && Convert.ToBoolean(dtRequisicaoItens.Rows[i]["controla_lote"]))
            {
                // DateTime.Now.Date is placed into the filter as text, so validade is compared
                // against today without a time part.
                DataRow[] selecionarLote = dtProdutosLote.Select("codigo = '" + dtRequisicaoItens.Rows[i]["codigo"] + "' AND validade >= '" + DateTime.Now.Date + "' ");
                for (int j = 0; j < selecionarLote.Length; j++)
                {
                    // Example: lot A1 with quantidade 5 on item 2, codigo X, record_id 7 and tipo
                    // 1 adds "A1;5;2;X;7;1|".
                    lote_str += selecionarLote[j]["lote"] + ";" + selecionarLote[j]["quantidade"] + ";" + dtRequisicaoItens.Rows[i]["item"] + ";" + selecionarLote[j]["codigo"] + ";" + selecionarLote[j]["record_id"] + ";" + selecionarLote[j]["tipo"] + "|";
                }
            }
            // An item whose lots are all expired also yields an empty string.
            return lote_str;
        }
        #endregion
    }
}
