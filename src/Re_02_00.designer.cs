namespace requisicao
{
    partial class Re_02_00
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.bsItens = new System.Windows.Forms.BindingSource(this.components);
            this.bsProdutosLote = new System.Windows.Forms.BindingSource(this.components);
            this.mnRelatorios = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnDetalhado = new System.Windows.Forms.ToolStripMenuItem();
            this.mnSimples = new System.Windows.Forms.ToolStripMenuItem();
            this.agrupadoPorCentroToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ds = new System.Data.DataSet();
            this.dtContasCredito = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dtUnidade = new System.Data.DataTable();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dtProdutosLote = new System.Data.DataTable();
            this.dataColumn6 = new System.Data.DataColumn();
            this.dataColumn7 = new System.Data.DataColumn();
            this.dataColumn8 = new System.Data.DataColumn();
            this.dataColumn9 = new System.Data.DataColumn();
            this.dataColumn10 = new System.Data.DataColumn();
            this.dataColumn11 = new System.Data.DataColumn();
            this.dataColumn12 = new System.Data.DataColumn();
            this.dataColumn13 = new System.Data.DataColumn();
            this.dataColumn14 = new System.Data.DataColumn();
            this.dataColumn15 = new System.Data.DataColumn();
            this.dtRequisicao = new System.Data.DataTable();
            this.dtEstrutura = new System.Data.DataTable();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabRequisicao2 = new System.Windows.Forms.TabPage();
            this.pnFuncoes = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.txtClonarPedido = new Meus_Controles.TextBox_global();
            this.label11 = new System.Windows.Forms.Label();
            this.txtImpPedCompra = new Meus_Controles.TextBox_global();
            this.ckNaoImportaProdutos = new System.Windows.Forms.CheckBox();
            this.btnFechaFuncoes = new Meus_Controles.BotaoGrad2();
            this.tabMae = new Meus_Controles.TabControlGradient();
            this.tabItens = new System.Windows.Forms.TabPage();
            this.gridItens = new Meus_Controles.Grid3();
            this.colExcluir = new System.Windows.Forms.DataGridViewImageColumn();
            this.item = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.produto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.marca = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.quantidade = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.unidade = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.unitario = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.imp_vii = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.total = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDespesa = new System.Windows.Forms.DataGridViewImageColumn();
            this.conta_despesa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.centro_custo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.observacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEstoque = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cofins = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ipi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.qtd_padrao_estocagem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.qtd_padrao_entrada = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.unidade_nro = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMediaEstocagem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.record_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUnidEntrada = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colqteEstocagemProduto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_unidade_estocagem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_controla_lote = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabLotes = new System.Windows.Forms.TabPage();
            this.gridLotes = new Meus_Controles.Grid3();
            this.colDel = new System.Windows.Forms.DataGridViewImageColumn();
            this.pedItem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codigoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nome = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.loteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.quantidadeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.validadeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fornecedorDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.empresaidDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.recordidDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnPesqCod = new System.Windows.Forms.Panel();
            this.rbCodigo = new System.Windows.Forms.RadioButton();
            this.rbCodBarras = new System.Windows.Forms.RadioButton();
            this.label17 = new System.Windows.Forms.Label();
            this.txtCodigoBarras = new Meus_Controles.TextBox_global();
            this.label48 = new System.Windows.Forms.Label();
            this.txtQntdBarra = new Meus_Controles.TextBox_global();
            this.painelGradiente1 = new Meus_Controles.PainelGradiente();
            this.groupBoxCustom1 = new Meus_Controles.GroupBoxCustom();
            this.label9 = new System.Windows.Forms.Label();
            this.txtNumero = new Meus_Controles.TextBox_global();
            this.btnVoltarP = new System.Windows.Forms.PictureBox();
            this.btnAvancarP = new System.Windows.Forms.PictureBox();
            this.btnLocPedido = new Meus_Controles.BotaoGrad2();
            this.label5 = new System.Windows.Forms.Label();
            this.txtNumeroOS = new Meus_Controles.mascara_validar_campos();
            this.btnLocOs = new Meus_Controles.BotaoGrad2();
            this.groupBoxCustom2 = new Meus_Controles.GroupBoxCustom();
            this.label2 = new System.Windows.Forms.Label();
            this.txtCgcCic = new Meus_Controles.TextBox_global();
            this.label3 = new System.Windows.Forms.Label();
            this.txtRequisitante = new Meus_Controles.TextBox_global();
            this.btnRequisitante = new Meus_Controles.BotaoGrad2();
            this.label12 = new System.Windows.Forms.Label();
            this.txtComplemento = new Meus_Controles.TextBox_global();
            this.groupBoxCustom3 = new Meus_Controles.GroupBoxCustom();
            this.label1 = new System.Windows.Forms.Label();
            this.dtEmissao = new System.Windows.Forms.DateTimePicker();
            this.label10 = new System.Windows.Forms.Label();
            this.dtEntrega = new System.Windows.Forms.DateTimePicker();
            this.label6 = new System.Windows.Forms.Label();
            this.cbContas = new Meus_Controles.ComboBox_global();
            this.groupBoxCustom4 = new Meus_Controles.GroupBoxCustom();
            this.picSituacao = new System.Windows.Forms.PictureBox();
            this.lblSituacao = new System.Windows.Forms.Label();
            this.ckSituacao = new System.Windows.Forms.CheckBox();
            this.picAtalhos = new System.Windows.Forms.PictureBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panelbt = new Meus_Controles.PainelGradiente();
            this.label14 = new System.Windows.Forms.Label();
            this.label67 = new System.Windows.Forms.Label();
            this.lblCustoTotal = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnNovaRequisição = new Meus_Controles.BotaoGrad2();
            this.btnNovoProduto = new Meus_Controles.BotaoGrad2();
            this.label7 = new System.Windows.Forms.Label();
            this.btnSalvarRequisicao = new Meus_Controles.BotaoGrad2();
            this.btnFechar = new Meus_Controles.BotaoGrad2();
            this.btnEstornar = new Meus_Controles.BotaoGrad2();
            this.label63 = new System.Windows.Forms.Label();
            this.btnImprimir = new Meus_Controles.BotaoGrad2();
            this.btnPDF = new Meus_Controles.BotaoGrad2();
            this.btnEnviarEmail = new Meus_Controles.BotaoGrad2();
            this.label64 = new System.Windows.Forms.Label();
            this.btnImpPed = new Meus_Controles.BotaoGrad2();
            this.btnColunasGrade = new Meus_Controles.BotaoGrad2();
            this.btnFuncoes = new Meus_Controles.BotaoGrad2();
            this.tabConfiguracao = new System.Windows.Forms.TabPage();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.pnEmail = new Meus_Controles.PainelGradiente();
            this.label39 = new System.Windows.Forms.Label();
            this.txtSmtp = new Meus_Controles.TextBox_global();
            this.label42 = new System.Windows.Forms.Label();
            this.txtPorta = new Meus_Controles.mascara_validar_campos();
            this.ckSSL = new System.Windows.Forms.CheckBox();
            this.label43 = new System.Windows.Forms.Label();
            this.txtEmail = new Meus_Controles.TextBox_global();
            this.label40 = new System.Windows.Forms.Label();
            this.txtUsuario = new Meus_Controles.TextBox_global();
            this.label41 = new System.Windows.Forms.Label();
            this.txtSenha = new Meus_Controles.TextBox_global();
            this.painelGradiente6 = new Meus_Controles.PainelGradiente();
            this.label38 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.painelGradiente2 = new Meus_Controles.PainelGradiente();
            this.label4 = new System.Windows.Forms.Label();
            this.txtEmailDestinatario = new Meus_Controles.TextBox_global();
            this.ckAgruparItens = new System.Windows.Forms.CheckBox();
            this.ckHierarquiaCentro = new System.Windows.Forms.CheckBox();
            this.ckTexto = new System.Windows.Forms.CheckBox();
            this.painelGradiente3 = new Meus_Controles.PainelGradiente();
            this.label15 = new System.Windows.Forms.Label();
            this.painelRodapePedido = new Meus_Controles.PainelGradiente();
            this.txtRodapePedido = new System.Windows.Forms.TextBox();
            this.btnSalvar = new Meus_Controles.Button_2();
            this.mnRelatorios.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabRequisicao2.SuspendLayout();
            this.pnFuncoes.SuspendLayout();
            this.tabMae.SuspendLayout();
            this.tabItens.SuspendLayout();
            this.tabLotes.SuspendLayout();
            this.pnPesqCod.SuspendLayout();
            this.painelGradiente1.SuspendLayout();
            this.groupBoxCustom1.SuspendLayout();
            this.groupBoxCustom2.SuspendLayout();
            this.groupBoxCustom3.SuspendLayout();
            this.groupBoxCustom4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panelbt.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabConfiguracao.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.pnEmail.SuspendLayout();
            this.painelGradiente6.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.painelGradiente2.SuspendLayout();
            this.painelGradiente3.SuspendLayout();
            this.painelRodapePedido.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtContasCredito)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtUnidade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtProdutosLote)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsItens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsProdutosLote)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridItens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnVoltarP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAvancarP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSituacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAtalhos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.SuspendLayout();
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 300;
            // 
            // toolTip2
            // 
            this.toolTip2.IsBalloon = true;
            this.toolTip2.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Warning;
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.Add("excluir", new System.Drawing.Bitmap(16, 16));
            this.imageList1.Images.Add("despesa", new System.Drawing.Bitmap(16, 16));
            // 
            // imageList2
            // 
            this.imageList2.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList2.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.Add("fechada", new System.Drawing.Bitmap(16, 16));
            this.imageList2.Images.Add("aberta", new System.Drawing.Bitmap(16, 16));
            this.imageList2.Images.Add("nenhuma", new System.Drawing.Bitmap(16, 16));
            // 
            // bsItens
            // 
            this.bsItens.DataSource = this.dtRequisicaoItens;
            // 
            // bsProdutosLote
            // 
            this.bsProdutosLote.DataSource = this.ds;
            this.bsProdutosLote.DataMember = "dtProdutosLote";
            // 
            // mnRelatorios
            // 
            this.mnRelatorios.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnDetalhado,
            this.mnSimples,
            this.agrupadoPorCentroToolStripMenuItem});
            this.mnRelatorios.Name = "mnRelatorios";
            this.mnRelatorios.Size = new System.Drawing.Size(184, 70);
            // 
            // mnDetalhado
            // 
            this.mnDetalhado.Name = "mnDetalhado";
            this.mnDetalhado.Size = new System.Drawing.Size(183, 22);
            this.mnDetalhado.Text = "Detalhado";
            this.mnDetalhado.Click += new System.EventHandler(this.mnDetalhado_Click);
            // 
            // mnSimples
            // 
            this.mnSimples.Name = "mnSimples";
            this.mnSimples.Size = new System.Drawing.Size(183, 22);
            this.mnSimples.Text = "Simples";
            this.mnSimples.Click += new System.EventHandler(this.mnSimples_Click);
            // 
            // agrupadoPorCentroToolStripMenuItem
            // 
            this.agrupadoPorCentroToolStripMenuItem.Name = "agrupadoPorCentroToolStripMenuItem";
            this.agrupadoPorCentroToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.agrupadoPorCentroToolStripMenuItem.Text = "Agrupado por centro";
            this.agrupadoPorCentroToolStripMenuItem.Click += new System.EventHandler(this.agrupadoPorCentroToolStripMenuItem_Click);
            // 
            // ds
            // 
            this.ds.DataSetName = "NewDataSet";
            this.ds.Tables.AddRange(new System.Data.DataTable[] {
            this.dtContasCredito,
            this.dtUnidade,
            this.dtProdutosLote});
            // 
            // dtContasCredito
            // 
            this.dtContasCredito.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2});
            this.dtContasCredito.TableName = "dtContasCredito";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "auxiliar";
            this.dataColumn1.DataType = typeof(int);
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "descricao";
            // 
            // dtUnidade
            // 
            this.dtUnidade.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn3,
            this.dataColumn4,
            this.dataColumn5});
            this.dtUnidade.TableName = "dtUnidade";
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "record_id";
            this.dataColumn3.DataType = typeof(int);
            // 
            // dataColumn4
            // 
            this.dataColumn4.ColumnName = "abreviado";
            // 
            // dataColumn5
            // 
            this.dataColumn5.ColumnName = "quantidade";
            this.dataColumn5.DataType = typeof(double);
            // 
            // dtProdutosLote
            // 
            this.dtProdutosLote.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn6,
            this.dataColumn7,
            this.dataColumn8,
            this.dataColumn9,
            this.dataColumn10,
            this.dataColumn11,
            this.dataColumn12,
            this.dataColumn13,
            this.dataColumn14,
            this.dataColumn15});
            this.dtProdutosLote.TableName = "dtProdutosLote";
            // 
            // dataColumn6
            // 
            this.dataColumn6.ColumnName = "record_id";
            this.dataColumn6.DataType = typeof(long);
            // 
            // dataColumn7
            // 
            this.dataColumn7.ColumnName = "empresa_id";
            this.dataColumn7.DataType = typeof(int);
            // 
            // dataColumn8
            // 
            this.dataColumn8.ColumnName = "codigo";
            // 
            // dataColumn9
            // 
            this.dataColumn9.ColumnName = "lote";
            // 
            // dataColumn10
            // 
            this.dataColumn10.ColumnName = "nome";
            // 
            // dataColumn11
            // 
            this.dataColumn11.ColumnName = "validade";
            this.dataColumn11.DataType = typeof(System.DateTime);
            // 
            // dataColumn12
            // 
            this.dataColumn12.ColumnName = "quantidade";
            this.dataColumn12.DataType = typeof(double);
            // 
            // dataColumn13
            // 
            this.dataColumn13.ColumnName = "item";
            this.dataColumn13.DataType = typeof(int);
            // 
            // dataColumn14
            // 
            this.dataColumn14.ColumnName = "tipo";
            this.dataColumn14.DataType = typeof(int);
            // 
            // dataColumn15
            // 
            this.dataColumn15.ColumnName = "fornecedor";
            // 
            // dtRequisicao
            // 
            this.dtRequisicao.TableName = "dtRequisicao";
            // 
            // dtEstrutura
            // 
            this.dtEstrutura.TableName = "dtEstrutura";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabRequisicao2);
            this.tabControl1.Controls.Add(this.tabConfiguracao);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControl1.ItemSize = new System.Drawing.Size(130, 24);
            this.tabControl1.Location = new System.Drawing.Point(0, 28);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1200, 692);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl1.TabIndex = 0;
            this.tabControl1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.tabControl1_DrawItem);
            // 
            // tabRequisicao2
            // 
            this.tabRequisicao2.Controls.Add(this.pnFuncoes);
            this.tabRequisicao2.Controls.Add(this.tabMae);
            this.tabRequisicao2.Controls.Add(this.pnPesqCod);
            this.tabRequisicao2.Controls.Add(this.painelGradiente1);
            this.tabRequisicao2.Controls.Add(this.panel5);
            this.tabRequisicao2.Controls.Add(this.panel1);
            this.tabRequisicao2.Location = new System.Drawing.Point(4, 28);
            this.tabRequisicao2.Name = "tabRequisicao2";
            this.tabRequisicao2.Size = new System.Drawing.Size(1192, 660);
            this.tabRequisicao2.TabIndex = 0;
            this.tabRequisicao2.Text = "Requisição";
            this.tabRequisicao2.UseVisualStyleBackColor = true;
            // 
            // pnFuncoes
            // 
            this.pnFuncoes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnFuncoes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(244)))), ((int)(((byte)(232)))));
            this.pnFuncoes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnFuncoes.Controls.Add(this.btnFechaFuncoes);
            this.pnFuncoes.Controls.Add(this.ckNaoImportaProdutos);
            this.pnFuncoes.Controls.Add(this.txtImpPedCompra);
            this.pnFuncoes.Controls.Add(this.label11);
            this.pnFuncoes.Controls.Add(this.txtClonarPedido);
            this.pnFuncoes.Controls.Add(this.label8);
            this.pnFuncoes.Location = new System.Drawing.Point(8, 420);
            this.pnFuncoes.Name = "pnFuncoes";
            this.pnFuncoes.Size = new System.Drawing.Size(420, 130);
            this.pnFuncoes.TabIndex = 5;
            this.pnFuncoes.Visible = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10, 14);
            this.label8.Name = "label8";
            this.label8.TabIndex = 0;
            this.label8.Text = "Clonar requisição";
            // 
            // txtClonarPedido
            // 
            this.txtClonarPedido.Location = new System.Drawing.Point(200, 10);
            this.txtClonarPedido.Name = "txtClonarPedido";
            this.txtClonarPedido.Size = new System.Drawing.Size(120, 20);
            this.txtClonarPedido.TabIndex = 1;
            this.toolTip1.SetToolTip(this.txtClonarPedido, "Número da requisição a copiar (Enter)");
            this.txtClonarPedido.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtClonarPedido_PreviewKeyDown);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(10, 44);
            this.label11.Name = "label11";
            this.label11.TabIndex = 2;
            this.label11.Text = "Importar pedido de compra";
            // 
            // txtImpPedCompra
            // 
            this.txtImpPedCompra.Location = new System.Drawing.Point(200, 40);
            this.txtImpPedCompra.Name = "txtImpPedCompra";
            this.txtImpPedCompra.Size = new System.Drawing.Size(120, 20);
            this.txtImpPedCompra.TabIndex = 3;
            this.toolTip1.SetToolTip(this.txtImpPedCompra, "Número do pedido de compra a importar (Enter)");
            this.txtImpPedCompra.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtImpPedCompra_PreviewKeyDown);
            // 
            // ckNaoImportaProdutos
            // 
            this.ckNaoImportaProdutos.AutoSize = true;
            this.ckNaoImportaProdutos.Location = new System.Drawing.Point(10, 72);
            this.ckNaoImportaProdutos.Name = "ckNaoImportaProdutos";
            this.ckNaoImportaProdutos.TabIndex = 4;
            this.ckNaoImportaProdutos.Text = "Não importar os produtos da ordem de produção";
            this.ckNaoImportaProdutos.UseVisualStyleBackColor = true;
            // 
            // btnFechaFuncoes
            // 
            this.btnFechaFuncoes.Location = new System.Drawing.Point(330, 94);
            this.btnFechaFuncoes.Name = "btnFechaFuncoes";
            this.btnFechaFuncoes.Size = new System.Drawing.Size(80, 28);
            this.btnFechaFuncoes.TabIndex = 5;
            this.btnFechaFuncoes.Text = "Fechar";
            this.btnFechaFuncoes.UseVisualStyleBackColor = true;
            this.btnFechaFuncoes.Click += new System.EventHandler(this.btnFechaFuncoes_Click);
            // 
            // tabMae
            // 
            this.tabMae.Controls.Add(this.tabItens);
            this.tabMae.Controls.Add(this.tabLotes);
            this.tabMae.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMae.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabMae.ItemSize = new System.Drawing.Size(100, 22);
            this.tabMae.Location = new System.Drawing.Point(0, 150);
            this.tabMae.Name = "tabMae";
            this.tabMae.SelectedIndex = 0;
            this.tabMae.Size = new System.Drawing.Size(1192, 424);
            this.tabMae.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabMae.TabIndex = 2;
            this.tabMae.SelectedIndexChanged += new System.EventHandler(this.tabMae_SelectedIndexChanged);
            this.tabMae.TabIndexChanged += new System.EventHandler(this.tabMae_TabIndexChanged);
            this.tabMae.Click += new System.EventHandler(this.tabMae_Click);
            // 
            // tabItens
            // 
            this.tabItens.Controls.Add(this.gridItens);
            this.tabItens.Location = new System.Drawing.Point(4, 26);
            this.tabItens.Name = "tabItens";
            this.tabItens.Size = new System.Drawing.Size(1184, 394);
            this.tabItens.TabIndex = 0;
            this.tabItens.Text = "Itens";
            this.tabItens.UseVisualStyleBackColor = true;
            // 
            // gridItens
            // 
            this.gridItens.AllowUserToAddRows = false;
            this.gridItens.AllowUserToDeleteRows = false;
            this.gridItens.AutoGenerateColumns = false;
            this.gridItens.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridItens.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colExcluir,
            this.item,
            this.codigo,
            this.produto,
            this.marca,
            this.quantidade,
            this.unidade,
            this.unitario,
            this.pis,
            this.imp_vii,
            this.total,
            this.colDespesa,
            this.conta_despesa,
            this.centro_custo,
            this.observacao,
            this.colEstoque,
            this.cofins,
            this.ipi,
            this.qtd_padrao_estocagem,
            this.qtd_padrao_entrada,
            this.unidade_nro,
            this.colMediaEstocagem,
            this.record_id,
            this.colUnidEntrada,
            this.colqteEstocagemProduto,
            this.col_unidade_estocagem,
            this.col_controla_lote});
            this.gridItens.DataSource = this.bsItens;
            this.gridItens.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridItens.Location = new System.Drawing.Point(0, 0);
            this.gridItens.MultiSelect = false;
            this.gridItens.Name = "gridItens";
            this.gridItens.RowHeadersWidth = 24;
            this.gridItens.Size = new System.Drawing.Size(1184, 394);
            this.gridItens.TabIndex = 0;
            this.gridItens.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid1_CellClick);
            this.gridItens.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid1_CellContentClick);
            this.gridItens.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid1_CellEndEdit);
            this.gridItens.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.gridItens_CellValidating);
            this.gridItens.CurrentCellDirtyStateChanged += new System.EventHandler(this.grid1_CurrentCellDirtyStateChanged);
            this.gridItens.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.grid1_DataError);
            this.gridItens.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.grid1_EditingControlShowing);
            this.gridItens.Scroll += new System.Windows.Forms.ScrollEventHandler(this.grid1_Scroll);
            // 
            // colExcluir
            // 
            this.colExcluir.HeaderText = "";
            this.colExcluir.Image = new System.Drawing.Bitmap(16, 16);
            this.colExcluir.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.colExcluir.Name = "colExcluir";
            this.colExcluir.ReadOnly = true;
            this.colExcluir.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colExcluir.ToolTipText = "Excluir";
            this.colExcluir.Width = 24;
            // 
            // item
            // 
            this.item.DataPropertyName = "item";
            this.item.HeaderText = "Item";
            this.item.Name = "item";
            this.item.ReadOnly = true;
            this.item.Width = 40;
            // 
            // codigo
            // 
            this.codigo.DataPropertyName = "codigo";
            this.codigo.HeaderText = "Código";
            this.codigo.Name = "codigo";
            this.codigo.ReadOnly = true;
            this.codigo.Width = 90;
            // 
            // produto
            // 
            this.produto.DataPropertyName = "produto";
            this.produto.HeaderText = "Produto";
            this.produto.Name = "produto";
            this.produto.ReadOnly = true;
            this.produto.Width = 260;
            // 
            // marca
            // 
            this.marca.DataPropertyName = "marca";
            this.marca.HeaderText = "Marca";
            this.marca.Name = "marca";
            this.marca.ReadOnly = true;
            this.marca.Width = 100;
            // 
            // quantidade
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Format = "N2";
            dataGridViewCellStyle1.NullValue = null;
            this.quantidade.DataPropertyName = "quantidade";
            this.quantidade.DefaultCellStyle = dataGridViewCellStyle1;
            this.quantidade.HeaderText = "Quantidade";
            this.quantidade.Name = "quantidade";
            this.quantidade.Width = 90;
            // 
            // unidade
            // 
            this.unidade.DataPropertyName = "unidade";
            this.unidade.DataSource = this.dtUnidade;
            this.unidade.DisplayMember = "abreviado";
            this.unidade.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.unidade.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.unidade.HeaderText = "Unid.";
            this.unidade.Name = "unidade";
            this.unidade.ValueMember = "abreviado";
            this.unidade.Width = 70;
            // 
            // unitario
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "N2";
            dataGridViewCellStyle2.NullValue = null;
            this.unitario.DataPropertyName = "unitario";
            this.unitario.DefaultCellStyle = dataGridViewCellStyle2;
            this.unitario.HeaderText = "Custo Médio";
            this.unitario.Name = "unitario";
            this.unitario.ReadOnly = true;
            this.unitario.Width = 90;
            // 
            // pis
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N2";
            dataGridViewCellStyle3.NullValue = null;
            this.pis.DataPropertyName = "pis";
            this.pis.DefaultCellStyle = dataGridViewCellStyle3;
            this.pis.HeaderText = "Custo Real";
            this.pis.Name = "pis";
            this.pis.ReadOnly = true;
            this.pis.Visible = false;
            this.pis.Width = 90;
            // 
            // imp_vii
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "N2";
            dataGridViewCellStyle4.NullValue = null;
            this.imp_vii.DataPropertyName = "imp_vii";
            this.imp_vii.DefaultCellStyle = dataGridViewCellStyle4;
            this.imp_vii.HeaderText = "Qtd. Estoque";
            this.imp_vii.Name = "imp_vii";
            this.imp_vii.ReadOnly = true;
            this.imp_vii.Visible = false;
            this.imp_vii.Width = 90;
            // 
            // total
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "N2";
            dataGridViewCellStyle5.NullValue = null;
            this.total.DataPropertyName = "total";
            this.total.DefaultCellStyle = dataGridViewCellStyle5;
            this.total.HeaderText = "Total";
            this.total.Name = "total";
            this.total.ReadOnly = true;
            this.total.Width = 90;
            // 
            // colDespesa
            // 
            this.colDespesa.HeaderText = "Despesa";
            this.colDespesa.Image = new System.Drawing.Bitmap(16, 16);
            this.colDespesa.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.colDespesa.Name = "colDespesa";
            this.colDespesa.ReadOnly = true;
            this.colDespesa.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colDespesa.ToolTipText = "Escolher a despesa";
            this.colDespesa.Width = 60;
            // 
            // conta_despesa
            // 
            this.conta_despesa.DataPropertyName = "conta_despesa";
            this.conta_despesa.HeaderText = "Conta Despesa";
            this.conta_despesa.Name = "conta_despesa";
            this.conta_despesa.ReadOnly = true;
            this.conta_despesa.Width = 90;
            // 
            // centro_custo
            // 
            this.centro_custo.DataPropertyName = "centro_custo";
            this.centro_custo.HeaderText = "Centro de Custo";
            this.centro_custo.Name = "centro_custo";
            this.centro_custo.ReadOnly = true;
            this.centro_custo.Width = 90;
            // 
            // observacao
            // 
            this.observacao.DataPropertyName = "observacao";
            this.observacao.HeaderText = "Observação";
            this.observacao.Name = "observacao";
            this.observacao.Width = 200;
            // 
            // colEstoque
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "N2";
            dataGridViewCellStyle6.NullValue = null;
            this.colEstoque.DataPropertyName = "estoque";
            this.colEstoque.DefaultCellStyle = dataGridViewCellStyle6;
            this.colEstoque.HeaderText = "Estoque";
            this.colEstoque.Name = "colEstoque";
            this.colEstoque.ReadOnly = true;
            this.colEstoque.Width = 80;
            // 
            // cofins
            // 
            this.cofins.DataPropertyName = "cofins";
            this.cofins.HeaderText = "cofins";
            this.cofins.Name = "cofins";
            this.cofins.ReadOnly = true;
            this.cofins.Visible = false;
            this.cofins.Width = 60;
            // 
            // ipi
            // 
            this.ipi.DataPropertyName = "ipi";
            this.ipi.HeaderText = "ipi";
            this.ipi.Name = "ipi";
            this.ipi.ReadOnly = true;
            this.ipi.Visible = false;
            this.ipi.Width = 60;
            // 
            // qtd_padrao_estocagem
            // 
            this.qtd_padrao_estocagem.DataPropertyName = "qtd_padrao_estocagem";
            this.qtd_padrao_estocagem.HeaderText = "Qtd. Padrão Estocagem";
            this.qtd_padrao_estocagem.Name = "qtd_padrao_estocagem";
            this.qtd_padrao_estocagem.ReadOnly = true;
            this.qtd_padrao_estocagem.Visible = false;
            this.qtd_padrao_estocagem.Width = 60;
            // 
            // qtd_padrao_entrada
            // 
            this.qtd_padrao_entrada.DataPropertyName = "qtd_padrao_entrada";
            this.qtd_padrao_entrada.HeaderText = "Qtd. Padrão Entrada";
            this.qtd_padrao_entrada.Name = "qtd_padrao_entrada";
            this.qtd_padrao_entrada.ReadOnly = true;
            this.qtd_padrao_entrada.Visible = false;
            this.qtd_padrao_entrada.Width = 60;
            // 
            // unidade_nro
            // 
            this.unidade_nro.DataPropertyName = "unidade_nro";
            this.unidade_nro.HeaderText = "unidade_nro";
            this.unidade_nro.Name = "unidade_nro";
            this.unidade_nro.ReadOnly = true;
            this.unidade_nro.Visible = false;
            this.unidade_nro.Width = 60;
            // 
            // colMediaEstocagem
            // 
            this.colMediaEstocagem.DataPropertyName = "despesa";
            this.colMediaEstocagem.HeaderText = "Média Estocagem";
            this.colMediaEstocagem.Name = "colMediaEstocagem";
            this.colMediaEstocagem.ReadOnly = true;
            this.colMediaEstocagem.Visible = false;
            this.colMediaEstocagem.Width = 60;
            // 
            // record_id
            // 
            this.record_id.DataPropertyName = "record_id";
            this.record_id.HeaderText = "record_id";
            this.record_id.Name = "record_id";
            this.record_id.ReadOnly = true;
            this.record_id.Visible = false;
            this.record_id.Width = 60;
            // 
            // colUnidEntrada
            // 
            this.colUnidEntrada.DataPropertyName = "unidade_padrao_compras";
            this.colUnidEntrada.HeaderText = "Unid. Entrada";
            this.colUnidEntrada.Name = "colUnidEntrada";
            this.colUnidEntrada.ReadOnly = true;
            this.colUnidEntrada.Visible = false;
            this.colUnidEntrada.Width = 60;
            // 
            // colqteEstocagemProduto
            // 
            this.colqteEstocagemProduto.DataPropertyName = "qteEstocagemProduto";
            this.colqteEstocagemProduto.HeaderText = "Qtd. Estocagem Produto";
            this.colqteEstocagemProduto.Name = "colqteEstocagemProduto";
            this.colqteEstocagemProduto.ReadOnly = true;
            this.colqteEstocagemProduto.Visible = false;
            this.colqteEstocagemProduto.Width = 60;
            // 
            // col_unidade_estocagem
            // 
            this.col_unidade_estocagem.DataPropertyName = "unidade_estocagem";
            this.col_unidade_estocagem.HeaderText = "Unid. Estocagem";
            this.col_unidade_estocagem.Name = "col_unidade_estocagem";
            this.col_unidade_estocagem.ReadOnly = true;
            this.col_unidade_estocagem.Visible = false;
            this.col_unidade_estocagem.Width = 60;
            // 
            // col_controla_lote
            // 
            this.col_controla_lote.DataPropertyName = "controla_lote";
            this.col_controla_lote.HeaderText = "Controla Lote";
            this.col_controla_lote.Name = "col_controla_lote";
            this.col_controla_lote.ReadOnly = true;
            this.col_controla_lote.Visible = false;
            this.col_controla_lote.Width = 60;
            // 
            // tabLotes
            // 
            this.tabLotes.Controls.Add(this.gridLotes);
            this.tabLotes.Location = new System.Drawing.Point(4, 26);
            this.tabLotes.Name = "tabLotes";
            this.tabLotes.Size = new System.Drawing.Size(1184, 394);
            this.tabLotes.TabIndex = 1;
            this.tabLotes.Text = "Lotes";
            this.tabLotes.UseVisualStyleBackColor = true;
            // 
            // gridLotes
            // 
            this.gridLotes.AllowUserToAddRows = false;
            this.gridLotes.AllowUserToDeleteRows = false;
            this.gridLotes.AutoGenerateColumns = false;
            this.gridLotes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridLotes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDel,
            this.pedItem,
            this.codigoDataGridViewTextBoxColumn,
            this.nome,
            this.loteDataGridViewTextBoxColumn,
            this.quantidadeDataGridViewTextBoxColumn,
            this.validadeDataGridViewTextBoxColumn,
            this.fornecedorDataGridViewTextBoxColumn,
            this.dataGridViewTextBoxColumn14,
            this.empresaidDataGridViewTextBoxColumn,
            this.recordidDataGridViewTextBoxColumn});
            this.gridLotes.DataSource = this.bsProdutosLote;
            this.gridLotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridLotes.Location = new System.Drawing.Point(0, 0);
            this.gridLotes.MultiSelect = false;
            this.gridLotes.Name = "gridLotes";
            this.gridLotes.ReadOnly = true;
            this.gridLotes.RowHeadersWidth = 24;
            this.gridLotes.Size = new System.Drawing.Size(1184, 394);
            this.gridLotes.TabIndex = 0;
            this.gridLotes.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridLotes_CellClick);
            this.gridLotes.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.grid1_DataError);
            // 
            // colDel
            // 
            this.colDel.HeaderText = "";
            this.colDel.Image = new System.Drawing.Bitmap(16, 16);
            this.colDel.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.colDel.Name = "colDel";
            this.colDel.ReadOnly = true;
            this.colDel.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colDel.ToolTipText = "Excluir lote";
            this.colDel.Width = 24;
            // 
            // pedItem
            // 
            this.pedItem.DataPropertyName = "item";
            this.pedItem.HeaderText = "Item";
            this.pedItem.Name = "pedItem";
            this.pedItem.ReadOnly = true;
            this.pedItem.Width = 40;
            // 
            // codigoDataGridViewTextBoxColumn
            // 
            this.codigoDataGridViewTextBoxColumn.DataPropertyName = "codigo";
            this.codigoDataGridViewTextBoxColumn.HeaderText = "Código";
            this.codigoDataGridViewTextBoxColumn.Name = "codigoDataGridViewTextBoxColumn";
            this.codigoDataGridViewTextBoxColumn.ReadOnly = true;
            this.codigoDataGridViewTextBoxColumn.Width = 90;
            // 
            // nome
            // 
            this.nome.DataPropertyName = "nome";
            this.nome.HeaderText = "Produto";
            this.nome.Name = "nome";
            this.nome.ReadOnly = true;
            this.nome.Width = 260;
            // 
            // loteDataGridViewTextBoxColumn
            // 
            this.loteDataGridViewTextBoxColumn.DataPropertyName = "lote";
            this.loteDataGridViewTextBoxColumn.HeaderText = "Lote";
            this.loteDataGridViewTextBoxColumn.Name = "loteDataGridViewTextBoxColumn";
            this.loteDataGridViewTextBoxColumn.ReadOnly = true;
            this.loteDataGridViewTextBoxColumn.Width = 110;
            // 
            // quantidadeDataGridViewTextBoxColumn
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "N2";
            dataGridViewCellStyle7.NullValue = null;
            this.quantidadeDataGridViewTextBoxColumn.DataPropertyName = "quantidade";
            this.quantidadeDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle7;
            this.quantidadeDataGridViewTextBoxColumn.HeaderText = "Quantidade";
            this.quantidadeDataGridViewTextBoxColumn.Name = "quantidadeDataGridViewTextBoxColumn";
            this.quantidadeDataGridViewTextBoxColumn.ReadOnly = true;
            this.quantidadeDataGridViewTextBoxColumn.Width = 90;
            // 
            // validadeDataGridViewTextBoxColumn
            // 
            dataGridViewCellStyle8.Format = "d";
            dataGridViewCellStyle8.NullValue = null;
            this.validadeDataGridViewTextBoxColumn.DataPropertyName = "validade";
            this.validadeDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle8;
            this.validadeDataGridViewTextBoxColumn.HeaderText = "Validade";
            this.validadeDataGridViewTextBoxColumn.Name = "validadeDataGridViewTextBoxColumn";
            this.validadeDataGridViewTextBoxColumn.ReadOnly = true;
            this.validadeDataGridViewTextBoxColumn.Width = 90;
            // 
            // fornecedorDataGridViewTextBoxColumn
            // 
            this.fornecedorDataGridViewTextBoxColumn.DataPropertyName = "fornecedor";
            this.fornecedorDataGridViewTextBoxColumn.HeaderText = "Fornecedor";
            this.fornecedorDataGridViewTextBoxColumn.Name = "fornecedorDataGridViewTextBoxColumn";
            this.fornecedorDataGridViewTextBoxColumn.ReadOnly = true;
            this.fornecedorDataGridViewTextBoxColumn.Width = 200;
            // 
            // dataGridViewTextBoxColumn14
            // 
            this.dataGridViewTextBoxColumn14.DataPropertyName = "tipo";
            this.dataGridViewTextBoxColumn14.HeaderText = "Tipo";
            this.dataGridViewTextBoxColumn14.Name = "dataGridViewTextBoxColumn14";
            this.dataGridViewTextBoxColumn14.ReadOnly = true;
            this.dataGridViewTextBoxColumn14.Visible = false;
            this.dataGridViewTextBoxColumn14.Width = 60;
            // 
            // empresaidDataGridViewTextBoxColumn
            // 
            this.empresaidDataGridViewTextBoxColumn.DataPropertyName = "empresa_id";
            this.empresaidDataGridViewTextBoxColumn.HeaderText = "Empresa";
            this.empresaidDataGridViewTextBoxColumn.Name = "empresaidDataGridViewTextBoxColumn";
            this.empresaidDataGridViewTextBoxColumn.ReadOnly = true;
            this.empresaidDataGridViewTextBoxColumn.Visible = false;
            this.empresaidDataGridViewTextBoxColumn.Width = 60;
            // 
            // recordidDataGridViewTextBoxColumn
            // 
            this.recordidDataGridViewTextBoxColumn.DataPropertyName = "record_id";
            this.recordidDataGridViewTextBoxColumn.HeaderText = "record_id";
            this.recordidDataGridViewTextBoxColumn.Name = "recordidDataGridViewTextBoxColumn";
            this.recordidDataGridViewTextBoxColumn.ReadOnly = true;
            this.recordidDataGridViewTextBoxColumn.Visible = false;
            this.recordidDataGridViewTextBoxColumn.Width = 60;
            // 
            // pnPesqCod
            // 
            this.pnPesqCod.Controls.Add(this.txtQntdBarra);
            this.pnPesqCod.Controls.Add(this.label48);
            this.pnPesqCod.Controls.Add(this.txtCodigoBarras);
            this.pnPesqCod.Controls.Add(this.label17);
            this.pnPesqCod.Controls.Add(this.rbCodBarras);
            this.pnPesqCod.Controls.Add(this.rbCodigo);
            this.pnPesqCod.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnPesqCod.Location = new System.Drawing.Point(0, 116);
            this.pnPesqCod.Name = "pnPesqCod";
            this.pnPesqCod.Size = new System.Drawing.Size(1192, 34);
            this.pnPesqCod.TabIndex = 1;
            // 
            // rbCodigo
            // 
            this.rbCodigo.AutoSize = true;
            this.rbCodigo.Checked = true;
            this.rbCodigo.ForeColor = System.Drawing.Color.Maroon;
            this.rbCodigo.Location = new System.Drawing.Point(10, 8);
            this.rbCodigo.Name = "rbCodigo";
            this.rbCodigo.TabIndex = 0;
            this.rbCodigo.TabStop = true;
            this.rbCodigo.Text = "Código";
            this.rbCodigo.UseVisualStyleBackColor = true;
            this.rbCodigo.CheckedChanged += new System.EventHandler(this.rbCodBarras_CheckedChanged);
            this.rbCodigo.Click += new System.EventHandler(this.rbCodigo_Click);
            // 
            // rbCodBarras
            // 
            this.rbCodBarras.AutoSize = true;
            this.rbCodBarras.ForeColor = System.Drawing.Color.RoyalBlue;
            this.rbCodBarras.Location = new System.Drawing.Point(90, 8);
            this.rbCodBarras.Name = "rbCodBarras";
            this.rbCodBarras.TabIndex = 1;
            this.rbCodBarras.Text = "Cód. barras";
            this.rbCodBarras.UseVisualStyleBackColor = true;
            this.rbCodBarras.CheckedChanged += new System.EventHandler(this.rbCodBarras_CheckedChanged);
            this.rbCodBarras.Click += new System.EventHandler(this.rbCodigo_Click);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(196, 10);
            this.label17.Name = "label17";
            this.label17.TabIndex = 2;
            this.label17.Text = "Produto:";
            // 
            // txtCodigoBarras
            // 
            this.txtCodigoBarras.Location = new System.Drawing.Point(256, 7);
            this.txtCodigoBarras.Name = "txtCodigoBarras";
            this.txtCodigoBarras.Size = new System.Drawing.Size(200, 20);
            this.txtCodigoBarras.TabIndex = 3;
            this.toolTip1.SetToolTip(this.txtCodigoBarras, "Digite o código e tecle Enter");
            this.txtCodigoBarras.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtCodigoBarras_PreviewKeyDown);
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(468, 10);
            this.label48.Name = "label48";
            this.label48.TabIndex = 4;
            this.label48.Text = "Qtd.:";
            // 
            // txtQntdBarra
            // 
            this.txtQntdBarra.Location = new System.Drawing.Point(506, 7);
            this.txtQntdBarra.Name = "txtQntdBarra";
            this.txtQntdBarra.Size = new System.Drawing.Size(70, 20);
            this.txtQntdBarra.TabIndex = 5;
            this.txtQntdBarra.Text = "1";
            this.txtQntdBarra.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // painelGradiente1
            // 
            this.painelGradiente1.Controls.Add(this.groupBoxCustom4);
            this.painelGradiente1.Controls.Add(this.groupBoxCustom3);
            this.painelGradiente1.Controls.Add(this.groupBoxCustom2);
            this.painelGradiente1.Controls.Add(this.groupBoxCustom1);
            this.painelGradiente1.Dock = System.Windows.Forms.DockStyle.Top;
            this.painelGradiente1.Location = new System.Drawing.Point(0, 0);
            this.painelGradiente1.Name = "painelGradiente1";
            this.painelGradiente1.Size = new System.Drawing.Size(1192, 116);
            this.painelGradiente1.TabIndex = 0;
            // 
            // groupBoxCustom1
            // 
            this.groupBoxCustom1.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxCustom1.Controls.Add(this.btnLocOs);
            this.groupBoxCustom1.Controls.Add(this.txtNumeroOS);
            this.groupBoxCustom1.Controls.Add(this.label5);
            this.groupBoxCustom1.Controls.Add(this.btnLocPedido);
            this.groupBoxCustom1.Controls.Add(this.btnAvancarP);
            this.groupBoxCustom1.Controls.Add(this.btnVoltarP);
            this.groupBoxCustom1.Controls.Add(this.txtNumero);
            this.groupBoxCustom1.Controls.Add(this.label9);
            this.groupBoxCustom1.Location = new System.Drawing.Point(6, 4);
            this.groupBoxCustom1.Name = "groupBoxCustom1";
            this.groupBoxCustom1.Size = new System.Drawing.Size(252, 106);
            this.groupBoxCustom1.TabIndex = 0;
            this.groupBoxCustom1.TabStop = false;
            this.groupBoxCustom1.Text = "Requisição";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(10, 20);
            this.label9.Name = "label9";
            this.label9.TabIndex = 0;
            this.label9.Text = "Número";
            // 
            // txtNumero
            // 
            this.txtNumero.Location = new System.Drawing.Point(10, 37);
            this.txtNumero.Name = "txtNumero";
            this.txtNumero.Size = new System.Drawing.Size(96, 20);
            this.txtNumero.TabIndex = 1;
            this.toolTip1.SetToolTip(this.txtNumero, "Número da requisição (Enter carrega)");
            this.txtNumero.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtNumero_PreviewKeyDown);
            // 
            // btnVoltarP
            // 
            this.btnVoltarP.BackColor = System.Drawing.Color.White;
            this.btnVoltarP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.btnVoltarP.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnVoltarP.Image = new System.Drawing.Bitmap(16, 16);
            this.btnVoltarP.Location = new System.Drawing.Point(110, 36);
            this.btnVoltarP.Name = "btnVoltarP";
            this.btnVoltarP.Size = new System.Drawing.Size(24, 22);
            this.btnVoltarP.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.btnVoltarP.TabStop = false;
            this.toolTip1.SetToolTip(this.btnVoltarP, "Requisição anterior (Alt + Left)");
            this.btnVoltarP.Click += new System.EventHandler(this.btnVoltarP_Click);
            // 
            // btnAvancarP
            // 
            this.btnAvancarP.BackColor = System.Drawing.Color.White;
            this.btnAvancarP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.btnAvancarP.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAvancarP.Image = new System.Drawing.Bitmap(16, 16);
            this.btnAvancarP.Location = new System.Drawing.Point(138, 36);
            this.btnAvancarP.Name = "btnAvancarP";
            this.btnAvancarP.Size = new System.Drawing.Size(24, 22);
            this.btnAvancarP.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.btnAvancarP.TabStop = false;
            this.toolTip1.SetToolTip(this.btnAvancarP, "Próxima requisição (Alt + Right)");
            this.btnAvancarP.Click += new System.EventHandler(this.btnAvancarP_Click);
            // 
            // btnLocPedido
            // 
            this.btnLocPedido.Location = new System.Drawing.Point(168, 34);
            this.btnLocPedido.Name = "btnLocPedido";
            this.btnLocPedido.Size = new System.Drawing.Size(76, 26);
            this.btnLocPedido.TabIndex = 4;
            this.btnLocPedido.Text = "Localizar";
            this.toolTip1.SetToolTip(this.btnLocPedido, "Localizar requisição (Ctrl + F)");
            this.btnLocPedido.UseVisualStyleBackColor = true;
            this.btnLocPedido.Click += new System.EventHandler(this.btnLocPedido_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 62);
            this.label5.Name = "label5";
            this.label5.TabIndex = 5;
            this.label5.Text = "Ordem prod.";
            // 
            // txtNumeroOS
            // 
            this.txtNumeroOS.Location = new System.Drawing.Point(10, 79);
            this.txtNumeroOS.Name = "txtNumeroOS";
            this.txtNumeroOS.Size = new System.Drawing.Size(96, 20);
            this.txtNumeroOS.TabIndex = 6;
            this.toolTip1.SetToolTip(this.txtNumeroOS, "Número da ordem de produção a importar (Enter)");
            this.txtNumeroOS.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtNumeroOS_PreviewKeyDown);
            // 
            // btnLocOs
            // 
            this.btnLocOs.Location = new System.Drawing.Point(110, 76);
            this.btnLocOs.Name = "btnLocOs";
            this.btnLocOs.Size = new System.Drawing.Size(90, 26);
            this.btnLocOs.TabIndex = 7;
            this.btnLocOs.Text = "Localizar OP";
            this.toolTip1.SetToolTip(this.btnLocOs, "Localizar ordem de produção");
            this.btnLocOs.UseVisualStyleBackColor = true;
            this.btnLocOs.Click += new System.EventHandler(this.btnLocOs_Click);
            // 
            // groupBoxCustom2
            // 
            this.groupBoxCustom2.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxCustom2.Controls.Add(this.txtComplemento);
            this.groupBoxCustom2.Controls.Add(this.label12);
            this.groupBoxCustom2.Controls.Add(this.btnRequisitante);
            this.groupBoxCustom2.Controls.Add(this.txtRequisitante);
            this.groupBoxCustom2.Controls.Add(this.label3);
            this.groupBoxCustom2.Controls.Add(this.txtCgcCic);
            this.groupBoxCustom2.Controls.Add(this.label2);
            this.groupBoxCustom2.Location = new System.Drawing.Point(264, 4);
            this.groupBoxCustom2.Name = "groupBoxCustom2";
            this.groupBoxCustom2.Size = new System.Drawing.Size(446, 106);
            this.groupBoxCustom2.TabIndex = 1;
            this.groupBoxCustom2.TabStop = false;
            this.groupBoxCustom2.Text = "Requisitante";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 20);
            this.label2.Name = "label2";
            this.label2.TabIndex = 0;
            this.label2.Text = "CPF/CNPJ";
            // 
            // txtCgcCic
            // 
            this.txtCgcCic.Location = new System.Drawing.Point(10, 37);
            this.txtCgcCic.Name = "txtCgcCic";
            this.txtCgcCic.Size = new System.Drawing.Size(130, 20);
            this.txtCgcCic.TabIndex = 1;
            this.txtCgcCic.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtCgcCic_PreviewKeyDown);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(146, 20);
            this.label3.Name = "label3";
            this.label3.TabIndex = 2;
            this.label3.Text = "Requisitante";
            // 
            // txtRequisitante
            // 
            this.txtRequisitante.BackColor = System.Drawing.SystemColors.Window;
            this.txtRequisitante.Location = new System.Drawing.Point(146, 37);
            this.txtRequisitante.Name = "txtRequisitante";
            this.txtRequisitante.Size = new System.Drawing.Size(200, 20);
            this.txtRequisitante.TabIndex = 3;
            // 
            // btnRequisitante
            // 
            this.btnRequisitante.Location = new System.Drawing.Point(352, 34);
            this.btnRequisitante.Name = "btnRequisitante";
            this.btnRequisitante.Size = new System.Drawing.Size(86, 26);
            this.btnRequisitante.TabIndex = 4;
            this.btnRequisitante.Text = "F3 Buscar";
            this.toolTip1.SetToolTip(this.btnRequisitante, "Localizar o requisitante (F3)");
            this.btnRequisitante.UseVisualStyleBackColor = true;
            this.btnRequisitante.Click += new System.EventHandler(this.btnRequisitante_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(10, 62);
            this.label12.Name = "label12";
            this.label12.TabIndex = 5;
            this.label12.Text = "Complemento";
            // 
            // txtComplemento
            // 
            this.txtComplemento.Location = new System.Drawing.Point(10, 79);
            this.txtComplemento.Name = "txtComplemento";
            this.txtComplemento.Size = new System.Drawing.Size(428, 20);
            this.txtComplemento.TabIndex = 6;
            // 
            // groupBoxCustom3
            // 
            this.groupBoxCustom3.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxCustom3.Controls.Add(this.cbContas);
            this.groupBoxCustom3.Controls.Add(this.label6);
            this.groupBoxCustom3.Controls.Add(this.dtEntrega);
            this.groupBoxCustom3.Controls.Add(this.label10);
            this.groupBoxCustom3.Controls.Add(this.dtEmissao);
            this.groupBoxCustom3.Controls.Add(this.label1);
            this.groupBoxCustom3.Location = new System.Drawing.Point(716, 4);
            this.groupBoxCustom3.Name = "groupBoxCustom3";
            this.groupBoxCustom3.Size = new System.Drawing.Size(272, 106);
            this.groupBoxCustom3.TabIndex = 2;
            this.groupBoxCustom3.TabStop = false;
            this.groupBoxCustom3.Text = "Datas e conta";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 20);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "Emissão";
            // 
            // dtEmissao
            // 
            this.dtEmissao.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtEmissao.Location = new System.Drawing.Point(10, 37);
            this.dtEmissao.Name = "dtEmissao";
            this.dtEmissao.Size = new System.Drawing.Size(120, 20);
            this.dtEmissao.TabIndex = 1;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(142, 20);
            this.label10.Name = "label10";
            this.label10.TabIndex = 2;
            this.label10.Text = "Entrega";
            // 
            // dtEntrega
            // 
            this.dtEntrega.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtEntrega.Location = new System.Drawing.Point(142, 37);
            this.dtEntrega.Name = "dtEntrega";
            this.dtEntrega.Size = new System.Drawing.Size(120, 20);
            this.dtEntrega.TabIndex = 3;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 62);
            this.label6.Name = "label6";
            this.label6.TabIndex = 4;
            this.label6.Text = "Conta crédito";
            // 
            // cbContas
            // 
            this.cbContas.DataSource = this.dtContasCredito;
            this.cbContas.DisplayMember = "descricao";
            this.cbContas.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbContas.FormattingEnabled = true;
            this.cbContas.Location = new System.Drawing.Point(10, 79);
            this.cbContas.Name = "cbContas";
            this.cbContas.Size = new System.Drawing.Size(252, 21);
            this.cbContas.TabIndex = 5;
            this.cbContas.ValueMember = "auxiliar";
            this.cbContas.SelectedIndexChanged += new System.EventHandler(this.cbContas_SelectedIndexChanged);
            // 
            // groupBoxCustom4
            // 
            this.groupBoxCustom4.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxCustom4.Controls.Add(this.picAtalhos);
            this.groupBoxCustom4.Controls.Add(this.ckSituacao);
            this.groupBoxCustom4.Controls.Add(this.lblSituacao);
            this.groupBoxCustom4.Controls.Add(this.picSituacao);
            this.groupBoxCustom4.Location = new System.Drawing.Point(994, 4);
            this.groupBoxCustom4.Name = "groupBoxCustom4";
            this.groupBoxCustom4.Size = new System.Drawing.Size(180, 106);
            this.groupBoxCustom4.TabIndex = 3;
            this.groupBoxCustom4.TabStop = false;
            this.groupBoxCustom4.Text = "Situação";
            // 
            // picSituacao
            // 
            this.picSituacao.BackColor = System.Drawing.Color.Transparent;
            this.picSituacao.Image = new System.Drawing.Bitmap(16, 16);
            this.picSituacao.Location = new System.Drawing.Point(10, 22);
            this.picSituacao.Name = "picSituacao";
            this.picSituacao.Size = new System.Drawing.Size(20, 20);
            this.picSituacao.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picSituacao.TabStop = false;
            // 
            // lblSituacao
            // 
            this.lblSituacao.AutoSize = true;
            this.lblSituacao.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblSituacao.Location = new System.Drawing.Point(36, 25);
            this.lblSituacao.Name = "lblSituacao";
            this.lblSituacao.TabIndex = 0;
            this.lblSituacao.Text = "Requisição";
            // 
            // ckSituacao
            // 
            this.ckSituacao.AutoSize = true;
            this.ckSituacao.Enabled = false;
            this.ckSituacao.Location = new System.Drawing.Point(10, 52);
            this.ckSituacao.Name = "ckSituacao";
            this.ckSituacao.TabIndex = 1;
            this.ckSituacao.Text = "Fechada";
            this.ckSituacao.UseVisualStyleBackColor = true;
            // 
            // picAtalhos
            // 
            this.picAtalhos.BackColor = System.Drawing.Color.White;
            this.picAtalhos.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picAtalhos.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picAtalhos.Image = new System.Drawing.Bitmap(16, 16);
            this.picAtalhos.Location = new System.Drawing.Point(146, 76);
            this.picAtalhos.Name = "picAtalhos";
            this.picAtalhos.Size = new System.Drawing.Size(24, 22);
            this.picAtalhos.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picAtalhos.TabStop = false;
            this.toolTip1.SetToolTip(this.picAtalhos, "Teclas de atalho");
            this.picAtalhos.Click += new System.EventHandler(this.picAtalhos_Click);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.panelbt);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel5.Location = new System.Drawing.Point(0, 574);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(1192, 30);
            this.panel5.TabIndex = 3;
            // 
            // panelbt
            // 
            this.panelbt.Controls.Add(this.lblCustoTotal);
            this.panelbt.Controls.Add(this.label67);
            this.panelbt.Controls.Add(this.label14);
            this.panelbt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelbt.Location = new System.Drawing.Point(0, 0);
            this.panelbt.Name = "panelbt";
            this.panelbt.Size = new System.Drawing.Size(1192, 30);
            this.panelbt.TabIndex = 0;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.ForeColor = System.Drawing.Color.Maroon;
            this.label14.Location = new System.Drawing.Point(8, 8);
            this.label14.Name = "label14";
            this.label14.TabIndex = 0;
            this.label14.Text = "Linhas em vermelho: quantidade maior que o estoque";
            // 
            // label67
            // 
            this.label67.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label67.AutoSize = true;
            this.label67.BackColor = System.Drawing.Color.Transparent;
            this.label67.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.label67.Location = new System.Drawing.Point(990, 7);
            this.label67.Name = "label67";
            this.label67.TabIndex = 1;
            this.label67.Text = "Total";
            // 
            // lblCustoTotal
            // 
            this.lblCustoTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCustoTotal.BackColor = System.Drawing.Color.White;
            this.lblCustoTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCustoTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblCustoTotal.Location = new System.Drawing.Point(1040, 4);
            this.lblCustoTotal.Name = "lblCustoTotal";
            this.lblCustoTotal.Size = new System.Drawing.Size(140, 22);
            this.lblCustoTotal.TabIndex = 2;
            this.lblCustoTotal.Text = "0,00";
            this.lblCustoTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(240)))), ((int)(((byte)(248)))));
            this.panel1.Controls.Add(this.btnFuncoes);
            this.panel1.Controls.Add(this.btnColunasGrade);
            this.panel1.Controls.Add(this.btnImpPed);
            this.panel1.Controls.Add(this.label64);
            this.panel1.Controls.Add(this.btnEnviarEmail);
            this.panel1.Controls.Add(this.btnPDF);
            this.panel1.Controls.Add(this.btnImprimir);
            this.panel1.Controls.Add(this.label63);
            this.panel1.Controls.Add(this.btnEstornar);
            this.panel1.Controls.Add(this.btnFechar);
            this.panel1.Controls.Add(this.btnSalvarRequisicao);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.btnNovoProduto);
            this.panel1.Controls.Add(this.btnNovaRequisição);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 604);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1192, 56);
            this.panel1.TabIndex = 4;
            // 
            // btnNovaRequisição
            // 
            this.btnNovaRequisição.Location = new System.Drawing.Point(8, 8);
            this.btnNovaRequisição.Name = "btnNovaRequisição";
            this.btnNovaRequisição.Size = new System.Drawing.Size(92, 40);
            this.btnNovaRequisição.TabIndex = 0;
            this.btnNovaRequisição.Text = "F1 Nova";
            this.toolTip1.SetToolTip(this.btnNovaRequisição, "Nova requisição (F1)");
            this.btnNovaRequisição.UseVisualStyleBackColor = true;
            this.btnNovaRequisição.Click += new System.EventHandler(this.btnNovaRequisição_Click);
            // 
            // btnNovoProduto
            // 
            this.btnNovoProduto.Location = new System.Drawing.Point(106, 8);
            this.btnNovoProduto.Name = "btnNovoProduto";
            this.btnNovoProduto.Size = new System.Drawing.Size(92, 40);
            this.btnNovoProduto.TabIndex = 1;
            this.btnNovoProduto.Text = "F8 Produto";
            this.toolTip1.SetToolTip(this.btnNovoProduto, "Incluir produto (F8)");
            this.btnNovoProduto.UseVisualStyleBackColor = true;
            this.btnNovoProduto.Click += new System.EventHandler(this.btnNovoProduto_Click);
            // 
            // label7
            // 
            this.label7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label7.Location = new System.Drawing.Point(206, 8);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(2, 40);
            this.label7.TabIndex = 2;
            // 
            // btnSalvarRequisicao
            // 
            this.btnSalvarRequisicao.Location = new System.Drawing.Point(214, 8);
            this.btnSalvarRequisicao.Name = "btnSalvarRequisicao";
            this.btnSalvarRequisicao.Size = new System.Drawing.Size(92, 40);
            this.btnSalvarRequisicao.TabIndex = 3;
            this.btnSalvarRequisicao.Text = "Salvar";
            this.toolTip1.SetToolTip(this.btnSalvarRequisicao, "Salvar a requisição sem fechar");
            this.btnSalvarRequisicao.UseVisualStyleBackColor = true;
            this.btnSalvarRequisicao.Click += new System.EventHandler(this.btnSalvarRequisicao_Click);
            // 
            // btnFechar
            // 
            this.btnFechar.Location = new System.Drawing.Point(312, 8);
            this.btnFechar.Name = "btnFechar";
            this.btnFechar.Size = new System.Drawing.Size(92, 40);
            this.btnFechar.TabIndex = 4;
            this.btnFechar.Text = "F10 Fechar";
            this.toolTip1.SetToolTip(this.btnFechar, "Fechar a requisição (F10)");
            this.btnFechar.UseVisualStyleBackColor = true;
            this.btnFechar.Click += new System.EventHandler(this.btnFechar_Click);
            // 
            // btnEstornar
            // 
            this.btnEstornar.Location = new System.Drawing.Point(410, 8);
            this.btnEstornar.Name = "btnEstornar";
            this.btnEstornar.Size = new System.Drawing.Size(92, 40);
            this.btnEstornar.TabIndex = 5;
            this.btnEstornar.Text = "Estornar";
            this.toolTip1.SetToolTip(this.btnEstornar, "Estornar a requisição fechada");
            this.btnEstornar.UseVisualStyleBackColor = true;
            this.btnEstornar.Click += new System.EventHandler(this.btnEstornar_Click);
            // 
            // label63
            // 
            this.label63.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label63.Location = new System.Drawing.Point(510, 8);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(2, 40);
            this.label63.TabIndex = 6;
            // 
            // btnImprimir
            // 
            this.btnImprimir.Location = new System.Drawing.Point(518, 8);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Size = new System.Drawing.Size(92, 40);
            this.btnImprimir.TabIndex = 7;
            this.btnImprimir.Text = "F5 Imprimir";
            this.toolTip1.SetToolTip(this.btnImprimir, "Imprimir (F5)");
            this.btnImprimir.UseVisualStyleBackColor = true;
            this.btnImprimir.Click += new System.EventHandler(this.btnImprimir_Click);
            this.btnImprimir.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnImprimir_MouseClick);
            // 
            // btnPDF
            // 
            this.btnPDF.Location = new System.Drawing.Point(616, 8);
            this.btnPDF.Name = "btnPDF";
            this.btnPDF.Size = new System.Drawing.Size(92, 40);
            this.btnPDF.TabIndex = 8;
            this.btnPDF.Text = "F6 PDF";
            this.toolTip1.SetToolTip(this.btnPDF, "Gerar PDF (F6)");
            this.btnPDF.UseVisualStyleBackColor = true;
            this.btnPDF.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnPDF_MouseClick);
            // 
            // btnEnviarEmail
            // 
            this.btnEnviarEmail.Location = new System.Drawing.Point(714, 8);
            this.btnEnviarEmail.Name = "btnEnviarEmail";
            this.btnEnviarEmail.Size = new System.Drawing.Size(92, 40);
            this.btnEnviarEmail.TabIndex = 9;
            this.btnEnviarEmail.Text = "F7 E-mail";
            this.toolTip1.SetToolTip(this.btnEnviarEmail, "Enviar por e-mail (F7)");
            this.btnEnviarEmail.UseVisualStyleBackColor = true;
            this.btnEnviarEmail.Click += new System.EventHandler(this.btnEnviarEmail_Click);
            this.btnEnviarEmail.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnEnviarEmail_MouseClick);
            // 
            // label64
            // 
            this.label64.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label64.Location = new System.Drawing.Point(814, 8);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(2, 40);
            this.label64.TabIndex = 10;
            // 
            // btnImpPed
            // 
            this.btnImpPed.Location = new System.Drawing.Point(822, 8);
            this.btnImpPed.Name = "btnImpPed";
            this.btnImpPed.Size = new System.Drawing.Size(92, 40);
            this.btnImpPed.TabIndex = 11;
            this.btnImpPed.Text = "Pedidos";
            this.toolTip1.SetToolTip(this.btnImpPed, "Imprimir os pedidos desta requisição");
            this.btnImpPed.UseVisualStyleBackColor = true;
            this.btnImpPed.Click += new System.EventHandler(this.btnImpPed_Click);
            // 
            // btnColunasGrade
            // 
            this.btnColunasGrade.Location = new System.Drawing.Point(920, 8);
            this.btnColunasGrade.Name = "btnColunasGrade";
            this.btnColunasGrade.Size = new System.Drawing.Size(92, 40);
            this.btnColunasGrade.TabIndex = 12;
            this.btnColunasGrade.Text = "Colunas";
            this.toolTip1.SetToolTip(this.btnColunasGrade, "Configurar as colunas da grade");
            this.btnColunasGrade.UseVisualStyleBackColor = true;
            this.btnColunasGrade.Click += new System.EventHandler(this.btnColunasGrade_Click);
            // 
            // btnFuncoes
            // 
            this.btnFuncoes.Location = new System.Drawing.Point(1018, 8);
            this.btnFuncoes.Name = "btnFuncoes";
            this.btnFuncoes.Size = new System.Drawing.Size(92, 40);
            this.btnFuncoes.TabIndex = 13;
            this.btnFuncoes.Text = "Funções";
            this.toolTip1.SetToolTip(this.btnFuncoes, "Clonar requisição / importar pedido de compra");
            this.btnFuncoes.UseVisualStyleBackColor = true;
            this.btnFuncoes.Click += new System.EventHandler(this.btnFuncoes_Click);
            // 
            // tabConfiguracao
            // 
            this.tabConfiguracao.Controls.Add(this.btnSalvar);
            this.tabConfiguracao.Controls.Add(this.tabControl2);
            this.tabConfiguracao.Location = new System.Drawing.Point(4, 28);
            this.tabConfiguracao.Name = "tabConfiguracao";
            this.tabConfiguracao.Padding = new System.Windows.Forms.Padding(3);
            this.tabConfiguracao.Size = new System.Drawing.Size(1192, 660);
            this.tabConfiguracao.TabIndex = 1;
            this.tabConfiguracao.Text = "Configurações";
            this.tabConfiguracao.UseVisualStyleBackColor = true;
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage1);
            this.tabControl2.Controls.Add(this.tabPage2);
            this.tabControl2.Location = new System.Drawing.Point(8, 8);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(760, 440);
            this.tabControl2.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.pnEmail);
            this.tabPage1.Controls.Add(this.painelGradiente6);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(752, 414);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "E-mail";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // pnEmail
            // 
            this.pnEmail.Controls.Add(this.txtSenha);
            this.pnEmail.Controls.Add(this.label41);
            this.pnEmail.Controls.Add(this.txtUsuario);
            this.pnEmail.Controls.Add(this.label40);
            this.pnEmail.Controls.Add(this.txtEmail);
            this.pnEmail.Controls.Add(this.label43);
            this.pnEmail.Controls.Add(this.ckSSL);
            this.pnEmail.Controls.Add(this.txtPorta);
            this.pnEmail.Controls.Add(this.label42);
            this.pnEmail.Controls.Add(this.txtSmtp);
            this.pnEmail.Controls.Add(this.label39);
            this.pnEmail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnEmail.Location = new System.Drawing.Point(0, 30);
            this.pnEmail.Name = "pnEmail";
            this.pnEmail.Size = new System.Drawing.Size(752, 384);
            this.pnEmail.TabIndex = 1;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.BackColor = System.Drawing.Color.Transparent;
            this.label39.Location = new System.Drawing.Point(14, 19);
            this.label39.Name = "label39";
            this.label39.TabIndex = 0;
            this.label39.Text = "SMTP";
            // 
            // txtSmtp
            // 
            this.txtSmtp.Location = new System.Drawing.Point(110, 16);
            this.txtSmtp.Name = "txtSmtp";
            this.txtSmtp.Size = new System.Drawing.Size(300, 20);
            this.txtSmtp.TabIndex = 1;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.BackColor = System.Drawing.Color.Transparent;
            this.label42.Location = new System.Drawing.Point(14, 49);
            this.label42.Name = "label42";
            this.label42.TabIndex = 2;
            this.label42.Text = "Porta";
            // 
            // txtPorta
            // 
            this.txtPorta.Location = new System.Drawing.Point(110, 46);
            this.txtPorta.Name = "txtPorta";
            this.txtPorta.Size = new System.Drawing.Size(80, 20);
            this.txtPorta.TabIndex = 3;
            // 
            // ckSSL
            // 
            this.ckSSL.AutoSize = true;
            this.ckSSL.BackColor = System.Drawing.Color.Transparent;
            this.ckSSL.Location = new System.Drawing.Point(204, 47);
            this.ckSSL.Name = "ckSSL";
            this.ckSSL.TabIndex = 4;
            this.ckSSL.Text = "SSL";
            this.ckSSL.UseVisualStyleBackColor = true;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.BackColor = System.Drawing.Color.Transparent;
            this.label43.Location = new System.Drawing.Point(14, 79);
            this.label43.Name = "label43";
            this.label43.TabIndex = 5;
            this.label43.Text = "E-mail";
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(110, 76);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(300, 20);
            this.txtEmail.TabIndex = 6;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.BackColor = System.Drawing.Color.Transparent;
            this.label40.Location = new System.Drawing.Point(14, 109);
            this.label40.Name = "label40";
            this.label40.TabIndex = 7;
            this.label40.Text = "Usuário";
            // 
            // txtUsuario
            // 
            this.txtUsuario.Location = new System.Drawing.Point(110, 106);
            this.txtUsuario.Name = "txtUsuario";
            this.txtUsuario.Size = new System.Drawing.Size(300, 20);
            this.txtUsuario.TabIndex = 8;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.BackColor = System.Drawing.Color.Transparent;
            this.label41.Location = new System.Drawing.Point(14, 139);
            this.label41.Name = "label41";
            this.label41.TabIndex = 9;
            this.label41.Text = "Senha";
            // 
            // txtSenha
            // 
            this.txtSenha.UseSystemPasswordChar = true;
            this.txtSenha.Location = new System.Drawing.Point(110, 136);
            this.txtSenha.Name = "txtSenha";
            this.txtSenha.Size = new System.Drawing.Size(300, 20);
            this.txtSenha.TabIndex = 10;
            // 
            // painelGradiente6
            // 
            this.painelGradiente6.Controls.Add(this.label38);
            this.painelGradiente6.Dock = System.Windows.Forms.DockStyle.Top;
            this.painelGradiente6.Location = new System.Drawing.Point(0, 0);
            this.painelGradiente6.Name = "painelGradiente6";
            this.painelGradiente6.Size = new System.Drawing.Size(752, 30);
            this.painelGradiente6.TabIndex = 0;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.BackColor = System.Drawing.Color.Transparent;
            this.label38.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.label38.Location = new System.Drawing.Point(10, 8);
            this.label38.Name = "label38";
            this.label38.TabIndex = 0;
            this.label38.Text = "Conta de e-mail usada para enviar a requisição";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.splitContainer1);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(752, 414);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Requisição";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.painelGradiente2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.painelGradiente3);
            this.splitContainer1.Size = new System.Drawing.Size(752, 414);
            this.splitContainer1.SplitterDistance = 150;
            this.splitContainer1.TabIndex = 0;
            // 
            // painelGradiente2
            // 
            this.painelGradiente2.Controls.Add(this.ckTexto);
            this.painelGradiente2.Controls.Add(this.ckHierarquiaCentro);
            this.painelGradiente2.Controls.Add(this.ckAgruparItens);
            this.painelGradiente2.Controls.Add(this.txtEmailDestinatario);
            this.painelGradiente2.Controls.Add(this.label4);
            this.painelGradiente2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.painelGradiente2.Location = new System.Drawing.Point(0, 0);
            this.painelGradiente2.Name = "painelGradiente2";
            this.painelGradiente2.Size = new System.Drawing.Size(752, 150);
            this.painelGradiente2.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(14, 17);
            this.label4.Name = "label4";
            this.label4.TabIndex = 0;
            this.label4.Text = "E-mail do destinatário";
            // 
            // txtEmailDestinatario
            // 
            this.txtEmailDestinatario.Location = new System.Drawing.Point(150, 14);
            this.txtEmailDestinatario.Name = "txtEmailDestinatario";
            this.txtEmailDestinatario.Size = new System.Drawing.Size(320, 20);
            this.txtEmailDestinatario.TabIndex = 1;
            // 
            // ckAgruparItens
            // 
            this.ckAgruparItens.AutoSize = true;
            this.ckAgruparItens.BackColor = System.Drawing.Color.Transparent;
            this.ckAgruparItens.Location = new System.Drawing.Point(14, 50);
            this.ckAgruparItens.Name = "ckAgruparItens";
            this.ckAgruparItens.TabIndex = 2;
            this.ckAgruparItens.Text = "Agrupar itens";
            this.ckAgruparItens.UseVisualStyleBackColor = true;
            // 
            // ckHierarquiaCentro
            // 
            this.ckHierarquiaCentro.AutoSize = true;
            this.ckHierarquiaCentro.BackColor = System.Drawing.Color.Transparent;
            this.ckHierarquiaCentro.Location = new System.Drawing.Point(14, 76);
            this.ckHierarquiaCentro.Name = "ckHierarquiaCentro";
            this.ckHierarquiaCentro.TabIndex = 3;
            this.ckHierarquiaCentro.Text = "Hierarquia do centro de custo";
            this.ckHierarquiaCentro.UseVisualStyleBackColor = true;
            // 
            // ckTexto
            // 
            this.ckTexto.AutoSize = true;
            this.ckTexto.BackColor = System.Drawing.Color.Transparent;
            this.ckTexto.Location = new System.Drawing.Point(14, 102);
            this.ckTexto.Name = "ckTexto";
            this.ckTexto.TabIndex = 4;
            this.ckTexto.Text = "Ocultar texto";
            this.ckTexto.UseVisualStyleBackColor = true;
            // 
            // painelGradiente3
            // 
            this.painelGradiente3.Controls.Add(this.painelRodapePedido);
            this.painelGradiente3.Controls.Add(this.label15);
            this.painelGradiente3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.painelGradiente3.Location = new System.Drawing.Point(0, 0);
            this.painelGradiente3.Name = "painelGradiente3";
            this.painelGradiente3.Size = new System.Drawing.Size(752, 260);
            this.painelGradiente3.TabIndex = 0;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Location = new System.Drawing.Point(14, 10);
            this.label15.Name = "label15";
            this.label15.TabIndex = 0;
            this.label15.Text = "Rodapé";
            // 
            // painelRodapePedido
            // 
            this.painelRodapePedido.Controls.Add(this.txtRodapePedido);
            this.painelRodapePedido.Location = new System.Drawing.Point(10, 30);
            this.painelRodapePedido.Name = "painelRodapePedido";
            this.painelRodapePedido.Size = new System.Drawing.Size(720, 130);
            this.painelRodapePedido.TabIndex = 1;
            // 
            // txtRodapePedido
            // 
            this.txtRodapePedido.Location = new System.Drawing.Point(4, 4);
            this.txtRodapePedido.Multiline = true;
            this.txtRodapePedido.Name = "txtRodapePedido";
            this.txtRodapePedido.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtRodapePedido.Size = new System.Drawing.Size(700, 120);
            this.txtRodapePedido.TabIndex = 0;
            // 
            // btnSalvar
            // 
            this.btnSalvar.Location = new System.Drawing.Point(8, 456);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Size = new System.Drawing.Size(110, 32);
            this.btnSalvar.TabIndex = 1;
            this.btnSalvar.Text = "Salvar";
            this.toolTip1.SetToolTip(this.btnSalvar, "Salvar as configurações");
            this.btnSalvar.UseVisualStyleBackColor = false;
            this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
            // 
            // label_Controles
            // 
            this.label_Controles.Text = "REQUISIÇÃO DE MATERIAIS";
            // 
            // Re_02_00
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1200, 720);
            this.Controls.Add(this.tabControl1);
            this.Name = "Re_02_00";
            this.Text = "Requisição de Materiais";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Re_02_00_FormClosing);
            this.Shown += new System.EventHandler(this.Re_02_00_Shown);
            this.Resize += new System.EventHandler(this.Re_02_00_Resize);
            this.Controls.SetChildIndex(this.tabControl1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtContasCredito)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtUnidade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtProdutosLote)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsItens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsProdutosLote)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridItens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLotes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnVoltarP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAvancarP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSituacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAtalhos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.mnRelatorios.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabRequisicao2.ResumeLayout(false);
            this.pnFuncoes.ResumeLayout(false);
            this.pnFuncoes.PerformLayout();
            this.tabMae.ResumeLayout(false);
            this.tabItens.ResumeLayout(false);
            this.tabLotes.ResumeLayout(false);
            this.pnPesqCod.ResumeLayout(false);
            this.pnPesqCod.PerformLayout();
            this.painelGradiente1.ResumeLayout(false);
            this.painelGradiente1.PerformLayout();
            this.groupBoxCustom1.ResumeLayout(false);
            this.groupBoxCustom1.PerformLayout();
            this.groupBoxCustom2.ResumeLayout(false);
            this.groupBoxCustom2.PerformLayout();
            this.groupBoxCustom3.ResumeLayout(false);
            this.groupBoxCustom3.PerformLayout();
            this.groupBoxCustom4.ResumeLayout(false);
            this.groupBoxCustom4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panelbt.ResumeLayout(false);
            this.panelbt.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.tabConfiguracao.ResumeLayout(false);
            this.tabControl2.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.pnEmail.ResumeLayout(false);
            this.pnEmail.PerformLayout();
            this.painelGradiente6.ResumeLayout(false);
            this.painelGradiente6.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.painelGradiente2.ResumeLayout(false);
            this.painelGradiente2.PerformLayout();
            this.painelGradiente3.ResumeLayout(false);
            this.painelGradiente3.PerformLayout();
            this.painelRodapePedido.ResumeLayout(false);
            this.painelRodapePedido.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
