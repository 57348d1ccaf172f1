using System;
using System.Data;

namespace Mestre.classes
{
    public class sql_padrao1
    {
        /// <summary>Grava um erro do programa na tabela erros_sistema; uma falha aqui é ignorada.</summary>
        public void relata_erros(string programa, string mensagem, string metodo, string pilha)
        {
            try
            {
                using (var conexao = comandos_sql.AbreConexao())
                using (var cmd = new Npgsql.NpgsqlCommand("INSERT INTO erros_sistema(empresa_id, programa, mensagem, metodo, pilha) VALUES(@e, @p, @m, @t, @s)", conexao))
                {
                    cmd.Parameters.AddWithValue("e", Properties.Settings.Default.SettingEmpresa);
                    cmd.Parameters.AddWithValue("p", programa ?? "");
                    cmd.Parameters.AddWithValue("m", mensagem ?? "");
                    cmd.Parameters.AddWithValue("t", metodo ?? "");
                    cmd.Parameters.AddWithValue("s", pilha ?? "");
                    cmd.ExecuteNonQuery();
                }
            }
            catch { }
        }

        /// <summary>
        /// Reserva e devolve o próximo número da sequência guardada em empresa_parametro.campo_valor
        /// do item dado, para a empresa das configurações. Um item sem linha começa em 1.
        /// </summary>
        public int NumeroMaximo(int item)
        {
            comandos_sql cs = new comandos_sql();
            int empresa = Properties.Settings.Default.SettingEmpresa;
            DataTable dt = cs.RetornaDataSet("UPDATE empresa_parametro SET campo_valor = COALESCE(campo_valor, 0) + 1 WHERE empresa_id = @p0 AND item = @p1 RETURNING campo_valor", empresa, item).Tables[0];
            if (dt.Rows.Count > 0)
                return Convert.ToInt32(dt.Rows[0]["campo_valor"]);
            cs.RetornaDataSet("INSERT INTO empresa_parametro(empresa_id, item, campo_valor, status) VALUES(@p0, @p1, 1, true)", empresa, item);
            return 1;
        }
    }
}
