using System;
using System.Windows.Forms;
using padrao;
using requisicao;

namespace Requisicao.Tests
{
    /// <summary>Cadastros do ERP que os testes precisam (empresa 1 das configurações).</summary>
    public static class Dados
    {
        /// <summary>Unidades 1 UN (1), 2 CX (12) e 3 PC (1).</summary>
        public static void Unidades()
        {
            Banco.Insere("unidade", new { record_id = 1, abreviado = "UN", quantidade = 1.0 });
            Banco.Insere("unidade", new { record_id = 2, abreviado = "CX", quantidade = 12.0 });
            Banco.Insere("unidade", new { record_id = 3, abreviado = "PC", quantidade = 1.0 });
        }

        /// <summary>Item de estoque ativo com preço na tabela 1; devolve o record_id.</summary>
        public static int Produto(string codigo, string nome, double estoque = 100, double custo_medio = 2.5,
            double custo_mercadoria = 3, int tipo = 1, int abc = 1, bool controla_lote = false, string codigo_barra = "",
            int unidade = 1, int medida_entrada = 1, int medida_saida = 1, double qtd_estocagem = 1)
        {
            Banco.Insere("estoque", new
            {
                empresa_id = 1, codigo, nome, marca = "ACME", tipo, abc, quantidade = estoque, custo_medio, custo_mercadoria,
                controla_lote, codigo_barra, unidade, medida_entrada, medida_saida, qtd_estocagem
            });
            Banco.Insere("estoque_venda", new { empresa_id = 1, codigo, tabela = (short)1 });
            return Convert.ToInt32(Banco.Valor("SELECT record_id FROM estoque WHERE codigo = @p0", codigo));
        }

        /// <summary>Requisitante (diversos + empresa_clientes de tipo_cadastro 3); devolve o record_id.</summary>
        public static int Requisitante(string nome, string cgc_cic)
        {
            int id = Convert.ToInt32(Banco.Valor("INSERT INTO diversos(nome, cgc_cic) VALUES(@p0, @p1) RETURNING record_id", nome, cgc_cic));
            Banco.Insere("empresa_clientes", new { empresa_id = 1, cliente_id = id, tipo_cadastro = 3 });
            return id;
        }

        public static void Parametro(int item, long campo_valor, string campo_string = "", bool status = true)
        {
            Banco.Executa("INSERT INTO empresa_parametro(empresa_id, item, campo_valor, campo_string, status) VALUES(1, @p0, @p1, @p2, @p3) "
                + "ON CONFLICT (empresa_id, item) DO UPDATE SET campo_valor = @p1, campo_string = @p2, status = @p3", item, campo_valor, campo_string, status);
        }

        public static void Estrutura(string pai, string componente, double quantidade, int unidade = 1)
        {
            Banco.Insere("produtos_receita", new { empresa_id = 1, codigo = pai, componente, quantidade, unidade });
        }

        public static void Lote(string codigo, string lote, double quantidade, DateTime validade)
        {
            Banco.Insere("produtos_lote", new { empresa_id = 1, codigo, lote, quantidade, validade });
        }

        /// <summary>Conta contábil; situacao 4 é conta de crédito (estoque).</summary>
        public static void Conta(int auxiliar, string descricao, int situacao = 0)
        {
            Banco.Insere("contas", new { empresa_id = 1, auxiliar, descricao, situacao });
        }

        /// <summary>Centro de custo; filho é o record_id do pai (0 na raiz). Devolve o record_id.</summary>
        public static int Centro(short auxiliar, string descricao, int filho = 0)
        {
            return Convert.ToInt32(Banco.Valor("INSERT INTO centro_custo(empresa_id, auxiliar, descricao, filho) VALUES(1, @p0, @p1, @p2) RETURNING record_id",
                auxiliar, descricao, filho));
        }
    }

    /// <summary>Passos de usuário repetidos pelos testes.</summary>
    public static class Fluxo
    {
        /// <summary>
        /// Abre a tela, escolhe o requisitante pelo CPF/CNPJ (fecha a busca de produto que a tela abre)
        /// e insere cada produto pelo código no painel de código, com a quantidade.
        /// </summary>
        public static Re_02_00 Requisicao(Dialogos d, string cgc_cic, params (string codigo, string quantidade)[] itens)
        {
            Re_02_00 tela = Tela.AbreRequisicao();
            d.Em<Re_05_00>(f => f.Close());
            Tela.Digita(tela.txtCgcCic, cgc_cic);
            foreach (var item in itens)
                InsereCodigo(tela, item.codigo, item.quantidade);
            return tela;
        }

        public static void InsereCodigo(Re_02_00 tela, string codigo, string quantidade)
        {
            Tela.Campo<Control>(tela, "txtQntdBarra").Text = quantidade;
            Tela.Digita(Tela.Campo<Control>(tela, "txtCodigoBarras"), codigo);
        }

        /// <summary>Clica a lixeira (colExcluir) do item na linha dada; a pergunta é respondida pelo teste.</summary>
        public static void ExcluiItem(Re_02_00 tela, int linha)
        {
            DataGridView grade = tela.gridItens;
            grade.CurrentCell = grade.Rows[linha].Cells["codigo"];
            Tela.Evento(grade, "OnCellContentClick", new DataGridViewCellEventArgs(grade.Columns["colExcluir"].Index, linha));
        }
    }
}
