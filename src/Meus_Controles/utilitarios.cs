using System;
using System.Data;
using System.Globalization;
using System.Net;
using System.Net.Mail;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Mestre.classes;

namespace Meus_Controles
{
    public static class utilitarios
    {
        /// <summary>Liga ou desliga o buffer duplo da grade, que não é público no DataGridView.</summary>
        public static void DoubleBufferedGrid(DataGridView grade, bool ligar)
        {
            typeof(DataGridView).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(grade, ligar, null);
        }

        /// <summary>Tira acentos e deixa só letras, dígitos, espaço, '-', '_' e '.', próprio para nome de arquivo.</summary>
        public static string RemoverCaracteresEspeciais(string texto)
        {
            StringBuilder saida = new StringBuilder();
            foreach (char c in (texto ?? "").Normalize(NormalizationForm.FormD))
            {
                if (CharUnicodeInfo.GetUnicodeCategory(c) == UnicodeCategory.NonSpacingMark)
                    continue;
                if (char.IsLetterOrDigit(c) || c == ' ' || c == '-' || c == '_' || c == '.')
                    saida.Append(c);
            }
            return saida.ToString().Normalize(NormalizationForm.FormC);
        }

        /// <summary>
        /// Envia um aviso por e-mail com a configuração de e-mail da empresa (parâmetro 57:
        /// "rodapé|smtp;porta;remetente;destinatário;usuário;senha;ssl..."), do remetente para o
        /// destinatário. silencioso: uma falha não mostra mensagem. Devolve se enviou.
        /// </summary>
        public static bool EnviarEmail(string assunto, string mensagem, bool silencioso)
        {
            try
            {
                comandos_sql cs = new comandos_sql();
                DataTable dt = cs.RetornaDataSet("SELECT campo_string FROM empresa_parametro WHERE item = 57 AND empresa_id = @p0",
                    Mestre.Properties.Settings.Default.SettingEmpresa).Tables[0];
                if (dt.Rows.Count == 0 || !dt.Rows[0]["campo_string"].ToString().Contains("|"))
                    throw new Exception("E-mail da empresa não configurado!");
                string[] email = dt.Rows[0]["campo_string"].ToString().Split('|')[1].Split(';');
                using (MailMessage msg = new MailMessage(email[2], email[3], assunto, mensagem))
                using (SmtpClient smtp = new SmtpClient(email[0], Convert.ToInt32(email[1])))
                {
                    smtp.EnableSsl = Convert.ToBoolean(email[6]);
                    if (!string.IsNullOrEmpty(email[4]))
                        smtp.Credentials = new NetworkCredential(email[4], email[5]);
                    smtp.Send(msg);
                }
                return true;
            }
            catch (Exception ex)
            {
                if (!silencioso)
                    MessageBox.Show(ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
    }
}
