using System;
using System.Data;
using System.Windows.Forms;
using Meus_Controles;
using Mestre.classes;

namespace compras
{
    /// <summary>
    /// Rateio de centro de custo. Modo 1: escolhe a conta de despesa do item atual da requisição
    /// aberta (requisicao.Re_02_00.re_02_00) e reparte a quantidade dele entre centros de custo; ao
    /// confirmar grava conta_despesa no item e as linhas do rateio em dtCentroCusto da requisição.
    /// Modo 2: mostra, só para consulta, as despesas de uma requisição fechada (dtCentroFechado,
    /// preenchida por quem abre a tela).
    /// </summary>
    public partial class Co_07_17 : Form_pai2
    {
        public DataTable dtCentros = new DataTable();
        public bool Sem_centro = false;

        int modo;
        requisicao.Re_02_00 re;
        DataRow linhaItem;
        string codigo = "";
        string item = "";
        double quantidadeItem = 0;
        string formato = "N2";
        DataTable dtCentrosEmpresa = new DataTable();
        comandos_sql Consulta_SQL = new comandos_sql();

        public Co_07_17(string programa, int modo)
        {
            InitializeComponent();
            this.modo = modo;
            // O construtor não lê o banco nem a requisição: a CalculaDespesas cria a tela no modo 1
            // só para usar dtCentros e TotalCentro, sem mostrá-la.
            pnRateio.Visible = modo == 1;
            gridCentroFechado.Visible = modo == 2;
            lblSemCentro.Visible = false;
            if (modo == 2)
            {
                label_Controles.Text = "DESPESAS DA REQUISIÇÃO";
                Text = "Despesas da Requisição";
                ClientSize = new System.Drawing.Size(760, 400);
            }
            else
            {
                label_Controles.Text = "RATEIO DE CENTRO DE CUSTO";
                Text = "Rateio de Centro de Custo";
            }
        }

        /// <summary>
        /// Quantidade que o rateio em dtCentros dá ao item (conta de despesa, número do item e
        /// código do produto); 0 quando não há rateio para ele.
        /// </summary>
        public double TotalCentro(int conta, int item, string codigo)
        {
            if (!dtCentros.Columns.Contains("quantidade") || !dtCentros.Columns.Contains("auxiliar_conta")
                || !dtCentros.Columns.Contains("item") || !dtCentros.Columns.Contains("codigo_produto"))
                return 0;
            // Soma em decimal, para que 0,1 + 0,2 dê 0,3 como a quantidade digitada no item.
            decimal total = 0;
            foreach (DataRow linha in dtCentros.Rows)
            {
                if (linha.RowState == DataRowState.Deleted)
                    continue;
                if (linha["auxiliar_conta"].ToString() == conta.ToString() && linha["item"].ToString() == item.ToString()
                    && linha["codigo_produto"].ToString() == codigo)
                    total += Convert.ToDecimal(linha["quantidade"]);
            }
            return Convert.ToDouble(total);
        }

        private void Co_07_17_Load(object sender, EventArgs e)
        {
            if (modo == 2)
            {
                bsCentroFechado.ResetBindings(true);
                foreach (DataGridViewColumn coluna in gridCentroFechado.Columns)
                    coluna.HeaderText = coluna.HeaderText.Substring(0, 1).ToUpper() + coluna.HeaderText.Substring(1);
                if (gridCentroFechado.Columns.Contains("valor"))
                    gridCentroFechado.Columns["valor"].DefaultCellStyle.Format = "N2";
                lblSemCentro.Visible = Sem_centro;
                gridCentroFechado.Tamanho();
                return;
            }

            // O item é o atual da grade da requisição quando a tela abre; a tela fica com ele
            // mesmo que o usuário mude de linha enquanto ela está aberta.
            re = requisicao.Re_02_00.re_02_00;
            linhaItem = (re.bsItens.Current as DataRowView).Row;
            codigo = linhaItem["codigo"].ToString();
            item = linhaItem["item"].ToString();
            quantidadeItem = Convert.ToDouble(linhaItem["quantidade"]);
            formato = "N" + re.casas_quantidade;
            lblProduto.Text = codigo + " - " + linhaItem["produto"].ToString() + "     Quantidade: " + quantidadeItem.ToString(formato);
            colQuantidade.DefaultCellStyle.Format = formato;

            cbDespesa.DataSource = re.dtContasDespesas;
            if (Convert.ToInt32(linhaItem["conta_despesa"]) != 0)
                cbDespesa.SelectedValue = linhaItem["conta_despesa"];
            else
                cbDespesa.SelectedIndex = -1;

            dtCentrosEmpresa.Merge(Consulta_SQL.RetornaDataSet("SELECT auxiliar, descricao FROM centro_custo WHERE empresa_id = @p0 ORDER BY filho, sequencia",
                re.Empresa).Tables[0], true, MissingSchemaAction.Add);
            cbCentro.DataSource = dtCentrosEmpresa;
            cbCentro.SelectedIndex = -1;

            // Rateio já feito para o item (nesta tela ou carregado com a requisição).
            if (re.dtCentroCusto.Columns.Contains("codigo_produto") && re.dtCentroCusto.Columns.Contains("item"))
            {
                foreach (DataRow linha in re.dtCentroCusto.Rows)
                {
                    if (linha.RowState != DataRowState.Deleted && linha["codigo_produto"].ToString() == codigo && linha["item"].ToString() == item)
                        dtRateio.Rows.Add(Convert.ToInt16(linha["auxiliar"]), linha["descricao"].ToString(), Convert.ToDouble(linha["quantidade"]));
                }
            }
            MostraTotal();
        }

