// Plain stand-in for Crystal Reports, which can't be had here: a report is a subclass of
// ReportClass that declares its title, its parameters, its one table and the columns it shows.
// It "renders" as plain text (title, one "nome: valor" line per parameter, a header with the
// columns, one line per data row). Export() writes that same text as UTF-8 to the chosen file:
// the caller names it .pdf, but it stays plain text, not a PDF.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportClass
    {
        private readonly string[] colunas;

        /// <summary>
        /// titulo: primeira linha do texto; parametros: nomes aceitos em ParameterFields;
        /// tabela: nome aceito em Database.Tables; colunas: colunas da tabela mostradas, na ordem.
        /// </summary>
        protected ReportClass(string titulo, string[] parametros, string tabela, params string[] colunas)
        {
            Titulo = titulo;
            this.colunas = colunas;
            Database = new Database(this, tabela);
            DataDefinition = new DataDefinition(this, parametros);
            ExportOptions = new ExportOptions();
        }

        public string Titulo { get; }

        public Database Database { get; }

        public DataDefinition DataDefinition { get; }

        public ExportOptions ExportOptions { get; }

        /// <summary>Dá os dados à única tabela do relatório.</summary>
        public void SetDataSource(DataTable dados)
        {
            Database.Tables.Unica.SetDataSource(dados);
        }

        /// <summary>Grava Texto() em UTF-8 no arquivo de DiskFileDestinationOptions.</summary>
        public void Export()
        {
            DiskFileDestinationOptions destino = ExportOptions.DestinationOptions as DiskFileDestinationOptions;
            if (destino == null || string.IsNullOrEmpty(destino.DiskFileName))
            {
                throw new InvalidOperationException("Relatório '" + Titulo + "': destino da exportação não definido.");
            }
            File.WriteAllText(destino.DiskFileName, Texto(), new UTF8Encoding(false));
        }

        /// <summary>O relatório como texto.</summary>
        public string Texto()
        {
            StringBuilder texto = new StringBuilder();
            texto.AppendLine(Titulo);
            foreach (ParameterFieldDefinition parametro in DataDefinition.ParameterFields.Todos)
            {
                ParameterValues valores = parametro.CurrentValues;
                object valor = valores.Count > 0 ? valores[0].Value : null;
                texto.AppendLine(parametro.Name + ": " + UmaLinha(FormataValor(valor)));
            }
            texto.AppendLine(string.Join(" | ", colunas));
            DataTable dados = Database.Tables.Unica.Dados;
            if (dados != null)
            {
                foreach (DataRow linha in dados.Rows)
                {
                    if (linha.RowState != DataRowState.Deleted)
                    {
                        texto.AppendLine(string.Join(" | ", colunas.Select(c => UmaLinha(FormataCelula(c, linha[c])))));
                    }
                }
            }
            return texto.ToString();
        }

        /// <summary>Texto de uma célula; a subclasse pode trocar o formato de uma coluna.</summary>
        protected virtual string FormataCelula(string coluna, object valor)
        {
            return FormataValor(valor);
        }

        /// <summary>Formata com a cultura atual; data sem hora sai só como data.</summary>
        protected static string FormataValor(object valor)
        {
            if (valor == null || valor == DBNull.Value)
            {
                return "";
            }
            if (valor is bool)
            {
                return (bool)valor ? "Sim" : "Não";
            }
            if (valor is DateTime && ((DateTime)valor).TimeOfDay == TimeSpan.Zero)
            {
                return ((DateTime)valor).ToString("d", CultureInfo.CurrentCulture);
            }
            IFormattable formatavel = valor as IFormattable;
            return formatavel != null ? formatavel.ToString(null, CultureInfo.CurrentCulture) : valor.ToString();
        }

        private static string UmaLinha(string texto)
        {
            return texto.Replace("\r\n", "; ").Replace("\n", "; ").Replace("\r", "; ");
        }

        internal void VerificaColunas(Table tabela, DataTable dados)
        {
            if (dados == null)
            {
                throw new ArgumentNullException(nameof(dados));
            }
            string[] faltam = colunas.Where(c => !dados.Columns.Contains(c)).ToArray();
            if (faltam.Length > 0)
            {
                throw new ArgumentException("Relatório '" + Titulo + "': a tabela '" + tabela.Name + "' não tem as colunas " + string.Join(", ", faltam) + ".");
            }
        }
    }

    public class Database
    {
        internal Database(ReportClass relatorio, string tabela)
        {
            Tables = new Tables(relatorio, new Table(relatorio, tabela));
        }

        public Tables Tables { get; }
    }

    public class Tables
    {
        private readonly ReportClass relatorio;

        internal Tables(ReportClass relatorio, Table unica)
        {
            this.relatorio = relatorio;
            Unica = unica;
        }

        internal Table Unica { get; }

        /// <summary>Nome que o relatório não declara lança exceção.</summary>
        public Table this[string nome]
        {
            get
            {
                if (nome != Unica.Name)
                {
                    throw new ArgumentException("Relatório '" + relatorio.Titulo + "' não tem a tabela '" + nome + "'.");
                }
                return Unica;
            }
        }
    }

    public class Table
    {
        private readonly ReportClass relatorio;

        internal Table(ReportClass relatorio, string nome)
        {
            this.relatorio = relatorio;
            Name = nome;
        }

        public string Name { get; }

        internal DataTable Dados { get; private set; }

        /// <summary>Lança exceção se faltar na tabela uma coluna que o relatório mostra.</summary>
        public void SetDataSource(DataTable dados)
        {
            relatorio.VerificaColunas(this, dados);
            Dados = dados;
        }
    }

    public class DataDefinition
    {
        internal DataDefinition(ReportClass relatorio, string[] parametros)
        {
            ParameterFields = new ParameterFieldDefinitions(relatorio, parametros);
        }

        public ParameterFieldDefinitions ParameterFields { get; }
    }

    public class ParameterFieldDefinitions
    {
        private readonly ReportClass relatorio;

        internal ParameterFieldDefinitions(ReportClass relatorio, string[] nomes)
        {
            this.relatorio = relatorio;
            Todos = nomes.Select(n => new ParameterFieldDefinition(n)).ToList();
        }

        internal List<ParameterFieldDefinition> Todos { get; }

        /// <summary>Nome que o relatório não declara lança exceção.</summary>
        public ParameterFieldDefinition this[string nome]
        {
            get
            {
                ParameterFieldDefinition parametro = Todos.FirstOrDefault(p => p.Name == nome);
                if (parametro == null)
                {
                    throw new ArgumentException("Relatório '" + relatorio.Titulo + "' não tem o parâmetro '" + nome + "'.");
                }
                return parametro;
            }
        }
    }

    public class ParameterFieldDefinition
    {
        internal ParameterFieldDefinition(string nome)
        {
            Name = nome;
            CurrentValues = new ParameterValues();
        }

        public string Name { get; }

        public ParameterValues CurrentValues { get; private set; }

        public void ApplyCurrentValues(ParameterValues valores)
        {
            CurrentValues = valores ?? new ParameterValues();
        }
    }
}
