// Plain stand-in for Crystal Reports, which can't be had here: the viewer is a read-only
// multiline TextBox that shows the report's plain text (ReportClass.Texto()).
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalDecisions.Windows.Forms
{
    public class CrystalReportViewer : TextBox
    {
        private object relatorio;

        public CrystalReportViewer()
        {
            Multiline = true;
            ReadOnly = true;
            WordWrap = false;
            ScrollBars = ScrollBars.Both;
            MaxLength = int.MaxValue;
            Font = new Font(FontFamily.GenericMonospace, 9f);
        }

        /// <summary>Um ReportClass; outro objeto ou null deixa o texto vazio.</summary>
        public object ReportSource
        {
            get
            {
                return relatorio;
            }
            set
            {
                relatorio = value;
                ReportClass r = value as ReportClass;
                Text = r != null ? r.Texto() : "";
            }
        }
    }
}
