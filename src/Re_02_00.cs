/*
 * Windows Forms screen for entering stock requisitions. The constructor sizes the form against the
 * main window and defines the columns of the item table. The Shown handler loads the lookup
 * tables, then reads company parameters for decimal places, the default credit account, footer and
 * e-mail settings, logging and lot control. Item lines live in dtRequisicaoItens and their lot
 * allocations in dtProdutosLote, both keyed by product code and item number.
 * InsereLoteProdutoSemEstrutura spreads a requested quantity over a product's unexpired lots,
 * earliest expiry first, and calls ApagaLinhasGrid to drop the line when the lots cannot cover it;
 * ApagaLinhasGrid also resets the action buttons.
 */
using System;
using System.Windows.Forms;
using Mestre;
using Mestre.classes;
using System.Data;
using Meus_Controles;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Threading.Tasks;
using padrao;
using compras;
using dataset;
using estoque;

namespace requisicao
{
    #region DECLARAÇÃO
    public partial class Re_02_00 : Form_pai2
    {
        /// <summary>
        /// Static handle to the most recently constructed instance, assigned in the constructor, so
        /// other code can reach this form's controls and tables without holding its own reference.
        /// </summary>
        public static Re_02_00 re_02_00;
        Ge_63_00 ge_63_00;
        /// <summary>
        /// Company id read once from application settings when the form is created; the estoque and
        /// produtos_lote queries here filter on it.
        /// </summary>
        public int Empresa = Mestre.Properties.Settings.Default.SettingEmpresa;

        /// <summary>
        /// Decimal places for quantities, replaced in Shown by parameter 53 and used to build the
        /// "N" format of the quantity and stock columns; it is 0 until Shown runs.
        /// </summary>
        public int casas_quantidade = 0;
        /// <summary>
        /// Decimal places for values, replaced in Shown by parameter 29; for example 3 gives the
        /// format "N3" on the unit price and PIS columns.
        /// </summary>
        public int casas_unitario = 2;
        /// <summary>
        /// Default stock credit account taken from the campo_valor of parameter 57; it stays 0 when
        /// that parameter row is absent.
        /// </summary>
        public int CreditoEstoque = 0;
        public int pedidoAnterior = 0;
        int largura = 0;
        long MaximoCorrente = 0L;
        padrao.Re_05_00 re_05_00;
        /// <summary>
        /// Query helper that ApagaLinhasGrid and the lot routine use to fetch estoque and
        /// produtos_lote rows as a DataSet.
        /// </summary>
        comandos_sql Consulta_SQL = new comandos_sql();

        log_empresa log_ = new log_empresa();
        sql_padrao1 sql_padrao_ = new sql_padrao1();
        bool fechar = false;
        public bool fechado_login = false;
        string str_sql = "";

        public DataTable dtEstrutura;
        public DataTable dtItensSecundarios = new DataTable();
        public DataTable dtParametros = new DataTable();
        public DataTable dtEmpresaGradeItens = new DataTable();
        public DataTable dtCentroCustoFinal = new DataTable();
        public DataTable dtDespesas = new DataTable();
        public DataTable TableEstoqueLogs = new DataTable();

        public DataTable dtBkRequisicaoItens = new DataTable();

        public DataTable dtRequisicao;

        int record_id_ped_anterior = 0;

        public DataTable dtItensOpSelecionados = new DataTable();
        public bool RequisicaoParcial = false;
        public bool importando_op = false;
        public DataTable dtOPParcial = new DataTable();
        int tipo_impressao = 0;
        public List<string> strInsert = new List<string>();

        /// <summary>
        /// Set from the status of parameter 39 in Shown; it stays false when that parameter is
        /// missing.
        /// </summary>
        bool gera_log = false;

        public int req_tipo_produto = 0;
        DataTable dtTodosCentros = new DataTable();
        /// <summary>
        /// Taken from the status of parameter 56; when it is false, Shown relabels the unit column
        /// as goods cost.
        /// </summary>
        public bool tipo_custo_venda = false;
        /// <summary>
        /// Turned on only in Shown, when parameter 5 is active; ApagaLinhasGrid deletes lot rows
        /// only while this is true and the product's own estoque record is also marked
        /// controla_lote.
        /// </summary>
        bool controla_lote = false;  
        /// <summary>
        /// Chooses where InsereLoteProdutoSemEstrutura reads code and quantity: 0 from the product
        /// row and the search form's quantity box, 1 from the code/barcode box and txtQntdBarra, 2
        /// from the product row and the quantity argument. Any other value leaves the code empty
        /// and the quantity 0.
        /// </summary>
        int tipo_pesquisa = 0;
        /// <summary>
        /// Cleared by InsereLoteProdutoSemEstrutura after it deletes an item whose lots fall short.
        /// </summary>
        bool apagar_linha = false;
        #endregion

