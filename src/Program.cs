using Microsoft.SqlServer.Management.Smo;
using System;
using Index = Microsoft.SqlServer.Management.Smo.Index;

namespace AddTableSMO
{
    class Program
    {
        static void AddTable(string serverName, string databaseName, string tableName, string columnName)
        {
            Server server = new Server(serverName);
            // Only this lookup and table.Create() touch the server; everything between builds the
            // definition in memory.
            Database database = server.Databases[databaseName];
            // Create a table. 
            Table table = new Table(database, tableName);

            // Create an identity column that is of type int. 
            Column idColumn = new Column(table, "ID", DataType.Int);
            idColumn.Identity = true;
            table.Columns.Add(idColumn);

            // Create a primary key index that consists of the ID column. 
            Index idPk = new Index(table, "PK_" + tableName);
            // DriPrimaryKey makes SMO create this index as a PRIMARY KEY constraint rather than a
            // plain index.
            idPk.IndexKeyType = IndexKeyType.DriPrimaryKey;
            idPk.IndexedColumns.Add(new IndexedColumn(idPk, "ID"));
            table.Indexes.Add(idPk);

            // Create a column that is of type varchar(256). 
            Column varcharColumn = new Column(table, columnName, DataType.VarChar(256));
            table.Columns.Add(varcharColumn);

            // Create the table on the instance of SQL Server. 
            table.Create();
        }
        static void Main(string[] args)
        {
            // Expects four arguments in order: server, database, table, column. With fewer than
            // four, indexing args throws before any connection is made.
            AddTable(args[0], args[1], args[2], args[3]);
        }
    }
}
