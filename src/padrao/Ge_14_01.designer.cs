namespace padrao
{
    partial class Ge_14_01
    {
        private System.ComponentModel.IContainer components = null;
        public Meus_Controles.Grid3 gridColunas;
        public System.Windows.Forms.BindingSource bsColunas;
        public System.Data.DataTable dtColunas;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNumero;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCampo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTitulo;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colAtivo;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colReadWrite;
        private System.Windows.Forms.Panel panel1;
        public Meus_Controles.Button_2 btnSalvar;
        public Meus_Controles.Button_2 btnCancelar;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gridColunas = new Meus_Controles.Grid3();
            this.bsColunas = new System.Windows.Forms.BindingSource(this.components);
            this.dtColunas = new System.Data.DataTable();
            this.colNumero = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCampo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTitulo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAtivo = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colReadWrite = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnSalvar = new Meus_Controles.Button_2();
            this.btnCancelar = new Meus_Controles.Button_2();
            ((System.ComponentModel.ISupportInitialize)(this.gridColunas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsColunas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtColunas)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dtColunas
            // 
            this.dtColunas.TableName = "dtColunas";
            this.dtColunas.Columns.Add("record_id", typeof(int));
            this.dtColunas.Columns.Add("numero", typeof(int));
            this.dtColunas.Columns.Add("campo", typeof(string));
            this.dtColunas.Columns.Add("titulo", typeof(string));
            this.dtColunas.Columns.Add("ativo", typeof(bool));
            this.dtColunas.Columns.Add("read_write", typeof(bool));
            // 
            // bsColunas
            // 
            this.bsColunas.DataSource = this.dtColunas;
            // 
            // colNumero
            // 
            this.colNumero.DataPropertyName = "numero";
            this.colNumero.HeaderText = "Nº";
            this.colNumero.Name = "colNumero";
            this.colNumero.ReadOnly = true;
            this.colNumero.Width = 40;
            // 
            // colCampo
            // 
            this.colCampo.DataPropertyName = "campo";
            this.colCampo.HeaderText = "Campo";
            this.colCampo.Name = "colCampo";
            this.colCampo.ReadOnly = true;
            this.colCampo.Width = 160;
            // 
            // colTitulo
            // 
            this.colTitulo.DataPropertyName = "titulo";
            this.colTitulo.HeaderText = "Título na Grade";
            this.colTitulo.Name = "colTitulo";
            this.colTitulo.ReadOnly = true;
            this.colTitulo.Width = 160;
            // 
            // colAtivo
            // 
            this.colAtivo.DataPropertyName = "ativo";
            this.colAtivo.HeaderText = "Mostrar";
            this.colAtivo.Name = "colAtivo";
            this.colAtivo.Width = 70;
            // 
            // colReadWrite
            // 
            this.colReadWrite.DataPropertyName = "read_write";
            this.colReadWrite.HeaderText = "Editável";
            this.colReadWrite.Name = "colReadWrite";
            this.colReadWrite.Width = 70;
            // 
            // gridColunas
            // 
            this.gridColunas.AutoGenerateColumns = false;
            this.gridColunas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colNumero,
            this.colCampo,
            this.colTitulo,
            this.colAtivo,
            this.colReadWrite});
            this.gridColunas.DataSource = this.bsColunas;
            this.gridColunas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridColunas.Name = "gridColunas";
            this.gridColunas.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.gridColunas.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnSalvar);
            this.panel1.Controls.Add(this.btnCancelar);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(544, 44);
            this.panel1.TabIndex = 1;
            // 
            // btnSalvar
            // 
            this.btnSalvar.Location = new System.Drawing.Point(376, 9);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Size = new System.Drawing.Size(75, 25);
            this.btnSalvar.TabIndex = 0;
            this.btnSalvar.Text = "Salvar";
            this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(457, 9);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(75, 25);
            this.btnCancelar.TabIndex = 1;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // label_Controles
            // 
            this.label_Controles.Text = "COLUNAS DA GRADE DE ITENS";
            // 
            // Ge_14_01
            // 
            this.CancelButton = this.btnCancelar;
            this.ClientSize = new System.Drawing.Size(544, 480);
            this.Controls.Add(this.gridColunas);
            this.Controls.Add(this.panel1);
            this.Controls.SetChildIndex(this.gridColunas, 0);
            this.Name = "Ge_14_01";
            this.ShowInTaskbar = false;
            this.Text = "Colunas da Grade";
            ((System.ComponentModel.ISupportInitialize)(this.gridColunas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsColunas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtColunas)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
