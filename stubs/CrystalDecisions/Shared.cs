// Plain stand-in for Crystal Reports, which can't be had here: export options and parameter
// values. Only the disk-file destination exists; the "PDF" format writes plain UTF-8 text.
using System.Collections.Generic;

namespace CrystalDecisions.Shared
{
    public enum ExportDestinationType
    {
        DiskFile
    }

    public enum ExportFormatType
    {
        PortableDocFormat
    }

    public class ExportOptions
    {
        public ExportDestinationType ExportDestinationType { get; set; }

        public ExportFormatType ExportFormatType { get; set; }

        public object DestinationOptions { get; set; }

        public object FormatOptions { get; set; }
    }

    public class DiskFileDestinationOptions
    {
        public string DiskFileName { get; set; }
    }

    public class PdfRtfWordFormatOptions
    {
    }

    public class ParameterDiscreteValue
    {
        public object Value { get; set; }
    }

    public class ParameterValues : List<ParameterDiscreteValue>
    {
    }
}
