/*
 * Event handlers for the requisition form. They start a new requisition and add items by typed or
 * scanned code, through a search dialog, or by importing a purchase order or copying another
 * requisition. They also filter keys in the item grid, remove lots, and print, export or e-mail
 * reports from one shared popup menu. When the form closes, they release the in-use flag. Shared
 * state links them: the print, PDF and e-mail buttons set tipo_impressao before showing
 * mnRelatorios, and the menu items read it. Each item-adding path sets tipo_pesquisa before
 * calling InserirNovoItem and tells it whether dtRequisicaoItens already holds that code. Row 0 of
 * dtRequisicao is the requisition that is loaded.
 */
using Mestre;
using Mestre.classes;
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using padrao;
using Meus_Controles;
using compras;
using estoque;

namespace requisicao
{
    public partial class Re_02_00 : Meus_Controles.Form_pai2
    {
        /// <summary>
        /// Clears the number and resets the screen through Novo. It then runs the requisitant
        /// button handler at once with the same sender and arguments, so choosing a requisitant is
        /// the first step of every new requisition.
        /// </summary>
        private void btnNovaRequisição_Click(object sender, EventArgs e)
        {
            txtNumero.Clear();
            Novo();
            btnRequisitante_Click(sender, e);
        }

        private void btnNovoProduto_Click(object sender, EventArgs e)
        {
            
            // A new search dialog is built on each click, so its handlers never pile up from one
            // opening to the next. Its OK button, grid double-click, grid keys and quantity keys
            // all go to this form's handlers. ShowDialog blocks until the dialog closes, and the
            // dialog is then disposed.
            re_05_00 = new Re_05_00(this.Name);
            re_05_00.btnOk.Click +=new EventHandler(btnbuscaOk_Click);
            re_05_00.grid31.PreviewKeyDown += new PreviewKeyDownEventHandler(gridbusca_PreviewKeyDown);
            re_05_00.grid31.DoubleClick += new EventHandler(gridbusca_DoubleClick);
            re_05_00.txtQuantidade.PreviewKeyDown += new PreviewKeyDownEventHandler(txtQuantidadeBusca_PreviewKeyDown);
            re_05_00.ShowDialog();
            re_05_00.Dispose();
        }

        private void btnColunasGrade_Click(object sender, EventArgs e)
        {
            // Shown modeless with this form's Name. Unlike the search dialog, it is neither
            // awaited nor disposed here.
            Ge_14_01 ge_14_01 = new Ge_14_01(this.Name);
            ge_14_01.Show();
        }

        /// <summary>
        /// Fills the whole panel with a back-diagonal gradient from white to the colour (255, 192,
        /// 128). The empty catch swallows any drawing exception, so nothing reaches the user during
        /// painting.
        /// </summary>
        private void PintaPaineis(Panel panel, PaintEventArgs e)
        {
            try
            {
                Rectangle rect2 = new Rectangle(0, 0, panel.Width, panel.Height);
                using (LinearGradientBrush brush2 = new LinearGradientBrush(rect2, Color.White, Color.FromArgb(255, 192, 128), LinearGradientMode.BackwardDiagonal))
                    e.Graphics.FillRectangle(brush2, rect2);
            }
            catch
            {

            }
        }

        private void cbContas_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected value is turned to text and then parsed as an int. A value must be
            // selected, and its text must be an integer.
            CreditoEstoque = Convert.ToInt32(cbContas.SelectedValue.ToString());
        }

        /// <summary>
        /// Owner-drawn tab headers. The header rectangle is filled with the page's BackColor, and
        /// the page text is drawn in its ForeColor with the form's font. Every label moves 1 px
        /// right. A state exactly equal to Selected raises the text 2 px; any other state lowers it
        /// 1 px.
        /// </summary>
        private void tabControl1_DrawItem(object sender, DrawItemEventArgs e)
        {
            TabPage page = this.tabControl1.TabPages[e.Index];
            using (SolidBrush fundo = new SolidBrush(page.BackColor))
                e.Graphics.FillRectangle(fundo, e.Bounds);

            Rectangle paddedBounds = e.Bounds;
            int yOffset = (e.State == DrawItemState.Selected) ? -2 : 1;
            paddedBounds.Offset(1, yOffset);
            TextRenderer.DrawText(e.Graphics, page.Text, this.Font, paddedBounds, page.ForeColor);
        }

