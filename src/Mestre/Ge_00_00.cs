using System;
using System.Data;
using System.Windows.Forms;
using requisicao;

namespace Mestre
{
    /// <summary>
    /// Janela principal (MDI) do ERP. Os dados do usuário conectado vêm do substituto do login nas
    /// configurações: Tipo, TipoUsuario, nome_empresa e os programas que pode usar (dt_menus_itens).
    /// </summary>
    public partial class Ge_00_00 : Form
    {
        public static Ge_00_00 mestre;
        public int Tipo;
        public int TipoUsuario;
        public string nome_empresa;
        public DataTable dt_menus_itens = new DataTable();

        public Ge_00_00()
        {
            InitializeComponent();
            mestre = this;
            Properties.Settings cfg = Properties.Settings.Default;
            Tipo = cfg.Tipo;
            TipoUsuario = cfg.TipoUsuario;
            nome_empresa = cfg.NomeEmpresa;
            dt_menus_itens.Columns.Add("programa", typeof(string));
            foreach (string programa in cfg.ProgramasUsuario.Split(','))
                if (programa.Trim() != "")
                    dt_menus_itens.Rows.Add(programa.Trim());
            Text = "ERP - " + nome_empresa;
        }

        private void mnRequisicao_Click(object sender, EventArgs e)
        {
            Re_02_00 tela = new Re_02_00();
            tela.MdiParent = this;
            tela.Show();
        }

        /// <summary>
        /// Abre o histórico (cotações, pedidos de compra e notas) da requisição carregada na
        /// Requisição de Materiais aberta.
        /// </summary>
        private void mnHistoricoRequisicao_Click(object sender, EventArgs e)
        {
            Re_02_00 requisicao = Re_02_00.re_02_00;
            if (requisicao == null || requisicao.IsDisposed || requisicao.dtRequisicao.Rows.Count == 0)
            {
                MessageBox.Show("Carregue uma requisição na tela de Requisição de Materiais para ver o seu histórico!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            Re_08_00 tela = new Re_08_00(requisicao.dtRequisicao);
            tela.MdiParent = this;
            tela.Show();
        }
    }
}
