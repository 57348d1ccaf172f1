namespace Mestre
{
    partial class Ge_00_00
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MenuStrip menuPrincipal;
        private System.Windows.Forms.ToolStripMenuItem mnMovimento;
        public System.Windows.Forms.ToolStripMenuItem mnRequisicao;
        public System.Windows.Forms.ToolStripMenuItem mnHistoricoRequisicao;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.menuPrincipal = new System.Windows.Forms.MenuStrip();
            this.mnMovimento = new System.Windows.Forms.ToolStripMenuItem();
            this.mnRequisicao = new System.Windows.Forms.ToolStripMenuItem();
            this.mnHistoricoRequisicao = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPrincipal.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuPrincipal
            // 
            this.menuPrincipal.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnMovimento });
            this.menuPrincipal.Name = "menuPrincipal";
            // 
            // mnMovimento
            // 
            this.mnMovimento.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnRequisicao, this.mnHistoricoRequisicao });
            this.mnMovimento.Name = "mnMovimento";
            this.mnMovimento.Text = "&Estoque";
            // 
            // mnRequisicao
            // 
            this.mnRequisicao.Name = "mnRequisicao";
            this.mnRequisicao.Text = "&Requisição de Materiais";
            this.mnRequisicao.Click += new System.EventHandler(this.mnRequisicao_Click);
            // 
            // mnHistoricoRequisicao
            // 
            this.mnHistoricoRequisicao.Name = "mnHistoricoRequisicao";
            this.mnHistoricoRequisicao.Text = "&Histórico da Requisição";
            this.mnHistoricoRequisicao.Click += new System.EventHandler(this.mnHistoricoRequisicao_Click);
            // 
            // Ge_00_00
            // 
            this.ClientSize = new System.Drawing.Size(1280, 800);
            this.Controls.Add(this.menuPrincipal);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuPrincipal;
            this.Name = "Ge_00_00";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.menuPrincipal.ResumeLayout(false);
            this.menuPrincipal.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