        #region INICIALIZA FORM E CARREGAMENTO
        /// <summary>
        /// Builds the form: designer setup, then Novo, then self-registration in the static field,
        /// sizing, the item table schema, and the request layout when the main window's Tipo is 1.
        /// </summary>
        public Re_02_00()
        {
            InitializeComponent();

            // Novo runs before the column setup below; dtRequisicaoItens is created by its field
            // initializer, so the columns can be added to it straight away.
            Novo();

            re_02_00 = this;
            
            // Sized from the main window: a 1280 x 800 main window gives a 1250 x 700 form placed
            // 15 pixels from the left, and the footer panel spans the form width minus 10.
            this.Size = new System.Drawing.Size(Ge_00_00.mestre.Width - 30, Ge_00_00.mestre.Height - 100);
            this.Left = 15;
            painelRodapePedido.Left = 10;
            painelRodapePedido.Width = this.Width - 10;

            gridItens.Max_de_linhas = 7;
            #region CRIA AS TABELAS RELACIONADAS, por segurança
            
            // These names are read back elsewhere by name, for example codigo and item in the
            // Select filter of ApagaLinhasGrid, so renaming a column breaks those lookups.
            dtRequisicaoItens.Columns.Add("total", typeof(double));
            dtRequisicaoItens.Columns.Add("estoque", typeof(double));
            dtRequisicaoItens.Columns.Add("qtd_padrao_estocagem", typeof(double));
            dtRequisicaoItens.Columns.Add("qtd_padrao_entrada", typeof(double));
            dtRequisicaoItens.Columns.Add("custo_medio", typeof(double));
            dtRequisicaoItens.Columns.Add("minimo", typeof(double));
            dtRequisicaoItens.Columns.Add("operacao", typeof(bool));
            dtRequisicaoItens.Columns.Add("tipo", typeof(int));
            dtRequisicaoItens.Columns.Add("teto", typeof(double));
            dtRequisicaoItens.Columns.Add("desconto", typeof(double));
            dtRequisicaoItens.Columns.Add("produto_id", typeof(int));
            dtRequisicaoItens.Columns.Add("conta_despesa", typeof(int));
            dtRequisicaoItens.Columns.Add("centro_custo", typeof(short));
            dtRequisicaoItens.Columns.Add("cfo", typeof(string));
            dtRequisicaoItens.Columns.Add("pis", typeof(double));
            dtRequisicaoItens.Columns.Add("cofins", typeof(double));
            dtRequisicaoItens.Columns.Add("imp_vii", typeof(double));
            dtRequisicaoItens.Columns.Add("ipi", typeof(double));
            dtRequisicaoItens.Columns.Add("n_os", typeof(int));
            dtRequisicaoItens.Columns.Add("observacao", typeof(string));
            dtRequisicaoItens.Columns.Add("lotes", typeof(string));
            dtRequisicaoItens.Columns.Add("unitario", typeof(double));
            dtRequisicaoItens.Columns.Add("quantidade", typeof(double));
            dtRequisicaoItens.Columns.Add("grade", typeof(string));
            dtRequisicaoItens.Columns.Add("estoque_id", typeof(int));
            dtRequisicaoItens.Columns.Add("unidade_nro", typeof(int));
            dtRequisicaoItens.Columns.Add("marca", typeof(string));
            dtRequisicaoItens.Columns.Add("status", typeof(bool));
            dtRequisicaoItens.Columns.Add("tipo_produto", typeof(int));
            dtRequisicaoItens.Columns.Add("record_id", typeof(Int64));
            dtRequisicaoItens.Columns.Add("empresa_id", typeof(int));
            dtRequisicaoItens.Columns.Add("uso", typeof(int));
            dtRequisicaoItens.Columns.Add("pedido", typeof(int));
            dtRequisicaoItens.Columns.Add("item", typeof(Int16));
            dtRequisicaoItens.Columns.Add("codigo", typeof(string));
            dtRequisicaoItens.Columns.Add("produto", typeof(string));
            dtRequisicaoItens.Columns.Add("unidade", typeof(string));
            dtRequisicaoItens.Columns.Add("atualizou_estoque", typeof(bool));
            dtRequisicaoItens.Columns.Add("tabela", typeof(Int16));
            dtRequisicaoItens.Columns.Add("decimaisu", typeof(Int16));
            dtRequisicaoItens.Columns.Add("decimaisq", typeof(Int16));
            dtRequisicaoItens.Columns.Add("despesa", typeof(double));
            dtRequisicaoItens.Columns.Add("custo", typeof(bool));
            dtRequisicaoItens.Columns.Add("unidade_padrao_compras", typeof(string));
            dtRequisicaoItens.Columns.Add("qteEstocagemProduto", typeof(double));
            dtRequisicaoItens.Columns.Add("codigo_barra", typeof(string));
            dtRequisicaoItens.Columns.Add("unidade_estocagem", typeof(string));
            dtRequisicaoItens.Columns.Add("controla_lote", typeof(bool));
            
            // Expense totals, one value per auxiliary account number.
            dtDespesas.Columns.Add("auxiliar_conta", typeof(int));
            dtDespesas.Columns.Add("valor", typeof(double));

            dtCentroCustoFinal.Columns.Add("empresa_id",typeof(int));
            dtCentroCustoFinal.Columns.Add("auxiliar",typeof(Int16));
            dtCentroCustoFinal.Columns.Add("valor",typeof(double));
            dtCentroCustoFinal.Columns.Add("data",typeof(DateTime));
            dtCentroCustoFinal.Columns.Add("tipo",typeof(Int16));
            dtCentroCustoFinal.Columns.Add("id_pedido",typeof(Int64));
            dtCentroCustoFinal.Columns.Add("auxiliar_c",typeof(int));
            dtCentroCustoFinal.Columns.Add("nrocomum",typeof(Int64));
            dtCentroCustoFinal.Columns.Add("quantidade",typeof(double));
            #endregion

            // With Tipo 1 the form acts as a warehouse request: the close and reversal buttons are
            // hidden, the save button moves into the close button's position, and the expense
            // column is hidden.
            if (Ge_00_00.mestre.Tipo == 1)
            {
                btnFechar.Visible = false;
                label_Controles.Text = "SOLICITAÇÃO DE ALMOXARIFADO";
                btnEstornar.Visible = false;
                btnSalvarRequisicao.Left = btnFechar.Left;
                colDespesa.Visible = false;
            }
        }

