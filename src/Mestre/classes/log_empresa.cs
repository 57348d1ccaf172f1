using System.Collections.Generic;
using System.Data;

namespace Mestre.classes
{
    /// <summary>
    /// Registro das alterações feitas pelos programas na tabela log_empresa. Inserir grava uma
    /// linha na hora; InserirGetSQL devolve a linha como comando, para ir no mesmo lote da
    /// alteração; CriaLinhaLotesLog guarda linhas que ExecutaLoteDadosGetSQL devolve como comandos.
    /// </summary>
    public class log_empresa
    {
        readonly List<System.Func<string, string>> lote = new List<System.Func<string, string>>();

        static string Texto(object valor)
        {
            return "'" + (valor ?? "").ToString().Replace("'", "''") + "'";
        }

        public string InserirGetSQL(string operacao, string tabela, int id_registro, string valor, string programa, string documento, string complemento)
        {
            return "INSERT INTO log_empresa(empresa_id, operacao, tabela, id_registro, valor, programa, documento, complemento) VALUES("
                + Properties.Settings.Default.SettingEmpresa + ", " + Texto(operacao) + ", " + Texto(tabela) + ", " + id_registro + ", "
                + Texto(valor) + ", " + Texto(programa) + ", " + Texto(documento) + ", " + Texto(complemento) + ")";
        }

        public void Inserir(string operacao, string tabela, int id_registro, string valor, string programa, string documento, string complemento)
        {
            new comandos_sql().RetornaUpdate(InserirGetSQL(operacao, tabela, id_registro, valor, programa, documento, complemento));
        }

        /// <summary>operacao: 0 inclusão, 1 alteração. O comando executado vai como valor da linha de log.</summary>
        public void CriaLinhaLotesLog(string sql, DataTable tabela_dados, int linha, int operacao, int id_registro, string documento, string tabela)
        {
            lote.Add(programa => InserirGetSQL(operacao == 0 ? "INSERT" : "UPDATE", tabela, id_registro, sql, programa, documento, ""));
        }

        public List<string> ExecutaLoteDadosGetSQL(string programa)
        {
            List<string> comandos = new List<string>();
            foreach (System.Func<string, string> linha in lote)
                comandos.Add(linha(programa));
            lote.Clear();
            return comandos;
        }
    }
}
