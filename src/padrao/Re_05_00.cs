using System;
using System.Data;
using System.Windows.Forms;
using Meus_Controles;
using Mestre.classes;

namespace padrao
{
    /// <summary>
    /// Busca de produtos: acha os itens ativos do estoque da empresa (com preço na tabela 1) pelo
    /// código, pelo nome ou pelo código de barras enquanto o usuário digita. Quem abre a busca liga
    /// a grade, txtQuantidade e btnOk aos seus próprios métodos para inserir o produto escolhido;
    /// a busca só pesquisa, mostra e fica aberta até o usuário fechá-la.
    /// </summary>
    public partial class Re_05_00 : Form_pai2
    {
        public static Re_05_00 re_05_00;
        public int Empresa = Mestre.Properties.Settings.Default.SettingEmpresa;
        comandos_sql Consulta_SQL = new comandos_sql();

        public Re_05_00(string programa)
        {
            InitializeComponent();
            re_05_00 = this;
        }

        private void Re_05_00_Load(object sender, EventArgs e)
        {
            dtUnidade.Rows.Clear();
            dtUnidade.Merge(Consulta_SQL.RetornaDataSet("SELECT record_id, abreviado, quantidade FROM unidade").Tables[0], true, MissingSchemaAction.Add);
            Pesquisa();
            txtPesquisa.Focus();
        }

        /// <summary>
        /// Busca pelo texto digitado: início do código, parte do nome ou o código de barras. As
        /// colunas são as da busca por código de barras da requisição (e.*, v.* e as unidades).
        /// </summary>
        private void Pesquisa()
        {
            dtEstoque.Rows.Clear();
            dtEstoque.Merge(Consulta_SQL.RetornaDataSet("SELECT CAST(e.cst_pis AS varchar) AS cst_pis, CAST(e.cst_cofins AS varchar) AS cst_cofins, e.*, v.*, u.abreviado AS unidade_descricao, eg.descricao AS grupo, u2.abreviado AS unidade_entrada, u3.abreviado AS unidade_saida " +
                " FROM estoque_venda v, unidade u, unidade u2, unidade u3, estoque e " +
                " LEFT JOIN empresa_grupo eg ON e.empresa_id = eg.empresa_id AND e.codigo1 = CAST(eg.numero AS TEXT) " +
                " WHERE e.medida_entrada = u2.record_id AND u3.record_id = e.medida_saida AND e.empresa_id = v.empresa_id AND e.codigo = v.codigo " +
                "   AND e.empresa_id = @p0 AND v.tabela = 1 AND e.situacao = true AND u.record_id = e.unidade " +
                "   AND (e.codigo ILIKE @p1 || '%' OR e.nome ILIKE '%' || @p1 || '%' OR e.codigo_barra = @p1) ORDER BY e.nome",
                Empresa, txtPesquisa.Text.Trim()).Tables[0], true, MissingSchemaAction.Add);
        }

        private void txtPesquisa_TextChanged(object sender, EventArgs e)
        {
            Pesquisa();
        }

        private void txtPesquisa_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if ((e.KeyCode == Keys.Return || e.KeyCode == Keys.Down) && grid31.Rows.Count > 0)
                grid31.Focus();
        }

        /// <summary>
        /// O Enter já foi tratado no PreviewKeyDown do controle (grade, quantidade, pesquisa); aqui
        /// ele para, para que a grade não desça para a linha seguinte depois de escolher a atual.
        /// Num botão, o Enter segue e o clica.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return && !(ActiveControl is IButtonControl))
                return true;
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
