// Stand-in for SQL Server, used only to run the demos on a machine without one (not a defect):
// it loads each catalog's T-SQL script into an in-memory SQLite database and serves it over TDS.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
    /// <summary>
    /// Loads each Catalog=script argument into its own in-memory SQLite database, splitting the
    /// script on GO lines and semicolons and rewriting each statement from T-SQL, then accepts TCP
    /// clients on loopback and serves each one on a background thread.
    /// </summary>
    static class Program
    {
        public static readonly Dictionary<string, SqliteConnection> Catalogs =
            new Dictionary<string, SqliteConnection>(StringComparer.OrdinalIgnoreCase);
        public static bool Verbose;

        static int Main(string[] args)
        {
            int port = 1433;
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--port")
                    port = int.Parse(args[++i]);
                else if (args[i] == "-v")
                    Verbose = true;
                else
                {
                    int eq = args[i].IndexOf('=');
                    if (eq <= 0)
                    {
                        Console.Error.WriteLine("usage: SqlServerStandIn [--port N] [-v] Catalog=script.sql ...");
                        return 2;
                    }
                    Catalogs[args[i].Substring(0, eq)] = Load(args[i].Substring(eq + 1));
                }
            }
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("SqlServerStandIn listening on 127.0.0.1:" + port);
            while (true)
            {
                var client = listener.AcceptTcpClient();
                client.NoDelay = true;
                new Thread(new Tds(client).Run) { IsBackground = true }.Start();
            }
        }

        static SqliteConnection Load(string path)
        {
            // Each catalog lives only in memory, so anything clients write is lost when the
            // process exits, unlike SQL Server, which stores its databases on disk.
            var db = new SqliteConnection("Data Source=:memory:");
            db.Open();
            foreach (var batch in Regex.Split(File.ReadAllText(path), @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
            {
                foreach (var stmt in Split(batch))
                {
                    string sql = Rewrite(stmt);
                    if (sql.Length == 0)
                        continue;
                    using (var cmd = new SqliteCommand(sql, db))
                    {
                        try
                        {
                            cmd.ExecuteNonQuery();
                        }
                        catch (SqliteException e)
                        {
                            throw new Exception(path + ": " + e.Message + "\n" + sql, e);
                        }
                    }
                }
            }
            return db;
        }

        // Index just past a quoted string, [name] or comment starting at i, else i + 1.
        static int Skip(string s, int i)
        {
            char c = s[i];
            if (c == '\'' || c == '"' || c == '[')
            {
                char end = c == '[' ? ']' : c;
                int j = s.IndexOf(end, i + 1);
                if (j < 0)
                    return s.Length;
                return j + 1 < s.Length && s[j + 1] == end ? Skip(s, j + 1) : j + 1;
            }
            if (c == '-' && i + 1 < s.Length && s[i + 1] == '-')
            {
                int j = s.IndexOf('\n', i);
                return j < 0 ? s.Length : j;
            }
            if (c == '/' && i + 1 < s.Length && s[i + 1] == '*')
            {
                int j = s.IndexOf("*/", i + 2, StringComparison.Ordinal);
                return j < 0 ? s.Length : j + 2;
            }
            return i + 1;
        }

        public static List<string> Split(string sql)
        {
            var list = new List<string>();
            int start = 0;
            for (int i = 0; i <= sql.Length; i = i < sql.Length ? Skip(sql, i) : i + 1)
            {
                if (i == sql.Length || sql[i] == ';')
                {
                    string stmt = sql.Substring(start, i - start).Trim();
                    if (Regex.Replace(stmt, @"--[^\n]*|/\*.*?\*/", "", RegexOptions.Singleline).Trim().Length > 0)
                        list.Add(stmt);
                    start = i + 1;
                }
            }
            return list;
        }

        // Index of the ')' closing the parenthesis open at 'from', or the end of the text.
        static int ScopeEnd(string s, int from)
        {
            int depth = 0;
            for (int i = from; i < s.Length; i = Skip(s, i))
            {
                if (s[i] == '(')
                    depth++;
                else if (s[i] == ')' && --depth < 0)
                    return i;
            }
            return s.Length;
        }

        // Rewrites the T-SQL forms that the demos' queries and scripts hold into SQLite's dialect.
        public static string Rewrite(string sql)
        {
            const RegexOptions I = RegexOptions.IgnoreCase;
            sql = Regex.Replace(sql, @"\[dbo\]\.|\bdbo\.", "", I);
            sql = Regex.Replace(sql, @"(?<![\w'])N'", "'");
            sql = Regex.Replace(sql, @"\b(FROM|JOIN)(\s+\[?\w+\]?)\s*\(\s*\)", "$1$2", I);
            sql = Regex.Replace(sql, @"^CREATE\s+FUNCTION\s+(\S+?)\s*\(\s*\)\s*RETURNS\s+TABLE\s+AS\s+RETURN\s*(\((?<q>.*)\)|(?<q>.*))$",
                "CREATE VIEW $1 AS ${q}", I | RegexOptions.Singleline);
            Match m;
            while ((m = Regex.Match(sql, @"\bCONVERT\s*\(\s*(\w+(\s*\(\s*\d+\s*(,\s*\d+\s*)?\))?)\s*,", I)).Success)
            {
                int end = ScopeEnd(sql, m.Index + m.Length);
                // Exact types such as decimal and money become SQLite REAL, so these values are
                // floating-point here rather than exact as in SQL Server.
                string type = Regex.IsMatch(m.Groups[1].Value, @"^(decimal|numeric|money|float|real)", I) ? "REAL" : m.Groups[1].Value;
                sql = sql.Substring(0, m.Index) + "CAST(" + sql.Substring(m.Index + m.Length, end - m.Index - m.Length) +
                    " AS " + type + sql.Substring(end);
            }
            while ((m = Regex.Match(sql, @"\bSELECT(\s+DISTINCT)?\s+TOP\s*(\(\s*([\w@]+)\s*\)|(\d+))", I)).Success)
            {
                int end = ScopeEnd(sql, m.Index + m.Length);
                string n = m.Groups[3].Success ? m.Groups[3].Value : m.Groups[4].Value;
                sql = sql.Substring(0, m.Index) + "SELECT" + m.Groups[1].Value + sql.Substring(m.Index + m.Length, end - m.Index - m.Length) +
                    " LIMIT " + n + sql.Substring(end);
            }
            return sql.Trim();
        }
    }
}