        private void gridItens_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // CellValidating takes no arguments, so it works from the grid's current state rather
            // than from e, and e.Cancel is never set here.
            CellValidating();

        }

        private void gridItens_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Only text editors get the key filter. Check boxes and combo boxes in the grid are
            // left alone. The grid reuses its editor, so the filter is removed before it is added.
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                // Removing the handler before adding it keeps one subscription, even though the
                // grid hands back the same editor each time a text cell is edited.
                e.Control.KeyPress -= new KeyPressEventHandler(gridItens_KeyPress);
                e.Control.KeyPress += new KeyPressEventHandler(gridItens_KeyPress);
            }
        }

        /// <summary>
        /// Limits typing in numeric cells. The grid column's DataPropertyName names the DataTable
        /// column, and that column's DataType name decides whether filtering applies. Any exception
        /// is swallowed, for example with no current cell or an unbound column, and the key then
        /// passes unfiltered.
        /// </summary>
        private void gridItens_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                string nomeCampo = dtRequisicaoItens.Columns[gridItens.Columns[gridItens.CurrentCell.ColumnIndex].DataPropertyName].DataType.ToString();
                if (nomeCampo == "System.Double" || nomeCampo == "System.Decimal")
                {
                    // In numeric cells only digits, backspace and the comma decimal
                    // separator get through.
                    if (!char.IsNumber(e.KeyChar) & (e.KeyChar != (char)Keys.Back) & ((e.KeyChar != ',')))
                    {
                        // Handled = true drops the character. Letters, '.', '-' and spaces are
                        // refused, so a negative value or a point decimal cannot be typed.
                        e.Handled = true;
                    }
                    // Text equal to "0,00" is treated as having no comma yet, so a comma is
                    // refused only when the text already has one.
                    int Index = -1;
                    if (gridItens.CurrentCell.EditedFormattedValue.ToString() != "0,00")
                        Index = gridItens.CurrentCell.EditedFormattedValue.ToString().IndexOf(',');
                    // Worked cases: with "12,5" Index is 2, so a second comma is refused. With
                    // "125" or "0,00" Index stays -1, so the comma is accepted. Backspace and
                    // digits never reach this check.
                    if (e.KeyChar == ',' & Index > -1)
                        e.Handled = true;
                }
            }
            catch
            {

            }
        }

        private void botaoGrad21_Click(object sender, EventArgs e)
        {
        }

        private void btnServers_Click(object sender, EventArgs e)
        {
        }

        private void Re_02_00_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing the form clears the in-use flag on the loaded requisition, so others can
            // open it again. One cleared from the screen (new requisition, production order) is
            // still held until another is loaded, so it is released too.
            if (dtRequisicao.Rows.Count > 0)
            {
                ColocaRetiraUsoOS(Convert.ToInt32(dtRequisicao.Rows[0]["record_id"]), false);
            }
            else if (record_id_ped_anterior != 0)
                ColocaRetiraUsoOS(record_id_ped_anterior, false);
        }

        /// <summary>
        /// Sets pedido.em_uso for one record. bool.ToString yields True or False, and that text
        /// goes unquoted into the UPDATE. Each call builds its own comandos_sql rather than using
        /// the form's Consulta_SQL.
        /// </summary>
        public void ColocaRetiraUsoOS(int id, bool situacaoReq)
        {
            comandos_sql Consulta_SQL = new comandos_sql();
            Consulta_SQL.RetornaUpdate("UPDATE pedido SET em_uso = " + situacaoReq.ToString() + " WHERE record_id = " + id.ToString());
        }

        private void txtCodigoBarras_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Only Return triggers a lookup, and blank or whitespace-only text is ignored.
            if (e.KeyCode == Keys.Return)
            {
                if (!string.IsNullOrEmpty(txtCodigoBarras.Text.Trim()))
                {
                    string filtra = "";
                    // Scan entry marks the search type as 1. The order import and requisition copy
                    // paths set 2 before calling InserirNovoItem.
                    tipo_pesquisa = 1;
                    if (string.IsNullOrEmpty(txtQntdBarra.Text.Trim()))
                    {
                        txtQntdBarra.Text = "1";
                    }
                    if (Convert.ToDouble(txtQntdBarra.Text) <= 0) txtQntdBarra.Text = "1";
                    // The radio choice decides whether the typed text is matched against the
                    // barcode or the product code. Single quotes are doubled so the text stays
                    // inside the literal.
                    if (rbCodBarras.Checked)
                        filtra = " AND e.codigo_barra = '" + txtCodigoBarras.Text.Trim().Replace("'", "''") + "'";
                    else
                        filtra = " AND e.codigo ='" + txtCodigoBarras.Text.Trim().Replace("'", "''") + "'";
                    DataRow[] dr;
                    bool temEstrutura;
                    // Reads the product with its price row from estoque_venda table 1 and three
                    // unidade lookups: stock unit, entry unit and exit unit. A left join adds the
                    // group description where codigo1 equals the group number as text. Only rows
                    // of the current company with situacao true are returned.
                    string sql_pesquisa = "SELECT CAST(e.cst_pis AS varchar) AS cst_pis, Cast(e.cst_cofins AS varchar) as cst_cofins,  e.*, v.*,  u.abreviado as unidade_descricao, eg.descricao  AS grupo, u2.abreviado AS unidade_entrada, u3.abreviado AS unidade_saida " +
                                                " FROM estoque_venda v, unidade u, unidade u2, unidade u3, estoque e " +
                                                " LEFT JOIN empresa_grupo eg ON e.empresa_id = eg.empresa_id AND e.codigo1 = CAST(eg.numero as TEXT) " +
                                                " WHERE e.medida_entrada = u2.record_id AND u3.record_id = e.medida_saida AND e.empresa_id=v.empresa_id AND e.codigo=v.codigo " +
                                                "   AND e.empresa_id= " + Empresa.ToString() + " AND v.tabela=1 AND situacao = true AND u.record_id = e.unidade " + filtra;
                    System.Data.DataTable dtProduto = Consulta_SQL.RetornaDataSet(sql_pesquisa).Tables[0];
                    if (dtProduto.Rows.Count > 0)
                    {
                            // A product with rows in dtEstrutura lets the user choose to insert
                            // its whole structure in place of the product itself.
                            DataRow[] drEstrutura = dtEstrutura.Select("codigo = '" + dtProduto.Rows[0]["codigo"]?.ToString() + "'");
                            if (drEstrutura.Length > 0)
                            {
                                if (DialogResult.Yes == MessageBox.Show("Este produto possui uma estrutura, deseja incluir ao invés do produto, toda sua estrutura?",
                                                            "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                                    temEstrutura = true;
                                else
                                    temEstrutura = false;
                            }
                            else
                                temEstrutura = false;
                            if (temEstrutura)
                            {
                                // The filter repeats the first result's code, so drFilho[0] is
                                // that same product row. VerificaFilho receives it with the typed
                                // quantity as a decimal.
                                DataRow[] drFilho = dtProduto.Select("codigo = '" + dtProduto.Rows[0]["codigo"]?.ToString() + "'");
                                VerificaFilho(drFilho[0], Convert.ToDecimal(txtQntdBarra.Text));
                                // Pending edits are committed before totals are recalculated. Only
                                // the current row then gets total and stock locked.
                                bsItens.EndEdit();
                                CalculaGrid();
                                btnFechar.Enabled = true;
                                btnSalvarRequisicao.Enabled = true;
                                if (gridItens.Rows.Count > 0)
                                {
                                    gridItens.CurrentRow.Cells["total"].ReadOnly = true;
                                    gridItens.CurrentRow.Cells["colEstoque"].ReadOnly = true;
                                }
                            }
                            else
                            {
                                // The filter is rebuilt without the "e." alias, because
                                // DataTable.Select works on column names, not on SQL aliases.
                                if (rbCodBarras.Checked)
                                    filtra = " codigo_barra = '" + txtCodigoBarras.Text.Trim().Replace("'", "''") + "'";
                                else
                                    filtra = " codigo = '" + txtCodigoBarras.Text.Trim().Replace("'", "''") + "'";

                                // dr holds rows already on the requisition with this code. dr1
                                // holds the product rows just read from the database.
                                dr = dtRequisicaoItens.Select(filtra);
                                DataRow[] dr1 = dtProduto.Select(filtra);
                                DataRow[] DrUnidadeProduto = dtUnidade.Select("record_id='" + dr1[0]["unidade"].ToString() + "'");

                                // Whether the product is already on the list is passed as a
                                // flag, so InserirNovoItem decides between merging and adding a
                                // new row.
                                InserirNovoItem(dr1[0], dr1, Convert.ToDouble(txtQntdBarra.Text), dr.Length > 0, 0);
                            }
                        
                    }
                    else
                    {
                        toolTip2.ToolTipTitle = "Código não encontrado!";
                        toolTip2.Active = true;
                        toolTip2.Show("Não foi possível encontrar o código informado!", txtCodigoBarras, 0);

                        // The second Show replaces the first with a 3000 ms display over the code
                        // box.
                        toolTip2.Show("Não foi possível encontrar o código informado!", txtCodigoBarras, 3000);
                    }

                    // Whether the product was found or not, the box is cleared and focused for the
                    // next scan. The grid is then recoloured and product search enabled.
                    txtCodigoBarras.Clear();
                    txtCodigoBarras.Focus();
                    toolTip2.Active = false;
                    ColoreGrid();
                    btnNovoProduto.Enabled = true;

                }
            }
        }

        private void rbCodigo_Click(object sender, EventArgs e)
        {
            // Focus returns to the code box with its text selected, so the next scan or typing
            // replaces it.
            txtCodigoBarras.Focus();
            txtCodigoBarras.SelectionStart = 0;
            txtCodigoBarras.SelectAll();
        }

        private void rbCodBarras_CheckedChanged(object sender, EventArgs e)
        {
            ((RadioButton)sender).ForeColor = ((RadioButton)sender).Checked ? System.Drawing.Color.Maroon : System.Drawing.Color.RoyalBlue;
        }

        private void btnImprimir_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Mode 0 tells the menu handlers to call CriaRelatorio with 0, which the PDF
                // button's 1 and the e-mail button's 2 replace.
                tipo_impressao = 0;
                // The menu point is built in form client coordinates and then converted to screen.
                // X = panel1.X + button X + click X. Y = panel1.Y + click Y + 30, with no button Y
                // added. Example: panel1 at (10, 400), button X 200 and click (15, 8) give (225,
                // 438).
                Point pos_p = new Point(panel1.Location.X + btnImprimir.Location.X + e.Location.X, panel1.Location.Y + e.Location.Y + 30);
                mnRelatorios.Show(PointToScreen(pos_p));
            }
        }

        private void mnSimples_Click(object sender, EventArgs e)
        {
            // The simple report is model 1, the detailed one model 0. Mode 2 goes through the
            // e-mail confirmation and field checks; any other mode goes straight to CriaRelatorio.
            if (tipo_impressao == 2)
                EnviaEmailRequisicao(1, false);
            else
                CriaRelatorio(tipo_impressao, 1, false);
        }
        private void mnDetalhado_Click(object sender, EventArgs e)
        {
            if (tipo_impressao == 2)
                EnviaEmailRequisicao(0, false);
            else
                CriaRelatorio(tipo_impressao, 0, false);
        }

        private void btnImpPed_Click(object sender, EventArgs e)
        {
            // Reads orders with uso 1 whose pedido_original matches the requisition number, with
            // leading and trailing underscores trimmed. The seller comes from empresa_clientes
            // rows with tipo_cadastro 4. The requisition columns are returned as empty
            // placeholders and filled from the screen below.
            DataTable dt = Consulta_SQL.RetornaDataSet("SELECT p.pedido, p.emissao as emissao, " +
                             " d.nome as cliente, d.cgc_cic, d1.nome AS nome_vendedor, p.pedido_original, pi.codigo, pi.quantidade ,Sum(pi.quantidade * pi.unitario) as valor_pedido, 0 as requisicao, null as emissao_requisicao, null as entrega_requisicao, '' as requisitante " +
                             " FROM pedido p, empresa_clientes ec, diversos d1, diversos d, pedido_item pi " +
                             " WHERE p.empresa_id = pi.empresa_id AND pi.uso = p.uso AND pi.pedido = p.pedido AND p.empresa_id = ec.empresa_id AND p.vendedor = ec.numero AND ec.cliente_id = d1.record_id " +
                             " AND p.cliente_id = d.record_id AND p.empresa_id = " + Empresa.ToString() + " AND " +
                             " p.uso = 1 AND p.pedido_original = '" + txtNumero.Text.Trim('_').Replace("'", "''") + "' AND ec.tipo_cadastro = 4 " +
                             " GROUP By p.pedido, p.emissao,p.itens, p.situacao, p.caixa, d.nome, d.cgc_cic,d1.nome, ec.numero, p.cliente_id, pi.tipo, " +
                             " p.pedido_original, pi.codigo, pi.quantidade").Tables[0];
            if (dt.Rows.Count > 0)
            {
                // Every row gets the same requisition number, dates and requisitant before the
                // table becomes the report's "pedido" source.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dt.Rows[i]["emissao_requisicao"] = dtEmissao.Value;
                    dt.Rows[i]["entrega_requisicao"] = dtEntrega.Value;
                    dt.Rows[i]["requisicao"] = txtNumero.Text;
                    dt.Rows[i]["requisitante"] = txtRequisitante.Text;
                }
                Re_02_13 re_02_13 = new Re_02_13();
                re_02_13.Database.Tables["pedido"].SetDataSource(dt);
                relatorios_crystal.AbreTela(re_02_13);
            }
            else
            {
                MessageBox.Show("Nenhum pedido a ser impresso!", "Atenção!", MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
            }
        }
       

        private void gridLotes_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Runs only for the delete column. Edits in both grids are committed first, so the
            // quantities read are the current ones.
            if (colDel.Index == e.ColumnIndex)
            {
                gridItens.EndEdit();
                gridLotes.EndEdit();
                // The item row is matched by the lot's product code and item number.
                DataRow[] dr = dtRequisicaoItens.Select("codigo = '" + gridLotes.CurrentRow.Cells["codigoDataGridViewTextBoxColumn"].Value?.ToString() + "' AND item = " + gridLotes.CurrentRow.Cells["pedItem"].Value?.ToString() + " ");
                if (dr.Length > 0)
                {
                    // The lot's quantity is subtracted and the total recomputed as quantidade ×
                    // unitario. Example: 10 − 4 = 6, and 6 × 2,5 = 15.
                    dr[0]["quantidade"] = Convert.ToDouble(dr[0]["quantidade"]) - Convert.ToDouble(gridLotes.CurrentRow.Cells["quantidadeDataGridViewTextBoxColumn"].Value.ToString());
                    dr[0]["total"] = Convert.ToDouble(dr[0]["quantidade"]) * Convert.ToDouble(dr[0]["unitario"]);
                    // An item whose quantity drops to exactly zero is removed from the
                    // requisition, and a saved one from the database too.
                    if (Convert.ToDouble(dr[0]["quantidade"]) == 0)
                    {
                        // Only rows with a positive record_id exist in the database. Rows with
                        // zero or less leave only the DataTable.
                        if (Convert.ToInt32(dr[0]["record_id"]) > 0)
                            Consulta_SQL.RetornaUpdate("DELETE FROM pedido_item WHERE record_id = @p0", Convert.ToInt32(dr[0]["record_id"]));
                        dr[0].Delete();
                       
                        gridItens.Focus();
                        CalculaGrid();
                        ColoreGrid();
                    }
                }
                ((DataRowView)bsProdutosLote.Current).Delete();
               
                gridItens.Focus();
                CalculaGrid();
                ColoreGrid();
            }
        }

        private void tabMae_TabIndexChanged(object sender, EventArgs e)
        {
        }

        private void tabMae_Click(object sender, EventArgs e)
        {

        }

        private void tabMae_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (dtRequisicao.Rows.Count > 0)
            {
                // The delete column shows only while the requisition's situacao is false.
                colDel.Visible = !Convert.ToBoolean(dtRequisicao.Rows[0]["situacao"]);
            }
        }

        private void btnPDF_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Mode 1 is passed as the first argument of CriaRelatorio when a menu item is
                // chosen.
                tipo_impressao = 1;
                Point pos_p = new Point(panel1.Location.X + btnPDF.Location.X + e.Location.X, panel1.Location.Y + e.Location.Y + 30);
                mnRelatorios.Show(PointToScreen(pos_p));
            }
        }

        private void btnEnviarEmail_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // 2 means e-mail. The menu handlers send this mode to EnviaEmailRequisicao
                // instead of CriaRelatorio.
                tipo_impressao = 2;
                Point pos_p = new Point(panel1.Location.X + btnEnviarEmail.Location.X + e.Location.X, panel1.Location.Y + e.Location.Y + 30);
                mnRelatorios.Show(PointToScreen(pos_p));
            }
        }

        /// <summary>
        /// Asks for confirmation naming the recipient. It then checks six settings in order, and
        /// the first empty one raises an exception whose message is shown. Only when all six are
        /// filled does CriaRelatorio run with mode 2. Errors from CriaRelatorio are shown in the
        /// same box. IsNullOrEmpty lets whitespace-only values through.
        /// </summary>
        private void EnviaEmailRequisicao(int modelo, bool agrupar)
        {
            if (DialogResult.Yes == MessageBox.Show("Deseja enviar um E-mail da requisição para " + txtEmailDestinatario.Text + "?", "Enviar E-Mail", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                try
                {
                    if (string.IsNullOrEmpty(txtSmtp.Text)) throw new Exception("Coloque o SMTP do seu E-mail!");
                    if (string.IsNullOrEmpty(txtEmail.Text)) throw new Exception("Coloque o endereco do seu E-mail!");
                    if (string.IsNullOrEmpty(txtEmailDestinatario.Text)) throw new Exception("Coloque o endereco do E-mail do destinatário!");
                    if (string.IsNullOrEmpty(txtUsuario.Text)) throw new Exception("Coloque o nome de usuário de seu E-mail!");
                    if (string.IsNullOrEmpty(txtSenha.Text)) throw new Exception("Coloque a senha do seu E-mail!");
                    if (string.IsNullOrEmpty(txtPorta.Text)) throw new Exception("Coloque a porta do seu E-mail!");

                    CriaRelatorio(2, modelo, agrupar);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void btnImprimir_Click_1(object sender, EventArgs e)
        {
        }

        private void txtCgcCic_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Tab or Return triggers the lookup.
            if ((e.KeyCode == Keys.Tab) || (e.KeyCode == Keys.Return))
            {
                if (!string.IsNullOrEmpty(txtCgcCic.Text.Trim()))
                {
                    // Only the trimmed length is checked: 11 characters for a CPF or 14 for a
                    // CNPJ. Digits and check digits are not verified here.
                    if (txtCgcCic.Text.Trim().Length == 11 || txtCgcCic.Text.Trim().Length == 14)
                    {
                        try
                        {
                            DataTable dt = new DataTable();
                            dt.Rows.Clear();
                            // Merging into a new empty table with MissingSchemaAction.Add takes
                            // the result's schema. Only clients of the current company with
                            // tipo_cadastro 3 and this exact cgc_cic match.
                            dt.Merge(Consulta_SQL.RetornaDataSet("SELECT DISTINCT d.*, c.situacao_cliente, c.plano_pagamento,c.tabela,c.cfo, c.tipo_cadastro FROM " +
                                                                "empresa_clientes c, diversos d WHERE (c.cliente_id = d.record_id ) AND (c.empresa_id = " + Empresa.ToString() + ") AND (c.tipo_cadastro = 3) " +
                                                                "AND (d.cgc_cic = '" + txtCgcCic.Text.Trim().Replace("'", "''") + "')").Tables[0], true, MissingSchemaAction.Add);
                            if (dt.Rows.Count > 0)
                            {
                                // The box takes the stored value, its Tag keeps the diversos
                                // record_id, and the name fills the requisitant. With no items
                                // yet, the product search opens at once.
                                txtCgcCic.Text = dt.Rows[0]["cgc_cic"].ToString();
                                txtCgcCic.Tag = dt.Rows[0]["record_id"].ToString();
                                txtRequisitante.Text = dt.Rows[0]["nome"].ToString();
                                btnNovoProduto.Enabled = true;
                                if (!string.IsNullOrEmpty(txtCgcCic.Text) && dtRequisicaoItens.Rows.Count == 0)
                                    btnNovoProduto_Click(new object(), new EventArgs());
                            }
                            else
                            {
                                MessageBox.Show("CPF/CNPJ não encontrado!", "Atenção!", MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        MessageBox.Show("CPF ou CNPJ inválido!", "Atenção!", MessageBoxButtons.OK,
                                       MessageBoxIcon.Asterisk);
                    }
                }
            }
        }

        private void btnFechaFuncoes_Click(object sender, EventArgs e)
        {
            pnFuncoes.Visible = false;
        }

        private void txtImpPedCompra_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if ((e.KeyCode == Keys.Tab) || (e.KeyCode == Keys.Return))
            {
                try
                {
                    // Empty text, a number Convert.ToInt64 cannot parse, and an order with no
                    // lines all end in the message box below, with the current requisition
                    // untouched.
                    if (string.IsNullOrEmpty(txtImpPedCompra.Text.Trim())) throw new Exception("Digite o número do pedido de compras!");
                    // Reads the lines with uso 7 for this order number, joined to their stock
                    // rows.
                    String pesquisa = "SELECT  pi.quantidade, e.* FROM pedido_item pi, estoque e WHERE pi.codigo = e.codigo AND pi.empresa_id = e.empresa_id " +
                                      "AND pi.empresa_id = " + Empresa.ToString() + " AND uso = 7 and pedido = " + Convert.ToInt64(txtImpPedCompra.Text.Trim()).ToString();
                    DataTable dtPedCompra = Consulta_SQL.RetornaDataSet(pesquisa).Tables[0];
                    if (dtPedCompra.Rows.Count == 0) throw new Exception("Pedido de compras não encontrado!");
                    // Novo() clears the current requisition once the order is found, so the
                    // imported items replace any earlier ones.
                    Novo();
                    System.Data.DataTable dtUnidade = Consulta_SQL.RetornaDataSet("SELECT * FROM unidade").Tables[0];
                    DataRow[] dr;
                    for (int i = 0; i < dtPedCompra.Rows.Count; i++)
                    {
                        // dr is read from dtRequisicaoItens on each pass, so it sees rows left by
                        // earlier passes. If order lines A(2) and A(3) both appear, the second
                        // pass can find A and pass true with quantity 3. dr1[0] is the first order
                        // row with that code, while the quantity always comes from row i.
                        string pesquisaItem = "codigo='" + dtPedCompra.Rows[i]["codigo"].ToString() + "'";
                        dr = dtRequisicaoItens.Select(pesquisaItem);
                        DataRow[] dr1 = dtPedCompra.Select(pesquisaItem);
                        DataRow[] DrUnidadeProduto = dtUnidade.Select("record_id='" + dr1[0]["unidade"].ToString() + "'");

                        tipo_pesquisa = 2;
                        InserirNovoItem(dr1[0], dr1, Convert.ToDouble(dtPedCompra.Rows[i]["quantidade"]), dr.Length > 0, 0);
                        
                    }

                    // After import, the panel closes and the box is cleared. If no requisitant is
                    // set yet, the requisitant picker opens.
                    pnFuncoes.Visible = false;
                    txtImpPedCompra.Clear();
                    if (string.IsNullOrEmpty(txtCgcCic.Text.Trim())) btnRequisitante_Click(new object(), new EventArgs());
                    
                    
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        private void btnFuncoes_Click(object sender, EventArgs e)
        {
            // Places the panel 10 px above panel5. Example: panel5.Top 500 and height 120 give Top
            // 370.
            pnFuncoes.Top = panel5.Top - pnFuncoes.Height - 10;
            pnFuncoes.Visible = true;
        }

        /// <summary>
        /// Works like the purchase order import, but copies lines with uso 3 for the given
        /// requisition number into a fresh requisition.
        /// </summary>
        private void txtClonarPedido_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if ((e.KeyCode == Keys.Tab) || (e.KeyCode == Keys.Return))
            {
                try
                {
                    if (string.IsNullOrEmpty(txtClonarPedido.Text.Trim())) throw new Exception("Digite o número da requisição de materiais!");
                    String pesquisa = "SELECT pi.quantidade, e.* FROM pedido_item pi, estoque e WHERE pi.codigo = e.codigo AND pi.empresa_id = e.empresa_id " +
                                      "AND pi.empresa_id = " + Empresa.ToString() + " AND uso = 3 and pedido = " + Convert.ToInt64(txtClonarPedido.Text.Trim()).ToString();
                    DataTable dtRequisicaoClonada = Consulta_SQL.RetornaDataSet(pesquisa).Tables[0];
                    if (dtRequisicaoClonada.Rows.Count == 0) throw new Exception("Requisição de Materiais não encontrada!");
                    Novo();
                    System.Data.DataTable dtUnidade = Consulta_SQL.RetornaDataSet("SELECT * FROM unidade").Tables[0];
                    DataRow[] dr;
                    for (int i = 0; i < dtRequisicaoClonada.Rows.Count; i++)
                    {
                        string pesquisaItem = "codigo='" + dtRequisicaoClonada.Rows[i]["codigo"].ToString() + "'";
                        dr = dtRequisicaoItens.Select(pesquisaItem);
                        DataRow[] dr1 = dtRequisicaoClonada.Select(pesquisaItem);
                        DataRow[] DrUnidadeProduto = dtUnidade.Select("record_id='" + dr1[0]["unidade"].ToString() + "'");

                        tipo_pesquisa = 2;
                        InserirNovoItem(dr1[0], dr1, Convert.ToDouble(dtRequisicaoClonada.Rows[i]["quantidade"]), dr.Length > 0, 0);

                    }

                    pnFuncoes.Visible = false;
                    txtClonarPedido.Clear();
                    if (string.IsNullOrEmpty(txtCgcCic.Text.Trim())) btnRequisitante_Click(new object(), new EventArgs());


                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        private void agrupadoPorCentroToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The grouped report is always model 0 with agrupar true. It is e-mailed or printed
            // according to the mode set by the button that opened the menu.
            if (tipo_impressao == 2)
                EnviaEmailRequisicao(0, true);
            else
                CriaRelatorio(tipo_impressao, 0, true);
        }

        /// <summary>
        /// The designer's components container is disposed only on an explicit dispose, not from a
        /// finalizer, and the base form is always disposed after it.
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
