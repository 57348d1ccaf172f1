// Substituto da liberação do supervisor do ERP, cujo login não faz parte destes arquivos: pede a
// senha do supervisor e a confere com a das configurações (Settings.SenhaSupervisor).
using System;
using System.Windows.Forms;
using Meus_Controles;

namespace padrao
{
    public partial class Pa_20_00 : Form_pai2
    {
        /// <summary>Verdadeiro só depois de digitada a senha do supervisor.</summary>
        public bool libera;

        public Pa_20_00()
        {
            InitializeComponent();
            label_Controles.Text = "LIBERAÇÃO DO SUPERVISOR";
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Sem senha nas configurações ninguém é liberado.
            string senha = Mestre.Properties.Settings.Default.SenhaSupervisor;
            libera = !string.IsNullOrEmpty(senha) && txtSenha.Text == senha;
            if (!libera)
                MessageBox.Show("Senha inválida!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
