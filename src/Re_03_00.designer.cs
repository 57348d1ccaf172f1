namespace requisicao
{
    partial class Re_03_00
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblPesquisa;
        public Meus_Controles.TextBox_global txtPesquisa;
        public Meus_Controles.Grid3 gridBusca;
        public System.Windows.Forms.BindingSource bsBusca;
        public System.Data.DataTable dtBusca;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPedido;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEmissao;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescricao;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSituacao;
        public Meus_Controles.Button_2 btnOk;
        public Meus_Controles.Button_2 btnCancelar;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            this.lblPesquisa = new System.Windows.Forms.Label();
            this.txtPesquisa = new Meus_Controles.TextBox_global();
            this.gridBusca = new Meus_Controles.Grid3();
            this.bsBusca = new System.Windows.Forms.BindingSource(this.components);
            this.dtBusca = new System.Data.DataTable();
            this.colPedido = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEmissao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescricao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSituacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnOk = new Meus_Controles.Button_2();
            this.btnCancelar = new Meus_Controles.Button_2();
            ((System.ComponentModel.ISupportInitialize)(this.gridBusca)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsBusca)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtBusca)).BeginInit();
            this.SuspendLayout();
            // 
            // dtBusca
            // 
            this.dtBusca.TableName = "dtBusca";
            this.dtBusca.Columns.Add("pedido", typeof(int));
            this.dtBusca.Columns.Add("emissao", typeof(System.DateTime));
            this.dtBusca.Columns.Add("descricao", typeof(string));
            this.dtBusca.Columns.Add("situacao", typeof(string));
            // 
            // bsBusca
            // 
            this.bsBusca.DataSource = this.dtBusca;
            // 
            // lblPesquisa
            // 
            this.lblPesquisa.AutoSize = true;
            this.lblPesquisa.Location = new System.Drawing.Point(10, 40);
            this.lblPesquisa.Name = "lblPesquisa";
            this.lblPesquisa.TabIndex = 0;
            this.lblPesquisa.Text = "Pesquisar (número ou nome, Enter)";
            // 
            // txtPesquisa
            // 
            this.txtPesquisa.Location = new System.Drawing.Point(210, 37);
            this.txtPesquisa.Name = "txtPesquisa";
            this.txtPesquisa.Size = new System.Drawing.Size(300, 20);
            this.txtPesquisa.TabIndex = 1;
            this.txtPesquisa.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtPesquisa_PreviewKeyDown);
            // 
            // colPedido
            // 
            this.colPedido.DataPropertyName = "pedido";
            this.colPedido.HeaderText = "Número";
            this.colPedido.Name = "colPedido";
            this.colPedido.Width = 80;
            // 
            // colEmissao
            // 
            this.colEmissao.DataPropertyName = "emissao";
            this.colEmissao.DefaultCellStyle.Format = "d";
            this.colEmissao.HeaderText = "Emissão";
            this.colEmissao.Name = "colEmissao";
            this.colEmissao.Width = 90;
            // 
            // colDescricao
            // 
            this.colDescricao.DataPropertyName = "descricao";
            this.colDescricao.HeaderText = "Requisitante";
            this.colDescricao.Name = "colDescricao";
            this.colDescricao.Width = 330;
            // 
            // colSituacao
            // 
            this.colSituacao.DataPropertyName = "situacao";
            this.colSituacao.HeaderText = "Situação";
            this.colSituacao.Name = "colSituacao";
            this.colSituacao.Width = 90;
            // 
            // gridBusca
            // 
            this.gridBusca.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridBusca.AutoGenerateColumns = false;
            this.gridBusca.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colPedido,
            this.colEmissao,
            this.colDescricao,
            this.colSituacao});
            this.gridBusca.DataSource = this.bsBusca;
            this.gridBusca.Location = new System.Drawing.Point(10, 66);
            this.gridBusca.MultiSelect = false;
            this.gridBusca.Name = "gridBusca";
            this.gridBusca.ReadOnly = true;
            this.gridBusca.Size = new System.Drawing.Size(640, 290);
            this.gridBusca.TabIndex = 2;
            this.gridBusca.DoubleClick += new System.EventHandler(this.gridBusca_DoubleClick);
            this.gridBusca.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.gridBusca_PreviewKeyDown);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(460, 364);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(90, 28);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancelar.Location = new System.Drawing.Point(560, 364);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(90, 28);
            this.btnCancelar.TabIndex = 4;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // Re_03_00
            // 
            this.ClientSize = new System.Drawing.Size(660, 400);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.gridBusca);
            this.Controls.Add(this.txtPesquisa);
            this.Controls.Add(this.lblPesquisa);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Re_03_00";
            this.ShowInTaskbar = false;
            this.Text = "Localizar";
            ((System.ComponentModel.ISupportInitialize)(this.gridBusca)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsBusca)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtBusca)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
