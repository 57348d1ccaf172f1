using System;
using System.Data;
using System.Windows.Forms;
using Meus_Controles;
using Mestre.classes;

namespace padrao
{
    /// <summary>
    /// Busca de pessoas: lista as pessoas da empresa com o tipo de cadastro TipoFiltro
    /// (empresa_clientes ligada a diversos) e as acha pelo nome ou pelo CPF/CNPJ enquanto o
    /// usuário digita. A escolhida fica em drRetorno (a linha de diversos); cancelar deixa null.
    /// </summary>
    public partial class Ge_63_00 : Form_pai2
    {
        public int TipoFiltro = 0;
        public DataRow drRetorno = null;
        public int Empresa = Mestre.Properties.Settings.Default.SettingEmpresa;
        comandos_sql Consulta_SQL = new comandos_sql();

        public Ge_63_00(string programa)
        {
            InitializeComponent();
        }

        private void Ge_63_00_Load(object sender, EventArgs e)
        {
            Pesquisa();
            txtPesquisa.Focus();
        }

        /// <summary>Busca pelo texto digitado: parte do nome ou início do CPF/CNPJ.</summary>
        private void Pesquisa()
        {
            dtPessoas.Rows.Clear();
            dtPessoas.Merge(Consulta_SQL.RetornaDataSet("SELECT DISTINCT d.* FROM empresa_clientes c, diversos d " +
                " WHERE c.cliente_id = d.record_id AND c.empresa_id = @p0 AND c.tipo_cadastro = @p1 " +
                " AND (d.nome ILIKE '%' || @p2 || '%' OR d.cgc_cic LIKE @p2 || '%') ORDER BY d.nome",
                Empresa, TipoFiltro, txtPesquisa.Text.Trim()).Tables[0], true, MissingSchemaAction.Add);
        }

        private void txtPesquisa_TextChanged(object sender, EventArgs e)
        {
            Pesquisa();
        }

        private void txtPesquisa_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                Escolhe();
            else if (e.KeyCode == Keys.Down && gridPessoas.Rows.Count > 0)
                gridPessoas.Focus();
        }

        private void gridPessoas_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                Escolhe();
        }

        private void gridPessoas_DoubleClick(object sender, EventArgs e)
        {
            Escolhe();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Escolhe();
        }

        /// <summary>Devolve a pessoa da linha atual e fecha a busca; sem linha, nada acontece.</summary>
        private void Escolhe()
        {
            if (bsPessoas.Current == null)
                return;
            drRetorno = ((DataRowView)bsPessoas.Current).Row;
            DialogResult = DialogResult.OK;
        }
    }
}
