// Catalog views (INFORMATION_SCHEMA, sys.*, sysobjects, sysdatabases) as SQLite subqueries over each database's schema.
namespace SqlServerStandIn;

public static class Catalog
{
	static string Q(string s) => Translator.Q(s);
	static string L(string s) => "'" + s.Replace("'", "''") + "'";
	static readonly SqlType S = SqlType.NVarChar, I = SqlType.Int;

	static string Objects(string db)
	{
		string m = Q(db) + ".sqlite_master";
		string tables = $"SELECT name, 'U' AS xtype FROM {m} WHERE type = 'table' AND name NOT LIKE 'sqlite%' AND substr(name, 1, 6) <> '__tsql'";
		if (db == "temp") return tables;
		return tables + $" UNION ALL SELECT name, type AS xtype FROM {Q(db)}.__tsql_modules";
	}

	public static (string, List<Col>) View(Session s, string db, string schema, string name)
	{
		string n = name.ToLowerInvariant(), sc = schema?.ToLowerInvariant();
		string dbl = L(db == "temp" ? "tempdb" : db);
		if (db.Equals("tempdb", StringComparison.OrdinalIgnoreCase)) db = "temp";
		if (n == "sysdatabases" || (sc == "sys" && n == "databases"))
		{
			var rows = s.Server.Databases.Select((d, i) => $"SELECT {L(d)} AS name, {i + 5} AS dbid, {i + 5} AS database_id");
			// Only master and tempdb are listed ahead of the user databases, which get ids from 5
			// up; SQL Server also lists model and msdb as ids 3 and 4.
			return (string.Join(" UNION ALL ", rows.Prepend("SELECT 'master' AS name, 1 AS dbid, 1 AS database_id UNION ALL SELECT 'tempdb', 2, 2")),
				new List<Col> { new("name", S), new("dbid", I), new("database_id", I) });
		}
		if (sc == "information_schema")
		{
			switch (n)
			{
				case "tables":
					return ($"SELECT {dbl} AS TABLE_CATALOG, 'dbo' AS TABLE_SCHEMA, name AS TABLE_NAME, CASE xtype WHEN 'U' THEN 'BASE TABLE' ELSE 'VIEW' END AS TABLE_TYPE FROM ({Objects(db)}) WHERE xtype IN ('U', 'V')",
						new List<Col> { new("TABLE_CATALOG", S), new("TABLE_SCHEMA", S), new("TABLE_NAME", S), new("TABLE_TYPE", S) });
				case "views":
					return ($"SELECT {dbl} AS TABLE_CATALOG, 'dbo' AS TABLE_SCHEMA, name AS TABLE_NAME FROM {Q(db)}.__tsql_modules WHERE type = 'V'",
						new List<Col> { new("TABLE_CATALOG", S), new("TABLE_SCHEMA", S), new("TABLE_NAME", S) });
				case "routines":
					return ($"SELECT {dbl} AS ROUTINE_CATALOG, 'dbo' AS ROUTINE_SCHEMA, name AS ROUTINE_NAME, name AS SPECIFIC_NAME, CASE type WHEN 'P' THEN 'PROCEDURE' ELSE 'FUNCTION' END AS ROUTINE_TYPE FROM {Q(db)}.__tsql_modules WHERE type IN ('P', 'IF', 'FN', 'TF')",
						new List<Col> { new("ROUTINE_CATALOG", S), new("ROUTINE_SCHEMA", S), new("ROUTINE_NAME", S), new("SPECIFIC_NAME", S), new("ROUTINE_TYPE", S) });
				case "columns":
					return ($"SELECT {dbl} AS TABLE_CATALOG, 'dbo' AS TABLE_SCHEMA, m.name AS TABLE_NAME, p.name AS COLUMN_NAME, p.cid + 1 AS ORDINAL_POSITION, " +
						"CASE WHEN instr(p.type, '(') > 0 THEN lower(substr(p.type, 1, instr(p.type, '(') - 1)) WHEN p.type = 'INTEGER' THEN 'int' ELSE lower(p.type) END AS DATA_TYPE, " +
						"CASE WHEN p.\"notnull\" = 1 OR p.pk = 1 THEN 'NO' ELSE 'YES' END AS IS_NULLABLE, " +
						"CASE WHEN instr(p.type, '(') > 0 AND p.type LIKE '%char%' THEN CAST(substr(p.type, instr(p.type, '(') + 1) AS INTEGER) END AS CHARACTER_MAXIMUM_LENGTH, p.dflt_value AS COLUMN_DEFAULT " +
						$"FROM {Q(db)}.sqlite_master m, pragma_table_info(m.name, {L(db)}) p WHERE m.type = 'table' AND m.name NOT LIKE 'sqlite%' AND substr(m.name, 1, 6) <> '__tsql'",
						new List<Col> { new("TABLE_CATALOG", S), new("TABLE_SCHEMA", S), new("TABLE_NAME", S), new("COLUMN_NAME", S), new("ORDINAL_POSITION", I), new("DATA_TYPE", S), new("IS_NULLABLE", S), new("CHARACTER_MAXIMUM_LENGTH", I), new("COLUMN_DEFAULT", S) });
			}
			return (null, null);
		}
		string objs = $"SELECT name, tsql_hash({L(db)}, name) AS id, trim(xtype) AS xtype FROM ({Objects(db)})";
		var ocols = new List<Col> { new("name", S), new("id", I), new("object_id", I), new("xtype", S), new("type", S), new("type_desc", S), new("uid", I), new("schema_id", I), new("parent_obj", I), new("crdate", SqlType.DateTime), new("is_ms_shipped", SqlType.Bit) };
		// These are fixed values, unlike in SQL Server: every object reports schema 1, a 1900
		// create date and is_ms_shipped 0. Any other type, such as the scalar function FN, is
		// reported as SQL_INLINE_TABLE_VALUED_FUNCTION, where SQL Server gives each object's real
		// schema, date and type.
		string full = $"SELECT name, id, id AS object_id, xtype, xtype AS type, CASE xtype WHEN 'U' THEN 'USER_TABLE' WHEN 'V' THEN 'VIEW' WHEN 'P' THEN 'SQL_STORED_PROCEDURE' ELSE 'SQL_INLINE_TABLE_VALUED_FUNCTION' END AS type_desc, 1 AS uid, 1 AS schema_id, 0 AS parent_obj, '1900-01-01 00:00:00.000' AS crdate, 0 AS is_ms_shipped FROM ({objs})";
		switch (n)
		{
			case "sysobjects": case "objects": return (full, ocols);
			case "tables": return ($"SELECT * FROM ({full}) WHERE xtype = 'U'", ocols);
			case "views": return ($"SELECT * FROM ({full}) WHERE xtype = 'V'", ocols);
			case "procedures": return ($"SELECT * FROM ({full}) WHERE xtype = 'P'", ocols);
			case "columns": case "syscolumns":
				return ($"SELECT tsql_hash({L(db)}, m.name) AS object_id, tsql_hash({L(db)}, m.name) AS id, p.name AS name, p.cid + 1 AS column_id, p.cid + 1 AS colid FROM {Q(db)}.sqlite_master m, pragma_table_info(m.name, {L(db)}) p WHERE m.type = 'table'",
					new List<Col> { new("object_id", I), new("id", I), new("name", S), new("column_id", I), new("colid", I) });
			// Only dbo is returned; SQL Server's sys.schemas also lists sys, guest,
			// INFORMATION_SCHEMA and the fixed role schemas.
			case "schemas": return ("SELECT 'dbo' AS name, 1 AS schema_id", new List<Col> { new("name", S), new("schema_id", I) });
		}
		return (null, null);
	}
}
