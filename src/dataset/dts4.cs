using System;
using System.Data;

namespace dataset
{
    /// <summary>Conjunto tipado da ordem de produção, com só a tabela que a requisição importa.</summary>
    public partial class dts4 : DataSet
    {
        public partial class pedidoDataTable : DataTable
        {
            public pedidoDataTable()
            {
                TableName = "pedido";
                Columns.Add("pedido", typeof(int));
                Columns.Add("situacao", typeof(bool));
                Columns.Add("linha_digitavel", typeof(string));
                Columns.Add("codigo", typeof(string));
                Columns.Add("quantidade", typeof(double));
                Columns.Add("teto", typeof(double));
            }
        }
    }
}
