using System;
using System.Collections.Generic;
using System.Data;
using Npgsql;

namespace Mestre.classes
{
    /// <summary>
    /// Acesso ao PostgreSQL da empresa, pela conexão das configurações (Settings.Conexao). Os
    /// valores de um comando novo vão como parâmetros @p0, @p1... na ordem dada.
    /// </summary>
    public class comandos_sql
    {
        public static NpgsqlConnection AbreConexao()
        {
            NpgsqlConnection conexao = new NpgsqlConnection(Properties.Settings.Default.Conexao);
            conexao.Open();
            return conexao;
        }

        static NpgsqlCommand Comando(NpgsqlConnection conexao, string sql, object[] valores)
        {
            NpgsqlCommand cmd = new NpgsqlCommand(sql, conexao);
            for (int i = 0; i < valores.Length; i++)
                cmd.Parameters.AddWithValue("p" + i, valores[i] ?? DBNull.Value);
            return cmd;
        }

        public DataSet RetornaDataSet(string sql, params object[] valores)
        {
            using (NpgsqlConnection conexao = AbreConexao())
            using (NpgsqlDataAdapter adaptador = new NpgsqlDataAdapter(Comando(conexao, sql, valores)))
            {
                DataSet ds = new DataSet();
                adaptador.Fill(ds);
                return ds;
            }
        }

        /// <summary>Executa um comando e devolve as linhas afetadas; 0 quando falha (o erro é registrado).</summary>
        public long RetornaUpdate(string sql, params object[] valores)
        {
            try
            {
                using (NpgsqlConnection conexao = AbreConexao())
                using (NpgsqlCommand cmd = Comando(conexao, sql, valores))
                    return cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                new sql_padrao1().relata_erros("comandos_sql", ex.Message, sql, ex.StackTrace);
                return 0;
            }
        }

        /// <summary>
        /// Executa os comandos numa só transação e devolve a soma das linhas afetadas. Um erro
        /// desfaz todos e devolve 0 (o erro é registrado).
        /// </summary>
        public long RetornaUpdate(List<string> comandos)
        {
            using (NpgsqlConnection conexao = AbreConexao())
            using (NpgsqlTransaction transacao = conexao.BeginTransaction())
            {
                string atual = "";
                try
                {
                    long linhas = 0;
                    foreach (string sql in comandos)
                    {
                        atual = sql;
                        using (NpgsqlCommand cmd = new NpgsqlCommand(sql, conexao, transacao))
                            linhas += cmd.ExecuteNonQuery();
                    }
                    transacao.Commit();
                    return linhas;
                }
                catch (Exception ex)
                {
                    transacao.Rollback();
                    new sql_padrao1().relata_erros("comandos_sql", ex.Message, atual, ex.StackTrace);
                    return 0;
                }
            }
        }
    }
}
