using System;
using System.Data;
using System.Windows.Forms;
using Meus_Controles;
using Mestre.classes;

namespace requisicao
{
    /// <summary>
    /// Localização da Requisição de Materiais. Tipo 1 lista as requisições da empresa; tipo 2, as
    /// ordens de produção abertas. A escolhida vai para a Requisição de Materiais aberta
    /// (Re_02_00.re_02_00), que não lê resultado deste diálogo: a requisição é carregada pelo
    /// número e a ordem de produção é importada.
    /// </summary>
    public partial class Re_03_00 : Form_pai2
    {
        int tipo;
        public int Empresa = Mestre.Properties.Settings.Default.SettingEmpresa;
        comandos_sql Consulta_SQL = new comandos_sql();

        public Re_03_00(int tipo)
        {
            InitializeComponent();
            this.tipo = tipo;
            if (tipo == 1)
            {
                label_Controles.Text = "LOCALIZAR REQUISIÇÃO DE MATERIAIS";
                colDescricao.HeaderText = "Requisitante";
            }
            else
            {
                label_Controles.Text = "LOCALIZAR ORDEM DE PRODUÇÃO";
                colDescricao.HeaderText = "Produtos";
                colSituacao.Visible = false;
            }
            Pesquisa();
        }

        /// <summary>
        /// Lista as requisições (uso 3) ou as ordens de produção abertas (uso 19) da empresa. O texto
        /// da pesquisa acha o número exato ou parte do nome do requisitante (tipo 1) ou de um
        /// produto da ordem (tipo 2).
        /// </summary>
        public void Pesquisa()
        {
            string texto = txtPesquisa.Text.Trim();
            dtBusca.Rows.Clear();
            if (tipo == 1)
            {
                dtBusca.Merge(Consulta_SQL.RetornaDataSet("SELECT p.pedido, p.emissao, d.nome AS descricao, " +
                    " CASE WHEN p.situacao THEN 'FECHADA' ELSE 'ABERTA' END AS situacao " +
                    " FROM pedido p LEFT JOIN diversos d ON d.record_id = p.cliente_id " +
                    " WHERE p.empresa_id = @p0 AND p.uso = 3 " +
                    " AND (@p1 = '' OR CAST(p.pedido AS text) = @p1 OR d.nome ILIKE '%' || @p1 || '%') " +
                    " ORDER BY p.pedido DESC", Empresa, texto).Tables[0], true, MissingSchemaAction.Ignore);
            }
            else
            {
                // Só as ordens que a importação acha: com movimento de caixa e itens de teto 0.
                dtBusca.Merge(Consulta_SQL.RetornaDataSet("SELECT p.pedido, p.emissao, " +
                    " string_agg(concat_ws(' - ', pi.codigo, NULLIF(pi.produto, '')), ', ' ORDER BY pi.item) AS descricao, 'ABERTA' AS situacao " +
                    " FROM pedido p, pedido_item pi " +
                    " WHERE pi.empresa_id = p.empresa_id AND pi.uso = p.uso AND pi.pedido = p.pedido AND pi.teto = 0 " +
                    " AND p.empresa_id = @p0 AND p.uso = 19 AND p.situacao = false " +
                    " AND EXISTS (SELECT 1 FROM caixa_movimento cx WHERE cx.empresa_id = p.empresa_id AND cx.uso = p.uso AND cx.pedido = p.pedido) " +
                    " GROUP BY p.pedido, p.emissao " +
                    " HAVING @p1 = '' OR CAST(p.pedido AS text) = @p1 OR string_agg(pi.codigo || ' ' || pi.produto, ' ') ILIKE '%' || @p1 || '%' " +
                    " ORDER BY p.pedido DESC", Empresa, texto).Tables[0], true, MissingSchemaAction.Ignore);
            }
        }

        /// <summary>
        /// Leva a linha atual para a Requisição de Materiais aberta, como se o número fosse digitado
        /// nela e teclado Enter, e fecha.
        /// </summary>
        public void Escolhe()
        {
            if (bsBusca.Current == null)
                return;
            string numero = ((DataRowView)bsBusca.Current)["pedido"].ToString();
            Re_02_00 tela = Re_02_00.re_02_00;
            if (tipo == 1)
            {
                tela.txtNumero.Text = numero;
                tela.txtNumero_PreviewKeyDown(tela.txtNumero, new PreviewKeyDownEventArgs(Keys.Return));
            }
            else
            {
                tela.txtNumeroOS.Text = numero;
                tela.txtNumeroOS_PreviewKeyDown(tela.txtNumeroOS, new PreviewKeyDownEventArgs(Keys.Return));
            }
            DialogResult = DialogResult.OK;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void txtPesquisa_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Pesquisa();
                if (gridBusca.Rows.Count > 0)
                    gridBusca.Focus();
            }
        }

        private void gridBusca_DoubleClick(object sender, EventArgs e)
        {
            Escolhe();
        }

        private void gridBusca_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                Escolhe();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Escolhe();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
