// Stand-in for the maker's common library TelriVikCom (not available): its access to the RIP host's
// profile database (an Access MDB). Here the "MDB" is an SQL text file (hostdata/Profile.sql) that is
// run into an in-memory SQLite database through Mono.Data.Sqlite; the queries are real SQL.
using System;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace TelriVikCom.ProfileMDB
{
    public class ProfilemdbCtrl
    {
        private const string ConnectionName = "TelriVik.Profile.Properties.Settings.ProfileConnectionString";
        private SqliteConnection conn;

        /// <summary>The SQL file named by the connection string's Data Source (${HOSTDATA} expanded).</summary>
        private static string SqlFile()
        {
            ConnectionStringSettings setting = ConfigurationManager.ConnectionStrings[ConnectionName];
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = setting != null ? setting.ConnectionString : "Data Source=${HOSTDATA}/Profile.sql";
            return HostData.Expand((string)builder["Data Source"]);
        }

        public bool IsMDBExist()
        {
            return File.Exists(SqlFile());
        }

        /// <summary>Opens an in-memory database and runs the SQL file into it.</summary>
        public void ConnectDB()
        {
            if (conn != null) return;
            string sql = File.ReadAllText(SqlFile());
            SqliteConnection c = new SqliteConnection("Data Source=:memory:");
            c.Open();
            try
            {
                using (SqliteCommand cmd = new SqliteCommand(sql, c)) cmd.ExecuteNonQuery();
            }
            catch
            {
                c.Dispose();
                throw;
            }
            conn = c;
        }

        public void DisConnectDB()
        {
            if (conn == null) return;
            conn.Dispose();
            conn = null;
        }

        public bool GetModelInfo(ref DataSet ds)
        {
            return Fill(ref ds, "MODEL", "SELECT MODEL, MODELSUB, MODELIN, NAME, MODELIN_NAME FROM MODEL ORDER BY rowid", null);
        }

        /// <summary>Ink sets of one model, in a table named model+sub+inner.</summary>
        public bool GetInkInfo(string model, string sub, string inner, ref DataSet ds)
        {
            return Fill(ref ds, model + sub + inner,
                "SELECT INKVARIATIONCD, NAME FROM INK WHERE MODEL = @p0 AND MODELSUB = @p1 AND MODELIN = @p2 ORDER BY SORTNO",
                null, model, sub, inner);
        }

        public bool GetAreaInfo(ref DataSet ds)
        {
            return Fill(ref ds, "AREA", "SELECT AREACD, NAME FROM AREA ORDER BY SORTNO", null);
        }

        /// <summary>Colour sets; COLORSETCD is an Int32 primary key (Rows.Find(int)).</summary>
        public bool GetColorsetInfo(ref DataSet ds)
        {
            return Fill(ref ds, "COLORSET", "SELECT COLORSETCD, NAME FROM COLORSET ORDER BY COLORSETCD", "COLORSETCD");
        }

        public bool IsInstalled(string fileName)
        {
            object n = Scalar("SELECT COUNT(*) FROM INSTALLED WHERE FILENAME = @p0 COLLATE NOCASE", fileName);
            return n != null && Convert.ToInt64(n) > 0;
        }

        /// <summary>Name of an output setting, or null when there is none.</summary>
        public string GetOutputSettingName(string machine, string sub, string outputSettingCD)
        {
            object name = Scalar("SELECT NAME FROM OUTPUTSETTING WHERE MODEL = @p0 AND MODELSUB = @p1 AND OUTPUTSETTINGCD = @p2",
                machine, sub, outputSettingCD);
            return name == null || name is DBNull ? null : name.ToString();
        }

        /// <summary>Runs a query into a new table of ds (string columns; keyColumn, if given, an Int32 primary key).</summary>
        private bool Fill(ref DataSet ds, string table, string sql, string keyColumn, params string[] args)
        {
            DataTable dt = new DataTable(table);
            bool ok = Run(sql, args, cmd =>
            {
                using (SqliteDataReader r = cmd.ExecuteReader())
                {
                    for (int i = 0; i < r.FieldCount; i++)
                        dt.Columns.Add(r.GetName(i), r.GetName(i) == keyColumn ? typeof(int) : typeof(string));
                    while (r.Read())
                    {
                        object[] row = new object[r.FieldCount];
                        for (int i = 0; i < r.FieldCount; i++)
                            row[i] = r.IsDBNull(i) ? (object)DBNull.Value
                                : r.GetName(i) == keyColumn ? (object)Convert.ToInt32(r.GetValue(i)) : r.GetValue(i).ToString();
                        dt.Rows.Add(row);
                    }
                }
            });
            if (!ok) return false;
            if (keyColumn != null) dt.PrimaryKey = new[] { dt.Columns[keyColumn] };
            if (ds == null) ds = new DataSet();
            if (ds.Tables.Contains(table)) ds.Tables.Remove(table);
            ds.Tables.Add(dt);
            return true;
        }

        private object Scalar(string sql, params string[] args)
        {
            object result = null;
            return Run(sql, args, cmd => result = cmd.ExecuteScalar()) ? result : null;
        }

        /// <summary>Runs one parameterised command, connecting (and disconnecting) if not connected. false on error.</summary>
        private bool Run(string sql, string[] args, Action<SqliteCommand> action)
        {
            bool opened = conn == null;
            try
            {
                ConnectDB();
                using (SqliteCommand cmd = new SqliteCommand(sql, conn))
                {
                    for (int i = 0; i < args.Length; i++) cmd.Parameters.AddWithValue("@p" + i, args[i]);
                    action(cmd);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                if (opened) DisConnectDB();
            }
        }
    }
}
