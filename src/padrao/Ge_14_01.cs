using System;
using System.Data;
using System.Windows.Forms;
using Meus_Controles;
using Mestre.classes;
using requisicao;

namespace padrao
{
    /// <summary>
    /// Colunas da grade de itens da empresa (empresa_grade_itens, tipo 3): mostra ou esconde cada
    /// coluna (ativo) e a libera ou trava para edição (read_write). Ao salvar, a Requisição de
    /// Materiais aberta aplica as colunas na hora (MontaGradeItens).
    /// </summary>
    public partial class Ge_14_01 : Form_pai2
    {
        public int Empresa = Mestre.Properties.Settings.Default.SettingEmpresa;
        comandos_sql Consulta_SQL = new comandos_sql();
        sql_padrao1 sql_padrao_ = new sql_padrao1();

        public Ge_14_01(string programa)
        {
            InitializeComponent();
            Text = "Colunas da Grade - " + programa;
            CarregaColunas();
        }

        /// <summary>
        /// As colunas gravadas da empresa. Sem nenhuma ainda, lista as colunas da grade da tela
        /// aberta como estão, para o usuário montá-las; campo é o Name da coluna, que é o que
        /// MontaGradeItens procura.
        /// </summary>
        void CarregaColunas()
        {
            dtColunas.Rows.Clear();
            dtColunas.Merge(Consulta_SQL.RetornaDataSet("SELECT record_id, numero, campo, ativo, read_write FROM empresa_grade_itens" +
                " WHERE empresa_id = @p0 AND tipo = 3 ORDER BY numero", Empresa).Tables[0], true, MissingSchemaAction.Add);

            Re_02_00 tela = Re_02_00.re_02_00;
            if (tela == null || tela.IsDisposed)
                return;

            if (dtColunas.Rows.Count == 0)
            {
                // Uma requisição fechada trava a grade inteira; a trava de cada coluna é lida sem ela.
                bool grade_travada = tela.gridItens.ReadOnly;
                tela.gridItens.ReadOnly = false;
                int numero = 1;
                foreach (DataGridViewColumn coluna in tela.gridItens.Columns)
                {
                    // colDespesa e centro_custo não seguem a grade: MontaGradeItens sempre esconde
                    // centro_custo e conta_despesa e mostra colDespesa conforme a linha de conta_despesa.
                    if (coluna.Name == "colDespesa" || coluna.Name == "centro_custo")
                        continue;
                    DataRow linha = dtColunas.NewRow();
                    linha["numero"] = numero++;
                    linha["campo"] = coluna.Name;
                    linha["ativo"] = coluna.Name == "conta_despesa" ? tela.gridItens.Columns["colDespesa"].Visible : coluna.Visible;
                    linha["read_write"] = !coluna.ReadOnly;
                    dtColunas.Rows.Add(linha);
                }
                tela.gridItens.ReadOnly = grade_travada;
            }

            foreach (DataRow linha in dtColunas.Rows)
            {
                DataGridViewColumn coluna = tela.gridItens.Columns[linha["campo"].ToString().Trim()];
                if (coluna != null)
                    linha["titulo"] = coluna.HeaderText;
            }
        }

        private void btnSalvar_Click(object sender, EventArgs e)
        {
            gridColunas.EndEdit();
            bsColunas.EndEdit();
            try
            {
                foreach (DataRow linha in dtColunas.Rows)
                {
                    if (linha["record_id"] == DBNull.Value)
                        linha["record_id"] = Consulta_SQL.RetornaDataSet("INSERT INTO empresa_grade_itens (empresa_id, tipo, numero, campo, ativo, read_write)" +
                            " VALUES (@p0, 3, @p1, @p2, @p3, @p4) RETURNING record_id",
                            Empresa, linha["numero"], linha["campo"], linha["ativo"], linha["read_write"]).Tables[0].Rows[0]["record_id"];
                    else if (Consulta_SQL.RetornaUpdate("UPDATE empresa_grade_itens SET ativo = @p0, read_write = @p1 WHERE record_id = @p2",
                            linha["ativo"], linha["read_write"], linha["record_id"]) == 0)
                        throw new Exception("Erro ao gravar a coluna " + linha["campo"].ToString() + "! Tente novamente!");
                }
            }
            catch (Exception erro)
            {
                sql_padrao_.relata_erros(Name, erro.Message, "btnSalvar_Click()", erro.StackTrace);
                MessageBox.Show(erro.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (Re_02_00.re_02_00 != null && !Re_02_00.re_02_00.IsDisposed)
                Re_02_00.re_02_00.MontaGradeItens(true);
            Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
