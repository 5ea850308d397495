// Stand-in for SMO where no SQL Server can be reached: Table.Create() prints the T-SQL it would send.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.SqlServer.Management.Smo
{
    public class Server
    {
        public DatabaseCollection Databases = new();

        /// <summary>
        /// The name is ignored, unlike SMO, where it names the server instance.
        /// </summary>
        public Server(string name)
        {
        }
    }

    public class DatabaseCollection
    {
        /// <summary>
        /// Any name yields a new Database here, unlike SMO, which returns null for an unknown
        /// database.
        /// </summary>
        public Database this[string name] => new() { Name = name };
    }

    public class Database
    {
        public string Name;
    }

    public class Table
    {
        public Database Parent;
        public string Name;
        public List<Column> Columns = new();
        public List<Index> Indexes = new();

        public Table(Database database, string name) => (Parent, Name) = (database, name);

        public void Create()
        {
            var parts = Columns.Select(c => $"[{c.Name}] {c.DataType.Name}" + (c.Identity ? " IDENTITY" : "")).Concat(Indexes.Select(i =>
                (i.IndexKeyType == IndexKeyType.DriPrimaryKey ? $"CONSTRAINT [{i.Name}] PRIMARY KEY" : $"INDEX [{i.Name}]") + $" ([{string.Join("], [", i.IndexedColumns.Select(c => c.Name))}])"));
            Console.WriteLine($"CREATE TABLE [{Parent.Name}].[dbo].[{Name}] ({string.Join(", ", parts)})");
        }
    }

    public class Column
    {
        public string Name;
        public DataType DataType;
        public bool Identity;

        public Column(Table table, string name, DataType dataType) => (Name, DataType) = (name, dataType);
    }

    public class DataType
    {
        public string Name;

        public static DataType Int => new() { Name = "int" };

        public static DataType VarChar(int maxLength) => new() { Name = "varchar(" + maxLength + ")" };
    }

    public enum IndexKeyType
    {
        None,
        DriPrimaryKey
    }

    public class Index
    {
        public string Name;
        public IndexKeyType IndexKeyType;
        public List<IndexedColumn> IndexedColumns = new();

        public Index(Table table, string name) => Name = name;
    }

    public class IndexedColumn
    {
        public string Name;

        public IndexedColumn(Index index, string name) => Name = name;
    }
}
