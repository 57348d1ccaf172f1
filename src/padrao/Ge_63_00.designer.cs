namespace padrao
{
    partial class Ge_63_00
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.label1 = new System.Windows.Forms.Label();
            this.txtPesquisa = new Meus_Controles.TextBox_global();
            this.gridPessoas = new Meus_Controles.Grid3();
            this.colNome = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCgcCic = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bsPessoas = new System.Windows.Forms.BindingSource(this.components);
            this.dtPessoas = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.btnOk = new Meus_Controles.BotaoGrad2();
            this.btnCancelar = new Meus_Controles.BotaoGrad2();
            ((System.ComponentModel.ISupportInitialize)(this.gridPessoas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPessoas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtPessoas)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 40);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "Nome ou CPF/CNPJ";
            // 
            // txtPesquisa
            // 
            this.txtPesquisa.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPesquisa.Location = new System.Drawing.Point(12, 58);
            this.txtPesquisa.Name = "txtPesquisa";
            this.txtPesquisa.Size = new System.Drawing.Size(576, 20);
            this.txtPesquisa.TabIndex = 1;
            this.txtPesquisa.TextChanged += new System.EventHandler(this.txtPesquisa_TextChanged);
            this.txtPesquisa.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtPesquisa_PreviewKeyDown);
            // 
            // gridPessoas
            // 
            this.gridPessoas.AllowUserToAddRows = false;
            this.gridPessoas.AllowUserToDeleteRows = false;
            this.gridPessoas.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridPessoas.AutoGenerateColumns = false;
            this.gridPessoas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridPessoas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colNome,
            this.colCgcCic});
            this.gridPessoas.DataSource = this.bsPessoas;
            this.gridPessoas.Location = new System.Drawing.Point(12, 88);
            this.gridPessoas.MultiSelect = false;
            this.gridPessoas.Name = "gridPessoas";
            this.gridPessoas.ReadOnly = true;
            this.gridPessoas.RowHeadersWidth = 24;
            this.gridPessoas.Size = new System.Drawing.Size(576, 280);
            this.gridPessoas.TabIndex = 2;
            this.gridPessoas.DoubleClick += new System.EventHandler(this.gridPessoas_DoubleClick);
            this.gridPessoas.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.gridPessoas_PreviewKeyDown);
            // 
            // colNome
            // 
            this.colNome.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colNome.DataPropertyName = "nome";
            this.colNome.HeaderText = "Nome";
            this.colNome.Name = "colNome";
            this.colNome.ReadOnly = true;
            // 
            // colCgcCic
            // 
            this.colCgcCic.DataPropertyName = "cgc_cic";
            this.colCgcCic.HeaderText = "CPF/CNPJ";
            this.colCgcCic.Name = "colCgcCic";
            this.colCgcCic.ReadOnly = true;
            this.colCgcCic.Width = 140;
            // 
            // bsPessoas
            // 
            this.bsPessoas.DataSource = this.dtPessoas;
            // 
            // dtPessoas
            // 
            this.dtPessoas.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3});
            this.dtPessoas.TableName = "diversos";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "record_id";
            this.dataColumn1.DataType = typeof(int);
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "nome";
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "cgc_cic";
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(408, 378);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(85, 30);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelar.Location = new System.Drawing.Point(503, 378);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(85, 30);
            this.btnCancelar.TabIndex = 4;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = true;
            // 
            // label_Controles
            // 
            this.label_Controles.Text = "LOCALIZAR CADASTRO";
            // 
            // Ge_63_00
            // 
            this.CancelButton = this.btnCancelar;
            this.ClientSize = new System.Drawing.Size(600, 420);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtPesquisa);
            this.Controls.Add(this.gridPessoas);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancelar);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Ge_63_00";
            this.ShowInTaskbar = false;
            this.Text = "Localizar Cadastro";
            this.Load += new System.EventHandler(this.Ge_63_00_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridPessoas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPessoas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtPessoas)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        public Meus_Controles.TextBox_global txtPesquisa;
        public Meus_Controles.Grid3 gridPessoas;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNome;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCgcCic;
        public System.Windows.Forms.BindingSource bsPessoas;
        public System.Data.DataTable dtPessoas;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataColumn dataColumn3;
        public Meus_Controles.BotaoGrad2 btnOk;
        public Meus_Controles.BotaoGrad2 btnCancelar;
    }
}
