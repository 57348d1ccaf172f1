// Abre os relatórios do substituto simples do Crystal Reports (stubs/CrystalDecisions) numa janela.
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;

namespace Mestre.classes
{
    public static class relatorios_crystal
    {
        /// <summary>
        /// Mostra o relatório numa janela chamada "relatorio", com o título do relatório e um
        /// CrystalReportViewer ("visualizador") ocupando tudo. modal: ShowDialog e só volta quando
        /// a janela fecha; senão Show, e a janela vira filha MDI de Ge_00_00.mestre quando ela
        /// existe e é MDI. maximizado: abre maximizada.
        /// </summary>
        public static void AbreTela(ReportClass relatorio, bool maximizado = true, bool modal = false)
        {
            Form tela = new Form();
            tela.Name = "relatorio";
            tela.Text = relatorio.Titulo;
            tela.Size = new Size(800, 600);
            CrystalReportViewer visualizador = new CrystalReportViewer();
            visualizador.Name = "visualizador";
            visualizador.Dock = DockStyle.Fill;
            visualizador.ReportSource = relatorio;
            tela.Controls.Add(visualizador);
            Ge_00_00 mestre = Ge_00_00.mestre;
            if (!modal && mestre != null && !mestre.IsDisposed && mestre.IsMdiContainer)
                tela.MdiParent = mestre;
            if (maximizado)
                tela.WindowState = FormWindowState.Maximized;
            if (modal)
            {
                tela.ShowDialog();
                tela.Dispose();
                return;
            }
            tela.Show();
        }
    }
}
