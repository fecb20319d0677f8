/*
 * Reads the rows of a user-defined query through provider-neutral ADO.NET interfaces, with
 * subclasses supplying the concrete connection and data adapter. The first call to GetValue or
 * RowsCount runs the query once and caches the first result table. GetValue reads the row at a
 * cursor that MoveNext advances. EndInitialize drops the table and resets the cursor, so the next
 * read queries again. Only the connection string and query survive serialization, and
 * SqlDataSource binds all this to SQL Server.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace BizDraw.Data
{
    /// <summary>
    /// 数据源抽象类
    /// </summary>
    [Serializable]
    public abstract class DataSource
    {
        /// <summary>
        /// 连接字符串
        /// </summary>
        private string _connectionString;
        /// <summary>
        /// 查询语句
        /// </summary>
        private string _query;
        /// <summary>
        /// Not serialized, so a deserialized source holds no table and reloads on first use.
        /// </summary>
        [NonSerialized]
        private DataTable dataContainer;

        /// <summary>
        /// 显示的名称
        /// </summary>
        public abstract string DisplayName { get; }

        /// <summary>
        /// 获取数据连接
        /// </summary>
        /// <returns></returns>
        public abstract IDbConnection GetConnection();

        /// <summary>
        /// 获取数据适配器
        /// </summary>
        /// <returns></returns>
        public abstract IDbDataAdapter GetAdatpter();

        #region 属性
        /// <summary>
        /// 数据连接字符串
        /// </summary>
        public string ConnectionString
        {
            get { return _connectionString; }
            set { _connectionString = value; }
        }
        /// <summary>
        /// 查询语句
        /// </summary>
        public string Query
        {
            get { return _query; }
            set { _query = value; }
        }
        #endregion

        #region 操作
        [NonSerialized]
        int currentRecord = 0;
        /// <summary>
        /// 获取当前记录指定字段的内容
        /// </summary>
        /// <param name="field"></param>
        /// <returns></returns>
        public string GetValue(string field)
        {
            // Loads on first use; the table then stays cached until EndInitialize.
            if (dataContainer == null)
            {
                this.BeginInitialize();
            }
            // There is no bounds check: once MoveNext passes the last row, or when the result is
            // empty, the row indexer throws, and an unknown field name throws as well.
            object value = dataContainer.Rows[currentRecord][field];
            if (value == DBNull.Value) return string.Empty;
            return value.ToString();
        }
        /// <summary>
        /// 移动到下一条记录
        /// </summary>
        public void MoveNext()
        {
            // Only advances the cursor; stopping at the end is up to the caller, for example by
            // comparing with RowsCount.
            currentRecord++;
        }
        /// <summary> 
        /// 记录数 
        /// </summary>
        public int RowsCount
        {
            get
            {
                if (dataContainer == null) BeginInitialize();
                return dataContainer.Rows.Count;
            }
        }
        /// <summary>
        /// 是否能连接数据源
        /// </summary>
        /// <returns></returns>
        public bool CanConnect()
        {
            // Open failures are not caught here. The finally block closes only an opened
            // connection and the exception reaches the caller, so a normal return is always true.
            bool result = false;
            IDbConnection connection = this.GetConnection();
            connection.ConnectionString = this.ConnectionString;
            try
            {
                connection.Open();
                result = true;
            }
            finally
            {
                if (connection.State == ConnectionState.Open) connection.Close();
            }
            return result;
        }
        /// <summary>
        /// 获取查询语句的字段集合
        /// </summary>
        /// <returns></returns>
        public List<Column> GetFields()
        {
            List<Column> list = new List<Column>();
            IDbConnection connection = this.GetConnection();
            connection.ConnectionString = this.ConnectionString;
            try
            {
                connection.Open();
                IDbCommand cmd = connection.CreateCommand();
                cmd.CommandText = this.Query;

                // SchemaOnly returns column metadata without reading rows, so only the names are
                // collected, in the query's column order.
                IDataReader reader = cmd.ExecuteReader(CommandBehavior.SchemaOnly);
                for (int i = 0; i < reader.FieldCount; i++)
                    list.Add(new Column(reader.GetName(i)));
                reader.Close();
                reader = null;
                cmd.Dispose();
            }
            finally
            {
                connection.Close();
                connection.Dispose();
            }
            return list;
        }
        private void BeginInitialize()
        {
            IDbConnection connection = this.GetConnection();
            connection.ConnectionString = this.ConnectionString;
            try
            {
                connection.Open();
                IDbCommand cmd = connection.CreateCommand();
                cmd.CommandText = this.Query;
                // The adapter reuses the command bound to the already opened connection; Fill leaves
                // an opened connection open, hence the explicit Close afterwards.
                IDbDataAdapter adapter = GetAdatpter();
                adapter.SelectCommand = cmd;
                DataSet ds = new DataSet();
                adapter.Fill(ds);
                // Only the first result set is kept; a query that returns none makes this index throw.
                dataContainer = ds.Tables[0];
            }
            finally
            {
                connection.Close();
            }
        }
        /// <summary>
        /// 结束初始化
        /// </summary>
        public void EndInitialize()
        {
            // Must follow a load, because the table is disposed without a null check.
            dataContainer.Dispose();
            dataContainer = null;
            currentRecord = 0;
         
        }
        #endregion
        public override string ToString()
        {
            // Gives the display name and the raw connection string.
            return "Type : " + this.DisplayName + " \n\r Chaîne de connection : " + ConnectionString;
        }

        public bool IsValid()
        {
            // Only checks that both strings are present; it does not try to connect, which is what
            // CanConnect does.
            if (string.IsNullOrEmpty(ConnectionString) || string.IsNullOrEmpty(Query))
                return false;
            else
                return true;
        }
    }

    [Serializable]
    [System.Runtime.InteropServices.ComVisible(true)]
    public class SqlDataSource : DataSource
    {
        public SqlDataSource() : base()
        { }
        /// <summary>
        /// Returns a new, unopened SqlConnection on each call; the base class sets its connection
        /// string, opens and closes it.
        /// </summary>
        public override IDbConnection GetConnection()
        {
            return new SqlConnection();
        }

        public override string DisplayName
        {
            get { return "Microsoft SQL Server"; }
        }

        public override IDbDataAdapter GetAdatpter()
        {
            // A fresh adapter each time; the base class assigns its select command before filling.
            return new SqlDataAdapter();
        }
    }
}
