namespace compras
{
    partial class Co_07_17
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dtRateio = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dtCentroFechado = new System.Data.DataTable();
            this.bsRateio = new System.Windows.Forms.BindingSource(this.components);
            this.bsCentroFechado = new System.Windows.Forms.BindingSource(this.components);
            this.pnRateio = new System.Windows.Forms.Panel();
            this.lblProduto = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cbDespesa = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbCentro = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtQuantidade = new Meus_Controles.TextBox_global();
            this.btnAdicionar = new Meus_Controles.Button_2();
            this.gridRateio = new Meus_Controles.Grid3();
            this.colCentro = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colQuantidade = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblTotal = new System.Windows.Forms.Label();
            this.btnRemover = new Meus_Controles.Button_2();
            this.btnConfirmar = new Meus_Controles.Button_2();
            this.gridCentroFechado = new Meus_Controles.Grid3();
            this.lblSemCentro = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dtRateio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtCentroFechado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsRateio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCentroFechado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridRateio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridCentroFechado)).BeginInit();
            this.pnRateio.SuspendLayout();
            this.SuspendLayout();
            // 
            // dtRateio
            // 
            this.dtRateio.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3});
            this.dtRateio.TableName = "dtRateio";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "auxiliar";
            this.dataColumn1.DataType = typeof(short);
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "descricao";
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "quantidade";
            this.dataColumn3.DataType = typeof(double);
            // 
            // dtCentroFechado
            // 
            this.dtCentroFechado.TableName = "dtCentroFechado";
            // 
            // bsRateio
            // 
            this.bsRateio.DataSource = this.dtRateio;
            // 
            // bsCentroFechado
            // 
            this.bsCentroFechado.DataSource = this.dtCentroFechado;
            // 
            // pnRateio
            // 
            this.pnRateio.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnRateio.Controls.Add(this.lblProduto);
            this.pnRateio.Controls.Add(this.label1);
            this.pnRateio.Controls.Add(this.cbDespesa);
            this.pnRateio.Controls.Add(this.label2);
            this.pnRateio.Controls.Add(this.cbCentro);
            this.pnRateio.Controls.Add(this.label3);
            this.pnRateio.Controls.Add(this.txtQuantidade);
            this.pnRateio.Controls.Add(this.btnAdicionar);
            this.pnRateio.Controls.Add(this.gridRateio);
            this.pnRateio.Controls.Add(this.lblTotal);
            this.pnRateio.Controls.Add(this.btnRemover);
            this.pnRateio.Controls.Add(this.btnConfirmar);
            this.pnRateio.Location = new System.Drawing.Point(0, 30);
            this.pnRateio.Name = "pnRateio";
            this.pnRateio.Size = new System.Drawing.Size(560, 370);
            this.pnRateio.TabIndex = 0;
            // 
            // lblProduto
            // 
            this.lblProduto.AutoSize = true;
            this.lblProduto.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblProduto.Location = new System.Drawing.Point(12, 8);
            this.lblProduto.Name = "lblProduto";
            this.lblProduto.TabIndex = 0;
            this.lblProduto.Text = "Produto";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 34);
            this.label1.Name = "label1";
            this.label1.TabIndex = 1;
            this.label1.Text = "Conta de despesa";
            // 
            // cbDespesa
            // 
            this.cbDespesa.DisplayMember = "descricao";
            this.cbDespesa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDespesa.FormattingEnabled = true;
            this.cbDespesa.Location = new System.Drawing.Point(12, 50);
            this.cbDespesa.Name = "cbDespesa";
            this.cbDespesa.Size = new System.Drawing.Size(530, 21);
            this.cbDespesa.TabIndex = 2;
            this.cbDespesa.ValueMember = "auxiliar";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 80);
            this.label2.Name = "label2";
            this.label2.TabIndex = 3;
            this.label2.Text = "Centro de custo";
            // 
            // cbCentro
            // 
            this.cbCentro.DisplayMember = "descricao";
            this.cbCentro.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCentro.FormattingEnabled = true;
            this.cbCentro.Location = new System.Drawing.Point(12, 96);
            this.cbCentro.Name = "cbCentro";
            this.cbCentro.Size = new System.Drawing.Size(330, 21);
            this.cbCentro.TabIndex = 4;
            this.cbCentro.ValueMember = "auxiliar";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(350, 80);
            this.label3.Name = "label3";
            this.label3.TabIndex = 5;
            this.label3.Text = "Quantidade";
            // 
            // txtQuantidade
            // 
            this.txtQuantidade.Location = new System.Drawing.Point(350, 96);
            this.txtQuantidade.Name = "txtQuantidade";
            this.txtQuantidade.Size = new System.Drawing.Size(90, 20);
            this.txtQuantidade.TabIndex = 6;
            this.txtQuantidade.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnAdicionar
            // 
            this.btnAdicionar.Location = new System.Drawing.Point(450, 94);
            this.btnAdicionar.Name = "btnAdicionar";
            this.btnAdicionar.Size = new System.Drawing.Size(92, 25);
            this.btnAdicionar.TabIndex = 7;
            this.btnAdicionar.Text = "Adicionar";
            this.btnAdicionar.Click += new System.EventHandler(this.btnAdicionar_Click);
            // 
            // colCentro
            // 
            this.colCentro.DataPropertyName = "descricao";
            this.colCentro.HeaderText = "Centro de custo";
            this.colCentro.Name = "colCentro";
            this.colCentro.Width = 380;
            // 
            // colQuantidade
            // 
            this.colQuantidade.DataPropertyName = "quantidade";
            this.colQuantidade.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colQuantidade.HeaderText = "Quantidade";
            this.colQuantidade.Name = "colQuantidade";
            this.colQuantidade.Width = 110;
            // 
            // gridRateio
            // 
            this.gridRateio.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridRateio.AutoGenerateColumns = false;
            this.gridRateio.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCentro,
            this.colQuantidade});
            this.gridRateio.DataSource = this.bsRateio;
            this.gridRateio.Location = new System.Drawing.Point(12, 128);
            this.gridRateio.MultiSelect = false;
            this.gridRateio.Name = "gridRateio";
            this.gridRateio.ReadOnly = true;
            this.gridRateio.Size = new System.Drawing.Size(530, 170);
            this.gridRateio.TabIndex = 8;
            // 
            // lblTotal
            // 
            this.lblTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblTotal.AutoSize = true;
            this.lblTotal.Location = new System.Drawing.Point(12, 306);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.TabIndex = 9;
            this.lblTotal.Text = "Total rateado:";
            // 
            // btnRemover
            // 
            this.btnRemover.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnRemover.Location = new System.Drawing.Point(12, 330);
            this.btnRemover.Name = "btnRemover";
            this.btnRemover.Size = new System.Drawing.Size(92, 28);
            this.btnRemover.TabIndex = 10;
            this.btnRemover.Text = "Remover";
            this.btnRemover.Click += new System.EventHandler(this.btnRemover_Click);
            // 
            // btnConfirmar
            // 
            this.btnConfirmar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConfirmar.Location = new System.Drawing.Point(450, 330);
            this.btnConfirmar.Name = "btnConfirmar";
            this.btnConfirmar.Size = new System.Drawing.Size(92, 28);
            this.btnConfirmar.TabIndex = 11;
            this.btnConfirmar.Text = "Confirmar";
            this.btnConfirmar.Click += new System.EventHandler(this.btnConfirmar_Click);
            // 
            // gridCentroFechado
            // 
            this.gridCentroFechado.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridCentroFechado.DataSource = this.bsCentroFechado;
            this.gridCentroFechado.Location = new System.Drawing.Point(12, 40);
            this.gridCentroFechado.Name = "gridCentroFechado";
            this.gridCentroFechado.ReadOnly = true;
            this.gridCentroFechado.Size = new System.Drawing.Size(536, 318);
            this.gridCentroFechado.TabIndex = 1;
            // 
            // lblSemCentro
            // 
            this.lblSemCentro.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSemCentro.AutoSize = true;
            this.lblSemCentro.Location = new System.Drawing.Point(12, 370);
            this.lblSemCentro.Name = "lblSemCentro";
            this.lblSemCentro.TabIndex = 2;
            this.lblSemCentro.Text = "Requisição sem rateio de centro de custo.";
            // 
            // Co_07_17
            // 
            this.ClientSize = new System.Drawing.Size(560, 400);
            this.Controls.Add(this.pnRateio);
            this.Controls.Add(this.gridCentroFechado);
            this.Controls.Add(this.lblSemCentro);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Co_07_17";
            this.ShowInTaskbar = false;
            this.Text = "Rateio de Centro de Custo";
            this.Load += new System.EventHandler(this.Co_07_17_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtRateio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtCentroFechado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsRateio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCentroFechado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridRateio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridCentroFechado)).EndInit();
            this.pnRateio.ResumeLayout(false);
            this.pnRateio.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Data.DataTable dtRateio;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataColumn dataColumn3;
        public System.Data.DataTable dtCentroFechado;
        private System.Windows.Forms.BindingSource bsRateio;
        private System.Windows.Forms.BindingSource bsCentroFechado;
        private System.Windows.Forms.Panel pnRateio;
        private System.Windows.Forms.Label lblProduto;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.ComboBox cbDespesa;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.ComboBox cbCentro;
        private System.Windows.Forms.Label label3;
        public Meus_Controles.TextBox_global txtQuantidade;
        public Meus_Controles.Button_2 btnAdicionar;
        public Meus_Controles.Grid3 gridRateio;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCentro;
        private System.Windows.Forms.DataGridViewTextBoxColumn colQuantidade;
        public System.Windows.Forms.Label lblTotal;
        public Meus_Controles.Button_2 btnRemover;
        public Meus_Controles.Button_2 btnConfirmar;
        public Meus_Controles.Grid3 gridCentroFechado;
        public System.Windows.Forms.Label lblSemCentro;
    }
}
