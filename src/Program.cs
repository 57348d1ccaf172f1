using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace requisicao
{
    public static class Program
    {
        /// <summary>
        /// Põe a thread na cultura pt-BR, com que o programa escreve e lê números e datas, e cria
        /// a janela principal.
        /// </summary>
        public static Mestre.Ge_00_00 Inicia()
        {
            CultureInfo ptBR = new CultureInfo("pt-BR");
            CultureInfo.DefaultThreadCurrentCulture = ptBR;
            CultureInfo.DefaultThreadCurrentUICulture = ptBR;
            Thread.CurrentThread.CurrentCulture = ptBR;
            Thread.CurrentThread.CurrentUICulture = ptBR;
            return new Mestre.Ge_00_00();
        }

        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(Inicia());
        }
    }
}
