namespace Mestre
{
    partial class Ge_01_10
    {
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader colTecla;
        private System.Windows.Forms.ColumnHeader colDescricao;
        private System.Windows.Forms.Panel panel1;
        public Meus_Controles.Button_2 btnOk;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.listView1 = new System.Windows.Forms.ListView();
            this.colTecla = new System.Windows.Forms.ColumnHeader();
            this.colDescricao = new System.Windows.Forms.ColumnHeader();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnOk = new Meus_Controles.Button_2();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colTecla,
            this.colDescricao});
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.TabIndex = 0;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            // 
            // colTecla
            // 
            this.colTecla.Text = "Tecla";
            this.colTecla.Width = 100;
            // 
            // colDescricao
            // 
            this.colDescricao.Text = "Descrição";
            this.colDescricao.Width = 260;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(384, 40);
            this.panel1.TabIndex = 1;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(297, 8);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 25);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "OK";
            // 
            // label_Controles
            // 
            this.label_Controles.Text = "TECLAS DE ATALHO";
            // 
            // Ge_01_10
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnOk;
            this.ClientSize = new System.Drawing.Size(384, 360);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.panel1);
            this.Controls.SetChildIndex(this.listView1, 0);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Ge_01_10";
            this.ShowInTaskbar = false;
            this.Text = "Teclas de Atalho";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
