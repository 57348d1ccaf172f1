/*
 * Part of the requisition form. It adds a product picked in the re_05_00 search form, or that
 * product's whole structure, to the item list. It also reverses a requisition, builds its Crystal
 * report and checks the items before a save or a close. Reversal queues SQL text in the shared
 * strInsert list, appends the pending log statements and hands the whole list to
 * Consulta_SQL.RetornaUpdate in one call. The report and the checks both read dtRequisicaoItens,
 * with the checks adding dtProdutosLote, and the report can resolve cost-center names through the
 * cached dtTodosCentros table.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Meus_Controles;
using Mestre;
using Mestre.classes;
using padrao;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace requisicao
{
    public partial class Re_02_00 : Form_pai2
    {
        /// <summary>
        /// Reads the product code from column 0 of the current row of re_05_00.grid31. If
        /// dtEstrutura lists that code, the user chooses between adding the product and adding its
        /// structure; with no structure, the product is always added directly. Afterwards the
        /// search panel is reset for the next pick whichever branch ran.
        /// </summary>
        public void btnbuscaOk_Click(object sender, EventArgs e)
        {
            tipo_pesquisa = 0;
            // The same quoted-code filter is used on dtRequisicaoItens and on re_05_00.dtEstoque
            // in the plain-product branch.
            String filtro_imp = "codigo='" + re_05_00.grid31.Rows[re_05_00.grid31.CurrentRow.Index].Cells[0].Value.ToString() + "'";

            importando_op = false;

            bool controlaEstrutura;
            // The structure question is asked only when dtEstrutura has at least one row for the
            // code.
            if(dtEstrutura.Select("codigo = '"+re_05_00.grid31.Rows[re_05_00.grid31.CurrentRow.Index].Cells[0].Value.ToString()+"'").Length > 0) {
                controlaEstrutura = MessageBox.Show("Este produto possui uma estrutura, deseja incluir ao invés do produto, toda sua estrutura?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
            }
            else controlaEstrutura = false;

            if (controlaEstrutura)
            {
                // noPai[0] requires the selected code to be present in re_05_00.dtEstoque.
                DataRow[] noPai = re_05_00.dtEstoque.Select("codigo = '" + re_05_00.grid31.Rows[re_05_00.grid31.CurrentRow.Index].Cells[0].Value?.ToString()+"'");

                // The quantity text is parsed with the current culture; the default "1,000" set
                // below reads as one only where the comma is the decimal separator.
                VerificaFilho(noPai[0],Convert.ToDecimal(re_05_00.txtQuantidade.Text));
                // Pending binding-source edits are committed before CalculaGrid runs, so the
                // recalculation sees the rows VerificaFilho added.
                bsItens.EndEdit();
                CalculaGrid();
                btnFechar.Enabled = true;
                btnSalvarRequisicao.Enabled = true;
                pnPesqCod.Enabled = true;
                if (gridItens.Rows.Count > 0)
                {
                    // The current row's total and stock cells are locked; the check on Rows.Count
                    // avoids touching CurrentRow on an empty grid.
                    gridItens.CurrentRow.Cells["total"].ReadOnly = true;
                    gridItens.CurrentRow.Cells["colEstoque"].ReadOnly = true;
                }
            }
            else
            {
                var vTr = dtRequisicaoItens.Select(filtro_imp);
                DataRow[] vR = re_05_00.dtEstoque.Select(filtro_imp);
                DataRow[] vU = re_05_00.dtUnidade.Select("record_id='" + vR[0]["unidade"].ToString() + "'");
                // The flag tells InserirNovoItem whether the code is already in the list.
                InserirNovoItem(vR[0], vR, Convert.ToDouble(re_05_00.txtQuantidade.Text), vTr.Length != 0, 0);
            }
            re_05_00.PanelQuantidade.Visible = false;
            re_05_00.txtPesquisa.Clear();
            // The quantity box goes back to its default before the next search.
            re_05_00.txtQuantidade.Text = "1,000";
            re_05_00.txtPesquisa.Clear();
            re_05_00.txtPesquisa.Focus();
            re_05_00.grid31.Enabled = true;

            // The grid colouring is redone after every add, since rows may have been added or
            // changed.
            ColoreGrid();
        }


        /// <summary>
        /// Users whose TipoUsuario is not 2 must first pass the Pa_20_00 dialog, whose libera flag
        /// gates everything else. After a Yes confirmation, the statements are queued in this
        /// order: reopen the pedido, delete cost-center movements, set corrente rows inactive,
        /// delete contrapartida rows, clear atualizou_estoque on the items, and give each item's
        /// quantity back to stock. The list then runs in one call. Any exception, including the one
        /// raised for a zero result, ends in a single error message box.
        /// </summary>
        private void btnEstornar_Click(object sender, EventArgs e)
        {
            bool libera = true;
            // strInsert is shared state, so it is emptied first; otherwise statements left from an
            // earlier action would run again.
            strInsert.Clear();
            if (Ge_00_00.mestre.TipoUsuario != 2)
            {
                Pa_20_00 liberar = new Pa_20_00();
                liberar.ShowDialog();
                libera = liberar.libera;
            }
            if (libera)
            {
                try
                {
                    if (MessageBox.Show("Estorna esta requisição  ?", "Atenção...", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // nrocomum of the loaded requisition is the key that links the
                        // centro_custo_m, corrente and contrapartida rows reversed below.
                        long auxiliar = Convert.ToInt64(dtRequisicao.Rows[0]["nrocomum"]);
                        long numero = Convert.ToInt64(txtNumero.Text.Trim());
                        // Every pedido and pedido_item statement in this file filters on uso = 3
                        // together with company and number.
                        str_sql = "UPDATE pedido SET situacao = false, atualizou_estoque = false WHERE uso = 3 AND empresa_id = " + Empresa + " AND pedido = " + numero;
                        strInsert.Add(str_sql);
                        log_.CriaLinhaLotesLog(str_sql, dtRequisicao, 0, 1, Convert.ToInt32(dtRequisicao.Rows[0]["record_id"]), txtNumero.Text, "pedido");

                        strInsert.Add("DELETE FROM centro_custo_m WHERE empresa_id = " + Empresa + " AND nrocomum = " + auxiliar);
                        // With gera_log on, each data statement is followed in the list by its log
                        // insert, so the log runs in the same call.
                        if (gera_log) strInsert.Add(log_.InserirGetSQL("DELETE", "centro_custo_m", -1, "", this.Name, txtNumero.Text, "deleteAll=>NroComum = " + auxiliar));

                        strInsert.Add("UPDATE corrente SET situacao = false WHERE empresa_id = " + Empresa + " AND pedido = " + numero + " AND nrocomum = " + auxiliar);
                        if (gera_log) strInsert.Add(log_.InserirGetSQL("UPDATE", "corrente", -1, "", this.Name, txtNumero.Text, "setAll=> situacao = false"));

                        strInsert.Add("DELETE FROM contrapartida WHERE empresa_id =  " + Empresa + " AND nrocomum = " + auxiliar);
                        if (gera_log) strInsert.Add(log_.InserirGetSQL("DELETE", "contrapartida", -1, "", this.Name, txtNumero.Text, "deleteAll=> NroComum = " + auxiliar));

                        strInsert.Add("UPDATE pedido_item SET atualizou_estoque = false WHERE uso = 3 AND empresa_id = " + Empresa + " and pedido = " + numero);
                        if (gera_log) strInsert.Add(log_.InserirGetSQL("UPDATE", "pedido_item", -1, "", this.Name, txtNumero.Text, "setAll=>atualizou_estoque = false"));

                        for (int i = 0; i < dtRequisicaoItens.Rows.Count; i++)
                        {
                            // The stock column is cast to decimal and rounded, and imp_vii,
                            // rounded to casas_quantidade digits, is added to it. Replace turns a
                            // comma decimal into a point for the SQL text: with 2 digits, 2.456
                            // rounds to 2.46, which prints as "2,46" under a comma culture and is
                            // sent as 2.46.
                            str_sql = "UPDATE estoque SET quantidade =Round(cast(quantidade as decimal)," + casas_quantidade + ") + " + Math.Round(Convert.ToDouble(dtRequisicaoItens.Rows[i]["imp_vii"]),casas_quantidade).ToString().Replace(",",".") + " WHERE record_id = " + dtRequisicaoItens.Rows[i]["estoque_id"]?.ToString();
                            strInsert.Add(str_sql);
                            if (gera_log) strInsert.Add(log_.InserirGetSQL("UPDATE", "estoque", -1, "", this.Name, dtRequisicaoItens.Rows[i]["codigo"].ToString(), "quantidade=> +" + Math.Round(Convert.ToDouble(dtRequisicaoItens.Rows[i]["quantidade"]), casas_quantidade)));
                        }
                        // Called after the per-item stock statements and before the pending log
                        // batch is appended and the list is run.
                        atualizaProdutoLote(Convert.ToInt32(dtRequisicao.Rows[0]["pedido"]));
                        // The log statements still pending for this form are added last, so they
                        // go in the same RetornaUpdate call as the data changes.
                        strInsert.AddRange(log_.ExecutaLoteDadosGetSQL(this.Name));
                        // A result of zero or less is treated as failure just below.
                        long linha_ = Consulta_SQL.RetornaUpdate(strInsert);

                        if (linha_ > 0)
                        {
                            MessageBox.Show("A Requisição foi estornada com sucesso!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            // The notice e-mail carries the current date as dd/MM/yyyy and the
                            // time as HH:mm:ss.
                            utilitarios.EnviarEmail("Requisição de Materiais", "* Requisição de Materiais " + txtNumero.Text + "  estornada em " + DateTime.Now.ToString("dd/MM/yyyy") + " às " + DateTime.Now.ToString("HH:mm:ss"), true);

                            // Reloads the requisition by calling the number field's key handler as
                            // if Tab had been pressed, so the screen shows the reversed state.
                            txtNumero_PreviewKeyDown(new object(), new PreviewKeyDownEventArgs(Keys.Tab));
                            btnEstornar.Enabled = false;
                            btnImprimir.Enabled = true;
                            btnPDF.Enabled = false;
                            btnEnviarEmail.Enabled = false;
                            btnFechar.Enabled = true;
                            btnSalvarRequisicao.Enabled = true;
                            pnPesqCod.Enabled = true;
                        }
                        else
                        {
                            // Thrown only so the shared catch shows the failure the same way as
                            // any other error.
                            throw new Exception("Erro ao salvar dados!");
                        }
                    }
                }
                catch (Exception erro)
                {
                    MessageBox.Show(erro.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        private void btnImprimir_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// modelo 0 selects the Re_02_11 layout and any other value selects Re_02_12. tipo 0 shows
        /// the report on screen, 1 writes a PDF to a chosen folder, and 2 writes a temporary PDF,
        /// e-mails it and deletes it; any other tipo fills the report and does nothing further.
        /// agrupado only affects the flat cost-center mode.
        /// </summary>
        public void CriaRelatorio(int tipo,int modelo,bool agrupado)
        {
            ReportClass objRelatorio;
            if (modelo == 0)
                objRelatorio = new Re_02_11();
            else
                objRelatorio = new Re_02_12();

            // Clone copies the item table's schema without rows; the two added text columns
            // receive the subquery results of the query below.
            DataTable dtConsulta1 = dtRequisicaoItens.Clone();

            dtConsulta1.Columns.Add("despesa_nome", typeof(string));
            dtConsulta1.Columns.Add("nome_centro", typeof(string));

            dtConsulta1.Rows.Clear();

            // The requisition number is read from re_02_00.txtNumero.
            long numero = Convert.ToInt64(re_02_00.txtNumero.Text.Trim());

            // Reads the requisition's items joined to estoque by code and company. despesa_nome is
            // the expense account's description. nome_centro casts an array of "description:
            // quantity" strings to varchar, which gives array text such as {"A: 2","B: 1"};
            // impostos starts as an empty string.
            string sql1 =
            "SELECT pi.item, pi.codigo, pi.unidade, pi.quantidade, pi.unitario, pi.quantidade* pi.unitario AS total, e.nome as produto, e.custo_medio, e.marca, pi.observacao, '' as impostos, e.record_id as id_estoque, " +
            "  (SELECT c.descricao from contas c where auxiliar = pi.conta_despesa and pi.empresa_id = c.empresa_id) as despesa_nome, " +
            "Cast((Select array(SELECT cc.descricao || ': ' ||  ccm.quantidade from centro_custo cc, centro_custo_m ccm, pedido p where ccm.auxiliar = cc.auxiliar and cc.empresa_id = ccm.empresa_id " +
            "and ccm.id_pedido = e.record_id and ccm.nrocomum = p.nrocomum and p.uso = pi.uso and p.empresa_id = pi.empresa_id and p.pedido = pi.pedido )) as varchar) as nome_centro" +
            " FROM pedido_item pi, estoque e " +
            " WHERE pi.empresa_id = e.empresa_id and e.codigo = pi.codigo " +
            " AND (pi.empresa_id=" + Empresa + ") AND (pi.pedido=" + numero + ") AND pi.uso = 3 " +
            " ORDER BY item ";

            // MissingSchemaAction.Add brings in query columns that the cloned item schema lacks,
            // such as produto and custo_medio.
            dtConsulta1.Merge(Consulta_SQL.RetornaDataSet(sql1).Tables[0], true, MissingSchemaAction.Add);

            // Flat mode strips quotes and braces and puts a space after each comma, so {"A: 2","B:
            // 1"} becomes "A: 2, B: 1". A comma inside a description gets a space as well.
            if (!ckHierarquiaCentro.Checked)
            {
                for (int i = 0; i < dtConsulta1.Rows.Count; i++)
                {
                    dtConsulta1.Rows[i]["nome_centro"] = dtConsulta1.Rows[i]["nome_centro"].ToString().Replace("\"", "").Replace("{", "").Replace("}", "").Replace(",", ", ").Trim();
                    // In grouped mode, the same flattened text is also copied into impostos.
                    if(agrupado)
                        dtConsulta1.Rows[i]["impostos"] = dtConsulta1.Rows[i]["nome_centro"].ToString().Replace("\"", "").Replace("{", "").Replace("}", "").Replace(",", ", ").Trim();
                }
            }
            else 
            {
                DataTable temp = new DataTable();
                List<int> lista = new List<int>();
                // The cost-center table is loaded only while it is empty, so later reports reuse
                // the first load.
                if (dtTodosCentros.Rows.Count == 0)
                    dtTodosCentros.Merge(Consulta_SQL.RetornaDataSet("SELECT * FROM centro_custo WHERE empresa_id=  " + Empresa + " ORDER BY  filho,sequencia").Tables[0], true);

                for (int i = 0; i < dtConsulta1.Rows.Count; i++)
                {
                    List<string> lista_itens = new List<string>();
                    temp.Clear();
                    // Hierarchy mode runs one query per report row, fetching that stock item's
                    // cost-center movements within this requisition.
                    temp.Merge(Consulta_SQL.RetornaDataSet("SELECT cc.filho, cc.descricao ,  ccm.quantidade, ccm.id_pedido as estoque_id  FROM centro_custo cc, centro_custo_m ccm, pedido p where ccm.auxiliar = cc.auxiliar and cc.empresa_id = ccm.empresa_id  AND ccm.id_pedido in(" + dtConsulta1.Rows[i]["id_estoque"]?.ToString() + ") and ccm.nrocomum = p.nrocomum and p.uso = 3 and p.empresa_id = "+ Empresa + " and p.pedido = "+ numero).Tables[0]);
                    for (int j = 0; j < temp.Rows.Count; j++)
                    {
                        List<string> lista1 = new List<string>();
                        lista1.Add(temp.Rows[j]["descricao"].ToString());
                        
                        // Each line starts with the movement's own center and PegaPaiCentro
                        // appends its ancestors. With center X under B, and B under A whose filho
                        // is 0, the line is "X=>B: 2,00" (n2 follows the current culture), so the
                        // top center never appears.
                        lista_itens.Add(string.Join("=>", PegaPaiCentro(Convert.ToInt32(temp.Rows[j]["filho"]), lista1))+": "+ Convert.ToDecimal(temp.Rows[j]["quantidade"]).ToString("n2"));
                    }
                    // Several centers for one item end up on separate lines of the same field.
                    dtConsulta1.Rows[i]["nome_centro"] = string.Join(Environment.NewLine, lista_itens);
                }
            }

            objRelatorio.SetDataSource(dtConsulta1);
            objRelatorio.DataDefinition.ParameterFields["usuario"].ApplyCurrentValues(CrystalFuncoes.DefinirParametros(Ge_00_00.mestre.nome_empresa));
            objRelatorio.DataDefinition.ParameterFields["texto_pedido"].ApplyCurrentValues(CrystalFuncoes.DefinirParametros(txtRodapePedido.Text));
            objRelatorio.DataDefinition.ParameterFields["requisitante"].ApplyCurrentValues(CrystalFuncoes.DefinirParametros(txtCgcCic.Text + "-" + txtRequisitante.Text));
            objRelatorio.DataDefinition.ParameterFields["pedido"].ApplyCurrentValues(CrystalFuncoes.DefinirParametros(dtRequisicao.Rows[0]["pedido"]));
            objRelatorio.DataDefinition.ParameterFields["emissao"].ApplyCurrentValues(CrystalFuncoes.DefinirParametros(dtEmissao.Value.Date));
            objRelatorio.DataDefinition.ParameterFields["entrega"].ApplyCurrentValues(CrystalFuncoes.DefinirParametros(dtEntrega.Value.Date));
            objRelatorio.DataDefinition.ParameterFields["total"].ApplyCurrentValues(CrystalFuncoes.DefinirParametros(lblCustoTotal.Text));
            objRelatorio.DataDefinition.ParameterFields["casas_quantidade"].ApplyCurrentValues(CrystalFuncoes.DefinirParametros(casas_quantidade));
            objRelatorio.DataDefinition.ParameterFields["casas_valor"].ApplyCurrentValues(CrystalFuncoes.DefinirParametros(casas_unitario));
            // campo_texto receives the inverse of the ckTexto checkbox.
            objRelatorio.DataDefinition.ParameterFields["campo_texto"].ApplyCurrentValues(CrystalFuncoes.DefinirParametros(!ckTexto.Checked));

            if (tipo == 0)
                relatorios_crystal.AbreTela(objRelatorio, true, false);
            else if (tipo == 1)
            {
                FolderBrowserDialog diretorio = new FolderBrowserDialog();
                // A cancelled dialog writes nothing.
                if (diretorio.ShowDialog() != DialogResult.OK)
                    return;

                // The requisitante name goes through RemoverCaracteresEspeciais before it becomes
                // part of the file name.
                string nome_arquivo = diretorio.SelectedPath + @"\" + "Requisição " + txtNumero.Text + " - REQUISITANTE " + utilitarios.RemoverCaracteresEspeciais(txtRequisitante.Text) + ".pdf";
                // The view question is asked only when CriaPDF returned true.
                if (CriaPDF(nome_arquivo, objRelatorio) && MessageBox.Show("Arquivo gerado com sucesso! Deseja visualizá-lo?", "Criar PDF", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    System.Diagnostics.Process.Start(nome_arquivo);
            }
            else if (tipo == 2)
            {
                // The temporary PDF is placed in the application's startup folder.
                string arquivo = Application.StartupPath + "\\" + "Requisição de materiais - " + txtNumero.Text.Trim() + " - Requisitante - " + utilitarios.RemoverCaracteresEspeciais(txtRequisitante.Text) + ".pdf";

                string msg_email = "Prezado " + txtEmailDestinatario.Text.Trim() + "\n\n" + "     Segue em anexo a Requisição de Materiais feita por " + txtRequisitante.Text + " da empresa " + Ge_00_00.mestre.nome_empresa +
                ".\n\n        Sem mais,\n\n" + txtRequisitante.Text.Trim();

                CriaPDF(arquivo, objRelatorio);

                
                bool enviou = EnviarEmail(txtEmail.Text.Trim(), txtEmailDestinatario.Text.Trim(), "Requisição de Materiais - " + txtNumero.Text + " - " + txtRequisitante.Text, msg_email, arquivo);
                // The file is deleted after the send attempt whether or not it was sent; the
                // success message appears only when EnviarEmail returned true.
                File.Delete(arquivo);
                if (enviou) MessageBox.Show("E-mail enviado com sucesso!", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Walks upward from the center whose record_id is filho, appending each description to
        /// lista, and stops at a center whose own filho is 0 (not added) or at an id not in
        /// dtTodosCentros. The recursive call adds to the same list object, so its return value is
        /// not needed and callers receive lista filled in child-to-ancestor order.
        /// </summary>
        List<string> PegaPaiCentro(int filho, List<string> lista)
        {
            DataRow[] pai = dtTodosCentros.Select("record_id = "+ filho);
            if(pai.Length > 0)
            {
                if(Convert.ToInt32(pai[0]["filho"]) == 0)
                {
                    return lista;
                }
                lista.Add(pai[0]["descricao"].ToString());
                PegaPaiCentro(Convert.ToInt32(pai[0]["filho"]),lista);
            }

            return lista;
        }

        private void btnEnviarEmail_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Returns true when every check passes. Any failure throws, is caught below, is reported
        /// through relata_erros and shown, and returns false. A plain save (fechar false) runs the
        /// lot checks, the requisitante check, the zero fill and the zero-quantity check. A close
        /// also checks zero totals, stock and expense accounts.
        /// </summary>
        bool ValidaDados(bool fechar)
        {
            try
            {
                // Uncommitted grid and binding edits are pushed into the table first, so the
                // checks see what is on screen.
                gridItens.EndEdit();
                bsItens.EndEdit();
                List<string> lista_cod = new List<string>();
                DataTable temp = new DataTable();

                temp.Constraints.Clear();
                int linhas_nao_deletadas = 0;

                if (controla_lote)
                {                   
                    for (int i = 0; i < dtRequisicaoItens.Rows.Count; i++)
                    {
                        if (dtRequisicaoItens.Rows[i].RowState != DataRowState.Deleted && (dtRequisicaoItens.Rows[i].RowState != DataRowState.Detached))
                        {
                            decimal qtde_total = 0;
                            decimal qtde_original = 0;
                            // For items flagged controla_lote, the lot rows with the same code
                            // must add up exactly to the item quantity. Item 10 with lots 6 and 4
                            // passes; with only lot 6, or with no lot rows at all, the total is 6
                            // or 0 and it throws.
                            if (Convert.ToBoolean(dtRequisicaoItens.Rows[i]["controla_lote"]))
                            {
                                qtde_original = Convert.ToDecimal(dtRequisicaoItens.Rows[i]["quantidade"]);
                                for (int j = 0; j < dtProdutosLote.Rows.Count; j++)
                                {
                                    if (dtProdutosLote.Rows[j].RowState != DataRowState.Deleted && dtProdutosLote.Rows[j]["codigo"].ToString() == dtRequisicaoItens.Rows[i]["codigo"].ToString())
                                    {
                                        qtde_total += Convert.ToDecimal(dtProdutosLote.Rows[j]["quantidade"]);
                                    }
                                }  
                                if (qtde_total != qtde_original)
                                {
                                    throw new Exception("A quantidade requisitada do produto " + dtRequisicaoItens.Rows[i]["produto"].ToString() + " não é igual a quantidade total do(s) lote(s) do mesmo, ou então, o produto está com a opção controla lote ativada em seu cadastro e não foi inserido lote para o mesmo. Verifique se este produto possui lote com estoque maior que 0(zero), de forma que este lote não esteja vencido!");
                                }
                            }
                        }
                    }

                    //Verificar se a quantidade total do lote do produto é maior que a seu qauntidade em estoque
                    DataTable dt1 = new DataTable();
                    // The valid lots are those with positive stock and a validade of today or
                    // later, oldest validade first.
                    dt1.Merge(Consulta_SQL.RetornaDataSet("SELECT * FROM produtos_lote  WHERE empresa_id = " + Empresa.ToString() + " AND quantidade > 0 AND validade >= '" + DateTime.Now.Date.ToString("dd/MM/yyyy") + "'  ORDER BY validade ASC").Tables[0], true, MissingSchemaAction.Add);
                    // Every lot entered is checked, also when no valid lot exists at all.
                    if (dtProdutosLote.Rows.Count > 0)
                    {
                        for (int i = 0; i < dtProdutosLote.Rows.Count; i++)
                        {
                            if (dtProdutosLote.Rows[i].RowState != DataRowState.Deleted && (dtProdutosLote.Rows[i].RowState != DataRowState.Detached))
                            {
                                decimal qtde_total = 0;
                                decimal qtde_original = 0;
                                // A lot that is missing from the valid set (expired or without
                                // stock) leaves qtde_total at 0 against the quantity entered.
                                DataRow[] linhas_encontradas = dt1.Select("lote = '" + dtProdutosLote.Rows[i]["lote"].ToString() + "' AND codigo = '" + dtProdutosLote.Rows[i]["codigo"]?.ToString() + "' ");
                                // The stock is summed over matching valid lot rows. The entered
                                // amount is summed over every current dtProdutosLote row with the
                                // same lot and code, so split entries count together: stock 5 with
                                // entries 3 and 3 gives 6 > 5 and throws.
                                if (linhas_encontradas.Length > 0)
                                {
                                    for (int j = 0; j < linhas_encontradas.Length; j++)
                                    {
                                        qtde_total += Convert.ToDecimal(linhas_encontradas[j]["quantidade"]);
                                    }

                                    DataRow[] linhas_encontradas2 = dtProdutosLote.Select("lote = '" + dtProdutosLote.Rows[i]["lote"].ToString() + "' AND codigo = '" + dtProdutosLote.Rows[i]["codigo"]?.ToString() + "' ");
                                    if (linhas_encontradas2.Length>0)
                                    {
                                        for (int j = 0; j < linhas_encontradas2.Length; j++)
                                        {
                                            qtde_original += Convert.ToDecimal(linhas_encontradas2[j]["quantidade"]);
                                        }
                                    }
                                }
                                else
                                    qtde_original = Convert.ToDecimal(dtProdutosLote.Rows[i]["quantidade"]);
                                if (qtde_original > qtde_total)
                                {
                                    throw new Exception("Não há quantidade em estoque suficiente, referente ao lote " + dtProdutosLote.Rows[i]["lote"].ToString() + ". Verifique a quantidade em estoque do lote!");
                                }
                            }
                        }
                    }
                }


                // The chosen requisitante is taken from txtCgcCic.Tag; a missing or empty tag
                // stops validation here.
                if (string.IsNullOrEmpty(txtCgcCic.Tag?.ToString()))
                    throw new Exception("Escolha um requisitante!");

                for (int i = 0; i < dtRequisicaoItens.Rows.Count; i++)
                {
                    if (dtRequisicaoItens.Rows[i].RowState != DataRowState.Deleted)
                    {
                        // Blank values in these five columns become "0", so the later numeric
                        // conversions, such as imp_vii below, get a number.
                        dtRequisicaoItens.Rows[i]["Desconto"] = String.IsNullOrEmpty(dtRequisicaoItens.Rows[i]["Desconto"].ToString()) ? "0" : dtRequisicaoItens.Rows[i]["Desconto"].ToString();
                        dtRequisicaoItens.Rows[i]["Imp_vii"] = String.IsNullOrEmpty(dtRequisicaoItens.Rows[i]["Imp_vii"].ToString()) ? "0" : dtRequisicaoItens.Rows[i]["Imp_vii"].ToString();
                        dtRequisicaoItens.Rows[i]["Ipi"] = String.IsNullOrEmpty(dtRequisicaoItens.Rows[i]["Ipi"].ToString()) ? "0" : dtRequisicaoItens.Rows[i]["Ipi"].ToString();
                        dtRequisicaoItens.Rows[i]["N_os"] = String.IsNullOrEmpty(dtRequisicaoItens.Rows[i]["N_os"].ToString()) ? "0" : dtRequisicaoItens.Rows[i]["N_os"].ToString();
                        dtRequisicaoItens.Rows[i]["Pis"] = String.IsNullOrEmpty(dtRequisicaoItens.Rows[i]["Pis"].ToString()) ? "0" : dtRequisicaoItens.Rows[i]["Pis"].ToString();
                    }
                }

                for (int i = 0; i < dtRequisicaoItens.Rows.Count; i++)
                {
                    if (dtRequisicaoItens.Rows[i].RowState != DataRowState.Deleted)
                    {
                        // A zero quantity is rejected on save as well as on close.
                        if (Convert.ToDouble(dtRequisicaoItens.Rows[i]["quantidade"]) == 0)
                            throw new Exception("A quantidade do produto " + dtRequisicaoItens.Rows[i]["codigo"].ToString() + " não pode ser zero!");

                        if (fechar)
                        {
                            // When closing with the expense column visible, an item whose total is
                            // zero is rejected.
                            if (gridItens.Columns["colDespesa"].Visible)
                            {
                                if (Convert.ToDouble(dtRequisicaoItens.Rows[i]["total"]) == 0)
                                    throw new Exception("O custo médio do produto " + dtRequisicaoItens.Rows[i]["codigo"].ToString() + " não pode ser zero!");
                            }
                        }
                    }
                }

                // A plain save ends here; the stock and expense-account checks apply only to
                // closing.
                if (fechar == false) return true;

                //verifica linhas não deletadas para montar o select
                for (int i = 0; i < dtRequisicaoItens.Rows.Count; i++)
                {
                    if (dtRequisicaoItens.Rows[i].RowState != DataRowState.Deleted)
                    {
                        // Single quotes in a code are doubled before quoting for the IN list, so
                        // O'X becomes 'O''X'.
                        lista_cod.Add("'" + dtRequisicaoItens.Rows[i]["codigo"].ToString().Replace("'", "''") + "'");
                        linhas_nao_deletadas++;
                    }
                }
                if (linhas_nao_deletadas == 0)
                    throw new Exception("Não é possível fechar a requisição sem nenhum item! Verifique!");

                temp.Rows.Clear();
                // Stock rows for the listed codes are joined to their estoque_venda rows with
                // tabela = 1.
                temp.Merge(Consulta_SQL.RetornaDataSet("SELECT e.*, ev.* FROM estoque e, estoque_venda ev WHERE e.codigo = ev.codigo AND e.empresa_id = ev.empresa_id AND ev.tabela = 1 and e.codigo in(" + string.Join(",",lista_cod.ToArray()) + ") AND e.empresa_id = " + Empresa).Tables[0], true, MissingSchemaAction.Add);

                for (int i = 0; i < dtRequisicaoItens.Rows.Count; i++)
                {
                    if (dtRequisicaoItens.Rows[i].RowState != DataRowState.Deleted)
                    {
                        // Items whose code has no row in this result skip the stock comparison.
                        DataRow[] produtos_venda = temp.Select("codigo = '" + dtRequisicaoItens.Rows[i]["codigo"].ToString() + "'");
                        if (produtos_venda.Length > 0)
                        {
                            Double cofins = Convert.ToDouble(dtRequisicaoItens.Rows[i]["cofins"]);
                            Double despesa = Convert.ToDouble(dtRequisicaoItens.Rows[i]["despesa"]);
                            // When despesa times cofins is exactly 1 (for example 1 and 1, or 2
                            // and 0.5), the stock is compared with quantidade; otherwise it is
                            // compared with imp_vii.
                            if (despesa * cofins == 1)
                            {
                                if (Convert.ToDouble(produtos_venda[0]["quantidade"]) < Convert.ToDouble(dtRequisicaoItens.Rows[i]["quantidade"]))
                                    throw new Exception("A quantidade requisitada do produto " + dtRequisicaoItens.Rows[i]["codigo"].ToString() + " não possui no estoque!");
                            }
                            else
                            {
                                decimal estoque = Convert.ToDecimal(produtos_venda[0]["quantidade"]);
                                decimal requisitado = Convert.ToDecimal(dtRequisicaoItens.Rows[i]["imp_vii"]);
                                if (requisitado > estoque)
                                    throw new Exception("A quantidade requisitada do produto " + dtRequisicaoItens.Rows[i]["codigo"].ToString() + " não possui no estoque!");
                            }
                        }
                    }
                }

                for (int i = 0; i < dtRequisicaoItens.Rows.Count; i++)
                {
                    if (dtRequisicaoItens.Rows[i].RowState != DataRowState.Deleted)
                    {
                        if (gridItens.Columns["colDespesa"].Visible)
                        {
                            // With the expense column visible, a conta_despesa of "0" counts as no
                            // expense chosen.
                            if (dtRequisicaoItens.Rows[i]["conta_despesa"].ToString() == "0")
                            {
                                throw new Exception("Escolha uma despesa! Produto: " + dtRequisicaoItens.Rows[i]["codigo"].ToString() );
                            }
                        }
                    }
                }

                return true;
            }
            catch (Exception Erro)
            {
                // The form name, message, method name and stack trace are recorded before the
                // message is shown.
                sql_padrao_.relata_erros(this.Name, Erro.Message, "ValidaDados()", Erro.StackTrace);
                MessageBox.Show(Erro.Message, "Erro!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }

        private void btnFechar_Click(object sender, EventArgs e)
        {
            // Closing passes true to SalvarFechar and plain saving passes false, matching the
            // fechar split used in ValidaDados.
            SalvarFechar(true);
        }

        private void btnSalvarRequisicao_Click(object sender, EventArgs e)
        {
            SalvarFechar(false);
        }
    }
}