        double TotalRateio()
        {
            decimal total = 0;
            foreach (DataRow linha in dtRateio.Rows)
                total += Convert.ToDecimal(linha["quantidade"]);
            return Convert.ToDouble(total);
        }

        void MostraTotal()
        {
            lblTotal.Text = "Total rateado: " + TotalRateio().ToString(formato) + " de " + quantidadeItem.ToString(formato);
        }

        private void btnAdicionar_Click(object sender, EventArgs e)
        {
            double quantidade;
            if (cbCentro.SelectedIndex < 0)
            {
                MessageBox.Show("Escolha o centro de custo!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (!double.TryParse(txtQuantidade.Text.Trim(), out quantidade) || quantidade <= 0)
            {
                MessageBox.Show("Informe a quantidade do centro de custo!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Um centro já incluído recebe a quantidade somada, numa linha só.
            short auxiliar = Convert.ToInt16(cbCentro.SelectedValue);
            DataRow[] existe = dtRateio.Select("auxiliar = " + auxiliar.ToString());
            if (existe.Length > 0)
                existe[0]["quantidade"] = Convert.ToDouble(Convert.ToDecimal(existe[0]["quantidade"]) + Convert.ToDecimal(quantidade));
            else
                dtRateio.Rows.Add(auxiliar, cbCentro.Text, quantidade);
            txtQuantidade.Clear();
            MostraTotal();
        }

        private void btnRemover_Click(object sender, EventArgs e)
        {
            if (bsRateio.Current != null)
            {
                bsRateio.RemoveCurrent();
                MostraTotal();
            }
        }

        /// <summary>
        /// Grava a conta no item e troca as linhas de rateio do item em dtCentroCusto da requisição
        /// pelas da tela. Sem linha de centro fica só a conta, sem rateio (total zero, que a
        /// CalculaDespesas trata como item não rateado). Se o total não bater com a quantidade do
        /// item, a CalculaDespesas recusa ao fechar a requisição.
        /// </summary>
        private void btnConfirmar_Click(object sender, EventArgs e)
        {
            if (cbDespesa.SelectedIndex < 0)
            {
                MessageBox.Show("Escolha a despesa do produto!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            int conta = Convert.ToInt32(cbDespesa.SelectedValue);
            DataTable dtCentroCusto = re.dtCentroCusto;
            // As mesmas colunas e tipos que a carga da requisição aberta dá à tabela.
            AdicionaColuna(dtCentroCusto, "empresa_id", typeof(int));
            AdicionaColuna(dtCentroCusto, "descricao", typeof(string));
            AdicionaColuna(dtCentroCusto, "quantidade", typeof(double));
            AdicionaColuna(dtCentroCusto, "auxiliar", typeof(short));
            AdicionaColuna(dtCentroCusto, "auxiliar_conta", typeof(int));
            AdicionaColuna(dtCentroCusto, "codigo_produto", typeof(string));
            AdicionaColuna(dtCentroCusto, "item", typeof(string));

            for (int i = dtCentroCusto.Rows.Count - 1; i >= 0; i--)
            {
                DataRow linha = dtCentroCusto.Rows[i];
                if (linha.RowState != DataRowState.Deleted && linha["codigo_produto"].ToString() == codigo && linha["item"].ToString() == item)
                    dtCentroCusto.Rows.RemoveAt(i);
            }
            foreach (DataRow linha in dtRateio.Rows)
            {
                DataRow novo = dtCentroCusto.NewRow();
                novo["empresa_id"] = re.Empresa;
                novo["descricao"] = linha["descricao"];
                novo["quantidade"] = linha["quantidade"];
                novo["auxiliar"] = linha["auxiliar"];
                novo["auxiliar_conta"] = conta;
                novo["codigo_produto"] = codigo;
                novo["item"] = item;
                dtCentroCusto.Rows.Add(novo);
            }
            linhaItem["conta_despesa"] = conta;
            Close();
        }

        void AdicionaColuna(DataTable tabela, string nome, Type tipo)
        {
            if (!tabela.Columns.Contains(nome))
                tabela.Columns.Add(nome, tipo);
        }
    }
}
