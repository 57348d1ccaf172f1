namespace requisicao
{
    partial class Re_08_00
    {
        private System.ComponentModel.IContainer components = null;
        private Meus_Controles.Grid3 gridHistorico;
        private System.Windows.Forms.BindingSource bsHistorico;
        public System.Data.DataTable dtHistorico;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPedido;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEmissao;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNome;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDoc;
        private System.Windows.Forms.DataGridViewTextBoxColumn colObservacao;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gridHistorico = new Meus_Controles.Grid3();
            this.bsHistorico = new System.Windows.Forms.BindingSource(this.components);
            this.dtHistorico = new System.Data.DataTable();
            this.colPedido = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEmissao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNome = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDoc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colObservacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridHistorico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsHistorico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtHistorico)).BeginInit();
            this.SuspendLayout();
            // 
            // dtHistorico
            // 
            this.dtHistorico.TableName = "dtHistorico";
            this.dtHistorico.Columns.Add("pedido", typeof(int));
            this.dtHistorico.Columns.Add("emissao", typeof(System.DateTime));
            this.dtHistorico.Columns.Add("nome", typeof(string));
            this.dtHistorico.Columns.Add("doc", typeof(string));
            this.dtHistorico.Columns.Add("observacao", typeof(string));
            // 
            // bsHistorico
            // 
            this.bsHistorico.DataSource = this.dtHistorico;
            // 
            // colPedido
            // 
            this.colPedido.DataPropertyName = "pedido";
            this.colPedido.HeaderText = "Número";
            this.colPedido.Name = "colPedido";
            // 
            // colEmissao
            // 
            this.colEmissao.DataPropertyName = "emissao";
            this.colEmissao.DefaultCellStyle.Format = "d";
            this.colEmissao.HeaderText = "Emissão";
            this.colEmissao.Name = "colEmissao";
            // 
            // colNome
            // 
            this.colNome.DataPropertyName = "nome";
            this.colNome.HeaderText = "Nome";
            this.colNome.Name = "colNome";
            this.colNome.Width = 260;
            // 
            // colDoc
            // 
            this.colDoc.DataPropertyName = "doc";
            this.colDoc.HeaderText = "Documento";
            this.colDoc.Name = "colDoc";
            this.colDoc.Width = 160;
            // 
            // colObservacao
            // 
            this.colObservacao.DataPropertyName = "observacao";
            this.colObservacao.HeaderText = "Situação";
            this.colObservacao.Name = "colObservacao";
            this.colObservacao.Width = 160;
            // 
            // gridHistorico
            // 
            this.gridHistorico.AutoGenerateColumns = false;
            this.gridHistorico.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colPedido, this.colEmissao, this.colNome, this.colDoc, this.colObservacao});
            this.gridHistorico.DataSource = this.bsHistorico;
            this.gridHistorico.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridHistorico.Name = "gridHistorico";
            this.gridHistorico.ReadOnly = true;
            // 
            // Re_08_00
            // 
            this.ClientSize = new System.Drawing.Size(800, 400);
            this.Controls.Add(this.gridHistorico);
            this.Controls.SetChildIndex(this.gridHistorico, 0);
            this.Name = "Re_08_00";
            this.Text = "Histórico da Requisição";
            ((System.ComponentModel.ISupportInitialize)(this.gridHistorico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsHistorico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtHistorico)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