        /// <summary>
        /// Runs when the form is first shown: loads the tables, applies the parameters, and focuses
        /// the number box, in that order, because the parameter reads need dtParametros and
        /// dtContasCredito already filled.
        /// </summary>
        public void Re_02_00_Shown(object sender, EventArgs e)
        {
            // The scheduler comes from the UI synchronization context, so the six loaders run on
            // the UI thread and may touch controls; Parallel.Invoke returns only after all of them
            // finish, so the checks below see filled tables.
            ParallelOptions opcoes = new ParallelOptions();
            opcoes.TaskScheduler = TaskScheduler.FromCurrentSynchronizationContext();

            Parallel.Invoke(opcoes,

                () =>
                {
                    CarregaEstrutura();
                },
                () =>
                {
                    CarregaContas();
                }
                ,
                () =>
                {
                    CarregaParametros();
                },
                () =>
                {
                    CarregarUnidades();
                },
                () =>
                {
                    CarregaGradeItens();
                },
                () =>
                {
                    CarregaDespesas();
                }

                );
         
            // With fewer than two credit accounts there is nothing to choose between, so the combo
            // and its label are hidden.
            if (dtContasCredito.Rows.Count < 2)
            {
                cbContas.Visible = false;
                label6.Visible = false;
            }
            // An exception anywhere in this block is logged through relata_erros and shown, and
            // the rest of the block is skipped. For example, an SSL flag that is not "True" or
            // "False" makes Convert.ToBoolean throw, so the decimal formats and MontaGradeItens
            // are never applied.
            try
            {
                // Each Select returns an empty array when the parameter row is missing; only 53
                // and 29 stop the form, the others just keep their defaults.
                DataRow[] casasqt  = dtParametros.Select("item = 53");
                DataRow[] casasvalor = dtParametros.Select("item = 29");
                DataRow[] contacredito = dtParametros.Select("item = 57");
                DataRow[] linha_log = dtParametros.Select("item = 39");
                DataRow[] custo_produto = dtParametros.Select("item = 56");

                // Parameter 56 is optional; without it tipo_custo_venda stays false but the header
                // is left unchanged, since the relabel sits inside this block.
                if (custo_produto.Length != 0)
                {
                    #region PEGA SE O TIPO DE PRODUTO TEM CUSTO DE VENDA

                    tipo_custo_venda = Convert.ToBoolean(custo_produto[0]["status"]);

                    if (!tipo_custo_venda)
                    {
                        unitario.HeaderText = "Custo Merc.";
                    }

                    #endregion
                }
                if (contacredito.Length != 0)
                {
                    // Parameter 57 gives the default credit account for stock, and the same row
                    // also carries the footer and e-mail settings. An account not in the list
                    // leaves the first one selected.
                    DataRow[] contaPadrao = dtContasCredito.Select("auxiliar = " + Convert.ToInt32(contacredito[0]["campo_valor"]));
                    if (contaPadrao.Length > 0)
                        cbContas.SelectedValue = contaPadrao[0]["auxiliar"];
                    CreditoEstoque = Convert.ToInt32(contacredito[0]["campo_valor"]);

                    // campo_string holds
                    // "footer|smtp;port;sender;recipient;user;password;ssl[;group;hierarchy;text]".
                    // A value without the '|' part or with fewer than seven ';' fields leaves the
                    // e-mail settings empty.
                    if (!string.IsNullOrEmpty(contacredito[0]["campo_string"].ToString().Trim()))
                    {
                        string[] partes = contacredito[0]["campo_string"].ToString().Split('|');
                        txtRodapePedido.Text = partes[0];
                        string[] email = (partes.Length > 1 ? partes[1] : "").Split(';');
                        // Fields are read by position: 0 SMTP host, 1 port, 2 sender, 3 recipient,
                        // 4 user, 5 password, 6 SSL flag.
                        if (email.Length > 6)
                        {
                            txtSmtp.Text = email[0];
                            txtEmail.Text = email[2];
                            txtEmailDestinatario.Text = email[3];
                            txtPorta.Text = email[1];
                            ckSSL.Checked = Convert.ToBoolean(email[6]);
                            txtUsuario.Text = email[4];
                            txtSenha.Text = email[5];
                        }
                        
                        // Fields 7 to 9 set grouping, cost-centre hierarchy and text output, each
                        // only when the string is long enough, so a seven-field value leaves those
                        // checkboxes at their defaults.
                        if(email.Length > 7)
                            ckAgruparItens.Checked = Convert.ToBoolean(email[7]);

                        if (email.Length > 8)
                            ckHierarquiaCentro.Checked = Convert.ToBoolean(email[8]);

                        if (email.Length > 9)
                            ckTexto.Checked = Convert.ToBoolean(email[9]);

                    }
                    
                }
                // A missing decimal parameter closes the form and returns at once, so the
                // parameter 5 check after the try block is skipped as well.
                if (casasqt.Length == 0)
                {
                    MessageBox.Show("Falta parâmetro: CASAS DECIMAIS QUANTIDADE(53)", "Atenção...", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Close();
                    return;
                }
                else if (casasvalor.Length == 0)
                {
                    MessageBox.Show("Falta parâmetro: CASAS DECIMAIS VALOR (29)", "Atenção...", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Close();
                    return;
                }
                casas_quantidade = Convert.ToInt16(casasqt[0]["campo_valor"]);
                casas_unitario = Convert.ToInt16(casasvalor[0]["campo_valor"]);
                // For example, casas_unitario 2 gives "N2", so 1234.5 is displayed with two
                // decimals and the current culture's group separator.
                unitario.DefaultCellStyle.Format = "N" + casas_unitario.ToString();

                quantidade.DefaultCellStyle.Format = "N" + casas_quantidade.ToString();
                colEstoque.DefaultCellStyle.Format = "N" + casas_quantidade.ToString();
                // The PIS column is a value, so it follows the value decimals and not the quantity
                // decimals.
                pis.DefaultCellStyle.Format = "N" + casas_unitario.ToString();

                if (linha_log.Length != 0)
                    gera_log = Convert.ToBoolean(linha_log[0]["status"]);

                MontaGradeItens(false);

                txtNumero.Focus();
            }
            catch (Exception ex)
            {
                sql_padrao_.relata_erros(this.Name, ex.Message, "Re_02_00_Shown()", ex.StackTrace);
                MessageBox.Show(ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // This runs outside the try block, so it still applies after a caught error. When
            // active, it forces grouping on and locks the checkbox, overriding field 7 of the
            // e-mail settings, and enables lot control.
            DataRow[] parametroAgruparItem = dtParametros.Select("item = 5");
            if (parametroAgruparItem.Length != 0)
            {
                if (Convert.ToBoolean(parametroAgruparItem[0]["status"]))
                {
                    ckAgruparItens.Checked = true;
                    ckAgruparItens.Enabled = false;
                    controla_lote = true;
                }
            }
        }

        /// <summary>
        /// Doubles every single quote so the text can sit inside a quoted SQL literal, and turns
        /// null into an empty string; for example D'agua becomes D''agua.
        /// </summary>
        static string EscapaSql(string valor)
        {
            return valor == null ? "" : valor.Replace("'", "''");
        }

        /* 
           Aqui se encontram os métodos utilizados para apagar as informações do Grid de Lotes onde estão inseridas as informações dos lotes
         */
        public void ApagaLinhasGrid(string cod, int item)
        {
            // Commits any pending edit in the lot grid so the lot rows being deleted are in the
            // table before the Select below.
            bsProdutosLote.EndEdit();
            DataTable dtProdutoEst = new DataTable();

            // Reads the product's estoque record to learn whether it tracks lots; a code with no
            // record skips the lot cleanup but still deletes the item line.
            dtProdutoEst.Merge(Consulta_SQL.RetornaDataSet("SELECT * FROM estoque WHERE codigo ='" + EscapaSql(cod) + "' AND empresa_id = " + Empresa.ToString()).Tables[0], true, MissingSchemaAction.Add);

            if (dtProdutoEst.Rows.Count > 0)
            {
                if (controla_lote && Convert.ToBoolean(dtProdutoEst.Rows[0]["controla_lote"].ToString()))
                {
                    DataRow[] array_produtos = dtProdutosLote.Select("codigo = '" + cod + "' AND item = " + item);
                    if (array_produtos.Length != 0)
                    {
                        // Deleting while walking the array returned by Select, not the Rows
                        // collection, keeps the enumeration stable. Rows added in this session
                        // disappear outright, and rows that were loaded are marked Deleted.
                        foreach (DataRow dr in array_produtos)
                        {
                            dr.Delete();
                        }
                    }
                }
            }

            // Matches on code and item, so only the given line is deleted, not the other lines of
            // the same product.
            DataRow[] linhas_item = dtRequisicaoItens.Select("codigo = '" + cod + "' AND item = " + item);
            if (linhas_item.Length != 0)
            {
                foreach (DataRow dr in linhas_item)
                {
                    dr.Delete();
                }
            }
            // Commits the deletions through the binding source and the grid before RowCount is
            // checked.
            bsItens.EndEdit();
            gridItens.EndEdit();
            // An empty grid disables every action and resets the total label. Otherwise only
            // close, save and new product are re-enabled, and print, PDF, e-mail and reversal keep
            // their current state.
            if (gridItens.RowCount == 0)
            {
                btnFechar.Enabled = false;
                btnSalvarRequisicao.Enabled = false;
                btnEstornar.Enabled = false;
                btnImprimir.Enabled = false;
                btnPDF.Enabled = false;
                btnEnviarEmail.Enabled = false;
                btnNovoProduto.Enabled = false;
                lblCustoTotal.Text = "0,00";
            }
            else
            {
                btnFechar.Enabled = true;
                btnSalvarRequisicao.Enabled = true;
                btnNovoProduto.Enabled = true;
            }
            // Runs last, after the deleted rows are committed and the buttons set.
            CalculaGrid();
        }

        /// <summary>
        /// Allocates the requested quantity to lots for item number numero_item_produto_inserido by
        /// adding rows to dtProdutosLote. It removes the item again when the product's lots cannot
        /// supply the full quantity.
        /// </summary>
        public void InsereLoteProdutoSemEstrutura(DataRow[] informacoes_produto, int numero_item_produto_inserido,double quantidade_produto)
        {
            #region Insere Lote Produto Sem Estrutura
            #region Declaração de Variaveis
            bool insere_produto_nao_tem_lote = false;
            string codPesquisa = "";
            double quantidadeProduto = 0;
            #endregion
            #region Recebendo dados de acordo com o Tipo
            if (tipo_pesquisa == 0)
            {
                // Reads the quantity from the static instance of the search form, so that form
                // must exist when tipo_pesquisa is 0.
                quantidadeProduto = Convert.ToDouble(padrao.Re_05_00.re_05_00.txtQuantidade.Text);
                codPesquisa = informacoes_produto[0]["codigo"].ToString();
            }
            else if (tipo_pesquisa == 1)
            {
                quantidadeProduto = Convert.ToDouble(txtQntdBarra.Text);
                // With the barcode option the box holds a barcode, which is translated to the
                // product code through estoque; otherwise the box text is used as the code
                // directly.
                if (rbCodBarras.Checked)
                {
                    DataTable dtCodigo = new DataTable();
                    dtCodigo.Merge(Consulta_SQL.RetornaDataSet("SELECT codigo FROM estoque WHERE codigo_barra = '" + EscapaSql(txtCodigoBarras.Text.Trim()) + "'  AND empresa_id = " + Empresa.ToString() + " ").Tables[0], true, MissingSchemaAction.Add);
                    codPesquisa = dtCodigo.Rows[0]["codigo"].ToString();
                }
                else
                {
                    codPesquisa = txtCodigoBarras.Text.Trim();
                }
            }
            else if (tipo_pesquisa == 2)
            {
                codPesquisa = informacoes_produto[0]["codigo"].ToString();
                quantidadeProduto = quantidade_produto;
            }

            #endregion
            #region Insere produto que controlam lote no DataTable de Lote

            DataTable lote_produtos = new DataTable();
            // Loads only lots that still have stock and whose expiry date is not before today,
            // ordered by expiry, so allocation consumes the lots that expire soonest.
            lote_produtos.Merge(Consulta_SQL.RetornaDataSet("SELECT * FROM produtos_lote WHERE codigo = '" + EscapaSql(codPesquisa) + "'  AND empresa_id = " + Empresa.ToString() + " AND quantidade > 0 AND validade >= '" + DateTime.Now.Date.ToString("dd/MM/yyyy") + "'  ORDER BY validade ASC").Tables[0], true, MissingSchemaAction.Add);

            if (lote_produtos.Rows.Count > 0)
            {
                #region Loop criado para linhas da TABLE produtos_lote
                // Worked example: need 10 with lots of 4, 5 and 8 in expiry order gives rows of 4
                // and 5 (remaining 1), then 1 from the third lot. Need 12 with lots of 4 and 5
                // leaves 3 unallocated and triggers the shortage warning below.
                for (int i = 0; i < lote_produtos.Rows.Count; i++)
                {
                    // A lot smaller than what is still needed is taken whole and subtracted. A lot
                    // of equal or larger size supplies the whole remainder, which then drops to 0,
                    // so every later lot is skipped.
                    if (Convert.ToDouble(lote_produtos.Rows[i]["quantidade"]) < quantidadeProduto)
                    {
                        quantidadeProduto -= Convert.ToDouble(lote_produtos.Rows[i]["quantidade"]);
                        DataRow dr = dtProdutosLote.NewRow();
                        dr["record_id"] = lote_produtos.Rows[i]["record_id"];
                        dr["empresa_id"] = Empresa;
                        dr["codigo"] = lote_produtos.Rows[i]["codigo"];
                        dr["lote"] = lote_produtos.Rows[i]["lote"];
                        dr["nome"] = informacoes_produto[0]["nome"];
                        dr["validade"] = lote_produtos.Rows[i]["validade"];
                        dr["quantidade"] = lote_produtos.Rows[i]["quantidade"];
                        dr["item"] = numero_item_produto_inserido;
                        // Type 12 sets the flag and type 1 clears it, while any other type leaves
                        // the flag as it was, so after the loop it reflects the last lot row
                        // written.
                        if (Convert.ToInt32(informacoes_produto[0]["tipo"]) == 12)
                        {
                            dr["tipo"] = 12;
                            insere_produto_nao_tem_lote = true;
                        }
                        else if (Convert.ToInt32(informacoes_produto[0]["tipo"]) == 1)
                        {
                            dr["tipo"] = 1;
                            insere_produto_nao_tem_lote = false;
                        }
                        dtProdutosLote.Rows.Add(dr);
                    }
                    else
                    {
                        // The remainder is already 0 once an earlier lot covered it; this check
                        // stops further lots from being added.
                        if (quantidadeProduto != 0)
                        {
                            DataRow dr = dtProdutosLote.NewRow();
                            dr["record_id"] = lote_produtos.Rows[i]["record_id"];
                            dr["empresa_id"] = Empresa;
                            dr["codigo"] = lote_produtos.Rows[i]["codigo"];
                            dr["lote"] = lote_produtos.Rows[i]["lote"];
                            dr["nome"] = informacoes_produto[0]["nome"];
                            dr["validade"] = lote_produtos.Rows[i]["validade"];
                            dr["quantidade"] = quantidadeProduto;
                            dr["item"] = numero_item_produto_inserido;
                            if (Convert.ToInt32(informacoes_produto[0]["tipo"]) == 12)
                            {
                                dr["tipo"] = 12;
                                insere_produto_nao_tem_lote = true;
                            }
                            else if (Convert.ToInt32(informacoes_produto[0]["tipo"]) == 1)
                            {
                                dr["tipo"] = 1;
                                insere_produto_nao_tem_lote = false;
                            }
                            dtProdutosLote.Rows.Add(dr);
                            // Zeroing the remainder is what makes the shortage check below pass
                            // when the lots were enough.
                            quantidadeProduto = 0;
                        }
                    }
                }
                #endregion
                #region Se for PRODUTO ou KIT ou Produto de prateleira, mas, nao tem LOTE no DataTable, informa ao usuário que a quantidade informada é superior ao lote do item x
                // The shortage check runs only while the flag is false, so type 12 products are
                // never warned. When no lot row matches at all, this whole block is skipped: no
                // lot rows are added and no warning appears.
                if (!insere_produto_nao_tem_lote)
                {
                    if (quantidadeProduto != 0)
                    {
                        MessageBox.Show("A quantidade do produto " + informacoes_produto[0]["nome"]?.ToString() + " que você está tentando inserir é superior a quantidade do(s) lote(s) referente(s) ao mesmo. Não será possível inserí-lo", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // Removes the item line and, under lot control, the lot rows this call has
                        // just added under the same code and item number.
                        ApagaLinhasGrid(codPesquisa, numero_item_produto_inserido);
                        apagar_linha = false;
                    }
                }
                #endregion
            }
            #endregion
            #endregion
        }

        #endregion

        #region CONTROLES
        private System.ComponentModel.IContainer components = null;
        private ToolTip toolTip1;
        private PainelGradiente painelRodapePedido;
        private PainelGradiente painelGradiente1;
        /// <summary>
        /// Filled in Shown with the part of parameter 57's campo_string before the '|'.
        /// </summary>
        public System.Windows.Forms.TextBox txtRodapePedido;
        private TabControl tabControl1;
        private TabPage tabConfiguracao;
        private TabPage tabRequisicao2;
        public TextBox_global txtNumero;
        private Label label9;
        public TextBox_global txtRequisitante;
        public TextBox_global txtCgcCic;
        private Label label2;
        /// <summary>
        /// Bound to dtContasCredito through the auxiliar value; it is preselected with parameter
        /// 57's account when that account is in the list.
        /// </summary>
        public ComboBox cbContas;
        private Label label6;
        public mascara_validar_campos txtNumeroOS;
        private Label label5;
        public DateTimePicker dtEmissao;
        private Label label1;
        public DateTimePicker dtEntrega;
        private Label label10;
        public CheckBox ckSituacao;
        private Label label3;
        private Button_2 btnSalvar;
        private TabControl tabControl2;
        private TabPage tabPage1;
        private PainelGradiente pnEmail;
        public TextBox_global txtEmail;
        private Label label43;
        private Label label39;
        public TextBox_global txtSmtp;
        private Label label40;
        public TextBox_global txtSenha;
        public TextBox_global txtUsuario;
        public CheckBox ckSSL;
        public mascara_validar_campos txtPorta;
        private Label label41;
        private Label label42;
        private PainelGradiente painelGradiente6;
        private Label label38;
        private TabPage tabPage2;
        private PainelGradiente painelGradiente2;
        public TextBox_global txtEmailDestinatario;
        private Label label4;
        private PainelGradiente painelGradiente3;
        private Label label15;
        private SplitContainer splitContainer1;
        private PictureBox picAtalhos;
        public PictureBox btnVoltarP;
        public PictureBox btnAvancarP;
        private ImageList imageList1;
        private DataSet ds;
        private DataColumn dataColumn1;
        private DataColumn dataColumn2;
        public Grid3 gridItens;
        private DataColumn dataColumn3;
        private DataColumn dataColumn4;
        private DataColumn dataColumn5;
        private PainelGradiente panelbt;
        private Label label67;
        private Label lblCustoTotal;
        private PictureBox picSituacao;
        public Label lblSituacao;
        private ImageList imageList2;
        private Panel panel5;
        /// <summary>
        /// Binding source of the item grid; ApagaLinhasGrid calls EndEdit on it after removing
        /// lines so the grid reflects the deletions.
        /// </summary>
        public BindingSource bsItens;
        private GroupBoxCustom groupBoxCustom2;
        private GroupBoxCustom groupBoxCustom1;
        private GroupBoxCustom groupBoxCustom3;
        private GroupBoxCustom groupBoxCustom4;
        private Panel pnPesqCod;
        private Label label17;
        /// <summary>
        /// Holds either a barcode or a product code, depending on rbCodBarras, when tipo_pesquisa
        /// is 1.
        /// </summary>
        private TextBox_global txtCodigoBarras;
        private Label label48;
        private TextBox_global txtQntdBarra;
        public RadioButton rbCodigo;
        public RadioButton rbCodBarras;
        private ToolTip toolTip2;
        public BotaoGrad2 btnNovaRequisição;
        public BotaoGrad2 btnNovoProduto;
        public BotaoGrad2 btnEstornar;
        public BotaoGrad2 btnFechar;
        private Label label7;
        private Label label63;
        private Label label64;
        public BotaoGrad2 btnPDF;
        public BotaoGrad2 btnEnviarEmail;
        public BotaoGrad2 btnImprimir;
        public BotaoGrad2 btnLocOs;
        public BotaoGrad2 btnRequisitante;
        public BotaoGrad2 btnLocPedido;
        public BotaoGrad2 btnSalvarRequisicao;
        private ContextMenuStrip mnRelatorios;
        private ToolStripMenuItem mnSimples;
        private ToolStripMenuItem mnDetalhado;
        private Label label14;
        public BotaoGrad2 btnColunasGrade;
        private Panel panel1;
        private Panel pnFuncoes;
        public BotaoGrad2 btnFechaFuncoes;
        private Label label8;
        public TextBox_global txtClonarPedido;
        public TextBox_global txtImpPedCompra;
        private Label label11;
        public BotaoGrad2 btnFuncoes;
        private ToolStripMenuItem agrupadoPorCentroToolStripMenuItem;
        public CheckBox ckNaoImportaProdutos;
        public TextBox_global txtComplemento;
        private Label label12;
        /// <summary>
        /// Set from field 7 of the e-mail settings, then forced on and locked when parameter 5 is
        /// active.
        /// </summary>
        public CheckBox ckAgruparItens;
        public CheckBox ckHierarquiaCentro;
        public BotaoGrad2 btnImpPed;
        private TabControlGradient tabMae;
        private TabPage tabItens;
        private TabPage tabLotes;
        private Grid3 gridLotes;
        private DataColumn dataColumn6;
        private DataColumn dataColumn7;
        private DataColumn dataColumn8;
        private DataColumn dataColumn9;
        private DataColumn dataColumn10;
        private DataColumn dataColumn11;
        private DataColumn dataColumn12;
        private DataColumn dataColumn13;
        private DataColumn dataColumn14;
        private DataColumn dataColumn15;
        /// <summary>
        /// Binding source of the lot grid; ApagaLinhasGrid calls EndEdit on it before selecting lot
        /// rows to delete.
        /// </summary>
        public BindingSource bsProdutosLote;
        private DataGridViewImageColumn colExcluir;
        private DataGridViewTextBoxColumn item;
        private DataGridViewTextBoxColumn codigo;
        private DataGridViewTextBoxColumn produto;
        private DataGridViewTextBoxColumn marca;
        /// <summary>
        /// Display format set in Shown to "N" plus casas_quantidade.
        /// </summary>
        private DataGridViewTextBoxColumn quantidade;
        private DataGridViewComboBoxColumn unidade;
        /// <summary>
        /// Header changes to goods cost when parameter 56 is off, and the format follows
        /// casas_unitario.
        /// </summary>
        private DataGridViewTextBoxColumn unitario;
        private DataGridViewTextBoxColumn pis;
        private DataGridViewTextBoxColumn imp_vii;
        private DataGridViewTextBoxColumn total;
        private DataGridViewImageColumn colDespesa;
        private DataGridViewTextBoxColumn conta_despesa;
        private DataGridViewTextBoxColumn centro_custo;
        private DataGridViewTextBoxColumn observacao;
        private DataGridViewTextBoxColumn colEstoque;
        private DataGridViewTextBoxColumn cofins;
        private DataGridViewTextBoxColumn ipi;
        private DataGridViewTextBoxColumn qtd_padrao_estocagem;
        private DataGridViewTextBoxColumn qtd_padrao_entrada;
        private DataGridViewTextBoxColumn unidade_nro;
        private DataGridViewTextBoxColumn colMediaEstocagem;
        private DataGridViewTextBoxColumn record_id;
        private DataGridViewTextBoxColumn colUnidEntrada;
        private DataGridViewTextBoxColumn colqteEstocagemProduto;
        private DataGridViewTextBoxColumn col_unidade_estocagem;
        private DataGridViewTextBoxColumn col_controla_lote;
        private DataGridViewImageColumn colDel;
        private DataGridViewTextBoxColumn pedItem;
        private DataGridViewTextBoxColumn codigoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn nome;
        private DataGridViewTextBoxColumn loteDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn quantidadeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn validadeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn fornecedorDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        private DataGridViewTextBoxColumn empresaidDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn recordidDataGridViewTextBoxColumn;
        /// <summary>
        /// Set from field 9 of the e-mail settings when that field is present.
        /// </summary>
        private CheckBox ckTexto;
        #endregion
    }
}
