using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Mestre;
using Npgsql;
using requisicao;

namespace Requisicao.Tests
{
    /// <summary>Banco de teste: o esquema do programa (db/schema.sql) recriado antes de cada teste.</summary>
    public static class Banco
    {
        public static readonly string Raiz = AcharRaiz();
        static readonly string Conexao = "Host=127.0.0.1;Port=" + (Environment.GetEnvironmentVariable("REQ_PG_PORT") ?? "55432")
            + ";Username=postgres;Database=" + (Environment.GetEnvironmentVariable("REQ_PG_BANCO") ?? "requisicao_teste");

        static string AcharRaiz()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "db", "schema.sql")))
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            return dir;
        }

        /// <summary>Recria o banco e volta as configurações (usuário e empresa) ao padrão.</summary>
        public static void Recria()
        {
            var cfg = Mestre.Properties.Settings.Default;
            cfg.Reload();
            cfg.Conexao = Conexao;
            Executa("DROP SCHEMA public CASCADE; CREATE SCHEMA public;" + File.ReadAllText(Path.Combine(Raiz, "db", "schema.sql")));
        }

        static NpgsqlCommand Comando(NpgsqlConnection c, string sql, object[] valores)
        {
            var cmd = new NpgsqlCommand(sql, c);
            for (int i = 0; i < valores.Length; i++)
                cmd.Parameters.AddWithValue("p" + i, valores[i] ?? DBNull.Value);
            return cmd;
        }

        public static void Executa(string sql, params object[] valores)
        {
            using (var c = new NpgsqlConnection(Conexao))
            {
                c.Open();
                using (var cmd = Comando(c, sql, valores))
                    cmd.ExecuteNonQuery();
            }
        }

        public static DataTable Tabela(string sql, params object[] valores)
        {
            using (var c = new NpgsqlConnection(Conexao))
            {
                c.Open();
                var dt = new DataTable();
                using (var cmd = Comando(c, sql, valores))
                using (var leitor = cmd.ExecuteReader())
                    dt.Load(leitor);
                return dt;
            }
        }

        public static object Valor(string sql, params object[] valores)
        {
            DataTable dt = Tabela(sql, valores);
            return dt.Rows.Count == 0 ? null : dt.Rows[0][0];
        }

        /// <summary>Insere uma linha com as propriedades do objeto como colunas.</summary>
        public static void Insere(string tabela, object linha)
        {
            PropertyInfo[] ps = linha.GetType().GetProperties();
            Executa("INSERT INTO " + tabela + "(" + string.Join(",", ps.Select(p => p.Name)) + ") VALUES("
                + string.Join(",", ps.Select((p, i) => "@p" + i)) + ")", ps.Select(p => p.GetValue(linha)).ToArray());
        }
    }

    /// <summary>O programa aberto como o usuário o abre: a janela principal e suas telas.</summary>
    public static class Tela
    {
        public static Ge_00_00 Principal;

        public static Ge_00_00 Inicia()
        {
            Principal = Program.Inicia();
            Principal.Show();
            Processa();
            return Principal;
        }

        /// <summary>Abre a Requisição de Materiais pelo menu da janela principal.</summary>
        public static Re_02_00 AbreRequisicao()
        {
            if (Principal == null || Principal.IsDisposed)
                Inicia();
            Principal.mnRequisicao.PerformClick();
            Processa();
            return Re_02_00.re_02_00;
        }

        public static void Processa(int vezes = 8)
        {
            for (int i = 0; i < vezes; i++)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        /// <summary>Fecha a janela principal como o usuário (as telas liberam o que usam) e descarta o resto.</summary>
        public static void Fecha()
        {
            if (Principal != null && !Principal.IsDisposed)
                Principal.Close();
            Processa(2);
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                if (!f.IsDisposed)
                    f.Dispose();
            Principal = null;
            Processa(2);
        }

        public static object Campo(object objeto, string nome)
        {
            return objeto.GetType().GetField(nome, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(objeto);
        }

        public static T Campo<T>(object objeto, string nome)
        {
            return (T)Campo(objeto, nome);
        }

        /// <summary>Dispara o evento do controle como o usuário faria (clique, tecla).</summary>
        public static void Evento(Control controle, string metodo, EventArgs args)
        {
            controle.GetType().GetMethod(metodo, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { args.GetType() }, null)
                .Invoke(controle, new object[] { args });
            Processa(2);
        }

        public static void Clica(Control controle)
        {
            if (controle is Button b)
                b.PerformClick();
            else
                Evento(controle, "OnClick", EventArgs.Empty);
            Processa(2);
        }

        public static void Tecla(Control controle, Keys tecla)
        {
            Evento(controle, "OnPreviewKeyDown", new PreviewKeyDownEventArgs(tecla));
        }

        /// <summary>Digita o texto e tecla Enter no campo.</summary>
        public static void Digita(Control controle, string texto, Keys tecla = Keys.Return)
        {
            controle.Text = texto;
            Tecla(controle, tecla);
        }

        /// <summary>A tecla de atalho pela ProcessCmdKey do formulário.</summary>
        public static void Atalho(Form form, Keys tecla)
        {
            Message msg = new Message();
            object[] args = { msg, tecla };
            form.GetType().GetMethod("ProcessCmdKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, args);
            Processa(2);
        }
    }

    /// <summary>
    /// Responde, na ordem, as janelas modais que o programa abre (mensagens e diálogos), para que
    /// nenhum teste espere para sempre. Guarda o texto de cada mensagem.
    /// </summary>
    public sealed class Dialogos : IDisposable
    {
        readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 40 };
        readonly Queue<Func<Form, bool>> fila = new Queue<Func<Form, bool>>();
        readonly HashSet<Form> vistos = new HashSet<Form>();
        public readonly List<string> Mensagens = new List<string>();
        public readonly List<string> Erros = new List<string>();

        public Dialogos()
        {
            timer.Tick += Tick;
            timer.Start();
        }

        public static bool EhMensagem(Form f)
        {
            return f.GetType().FullName.Contains("MessageBox");
        }

        public static string Texto(Form f)
        {
            if (!EhMensagem(f))
                return f.GetType().Name;
            FieldInfo campo = f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                .First(c => c.FieldType == typeof(string) && c.Name.Contains("text"));
            return (string)campo.GetValue(f);
        }

        /// <summary>A próxima janela é uma mensagem: responde com o botão dado.</summary>
        public Dialogos Responde(DialogResult resposta)
        {
            fila.Enqueue(f =>
            {
                if (!EhMensagem(f))
                    return false;
                Mensagens.Add(Texto(f));
                f.DialogResult = resposta;
                return true;
            });
            return this;
        }

        /// <summary>A próxima janela é do tipo T: a ação a usa (e a fecha).</summary>
        public Dialogos Em<T>(Action<T> acao) where T : Form
        {
            fila.Enqueue(f =>
            {
                if (!(f is T janela))
                    return false;
                acao(janela);
                return true;
            });
            return this;
        }

        public int Pendentes { get { return fila.Count; } }

        void Tick(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!f.Modal || !f.Visible || vistos.Contains(f))
                    continue;
                vistos.Add(f);
                // A resposta roda fora do Tick (que não se repete enquanto roda), pois pode abrir a
                // janela seguinte, que o próximo Tick responde.
                Func<Form, bool> resposta = fila.Count > 0 ? fila.Dequeue() : (janela => false);
                f.BeginInvoke((Action)(() =>
                {
                    if (resposta(f))
                        return;
                    Erros.Add("janela inesperada: " + Texto(f));
                    f.DialogResult = DialogResult.Cancel;
                }));
            }
        }

        /// <summary>Confere que todas as janelas esperadas vieram e nenhuma outra.</summary>
        public void Confere()
        {
            Tela.Processa(2);
            Xunit.Assert.Empty(Erros);
            Xunit.Assert.Empty(fila);
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }
    }
}
