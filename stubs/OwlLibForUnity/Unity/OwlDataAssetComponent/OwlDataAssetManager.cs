// Stand-in for the maker's OwlDataAssetComponent.OwlDataAssetManager: the store of the game's data
// tables. UpdateDB reads the TextAssets of a db asset bundle; each TextAsset is one table named by the
// asset name, tab-separated, first line = column names, each following line = one row.
// Query results are fresh copies keyed 0..Count-1 in table order, because the callers walk them with
// `for (i = 0; i < Count; i++) result[i]`, take `[0]`, and add keys to the rows they get back.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace OwlDataAssetComponent
{
	public class OwlDataAssetManager
	{
		static OwlDataAssetManager m_Instance;

		public static OwlDataAssetManager Instance {
			get {
				if (m_Instance == null)
					m_Instance = new OwlDataAssetManager();
				return m_Instance;
			}
		}

		class Table
		{
			public string[] Columns;
			public List<Dictionary<string, string>> Rows = new List<Dictionary<string, string>>();
		}

		readonly Dictionary<string, Table> m_Tables = new Dictionary<string, Table>();

		/// <summary>
		/// Loads (or reloads) every TextAsset of the bundle as a table. In the plain bundle format each
		/// table is its own asset, so dbName needs no lookup of its own: the caller first loads "db",
		/// reads its db_name column, then calls again per name, and every call leaves all tables loaded.
		/// </summary>
		public void UpdateDB(AssetBundle bundle, string dbName)
		{
			if (bundle == null)
				return;
			TextAsset[] assets = bundle.LoadAllAssets<TextAsset>();
			if (assets == null)
				return;
			foreach (TextAsset asset in assets)
				m_Tables[asset.name] = Parse(asset.text);
		}

		static Table Parse(string text)
		{
			Table table = new Table();
			string[] lines = (text ?? string.Empty).Replace("\r", string.Empty).Split('\n');
			int i = 0;
			while (i < lines.Length && lines[i].Length == 0)
				i++;
			if (i >= lines.Length) {
				table.Columns = new string[0];
				return table;
			}
			table.Columns = lines[i].Split('\t');
			for (i++; i < lines.Length; i++) {
				if (lines[i].Length == 0)
					continue;
				string[] cells = lines[i].Split('\t');
				Dictionary<string, string> row = new Dictionary<string, string>();
				for (int c = 0; c < table.Columns.Length; c++)
					row[table.Columns[c]] = c < cells.Length ? cells[c] : string.Empty;
				table.Rows.Add(row);
			}
			return table;
		}

		/// <summary>All rows of the table keyed 0..Count-1; null if the table is not loaded.</summary>
		public Dictionary<int, Dictionary<string, string>> FindData(string table)
		{
			Table t;
			if (table == null || !m_Tables.TryGetValue(table, out t))
				return null;
			Dictionary<int, Dictionary<string, string>> result = new Dictionary<int, Dictionary<string, string>>();
			foreach (Dictionary<string, string> row in t.Rows)
				result.Add(result.Count, new Dictionary<string, string>(row));
			return result;
		}

		/// <summary>The rows whose column equals value, keyed 0..Count-1; null when none matches
		/// (the callers treat null as "no rows").</summary>
		public Dictionary<int, Dictionary<string, string>> FindData(string table, string column, string value)
		{
			Table t;
			if (table == null || !m_Tables.TryGetValue(table, out t))
				return null;
			Dictionary<int, Dictionary<string, string>> result = new Dictionary<int, Dictionary<string, string>>();
			foreach (Dictionary<string, string> row in t.Rows) {
				string cell;
				if (row.TryGetValue(column, out cell) && cell == value)
					result.Add(result.Count, new Dictionary<string, string>(row));
			}
			return result.Count > 0 ? result : null;
		}

		public int FindDataCount(string table, string column, string value)
		{
			Dictionary<int, Dictionary<string, string>> rows = FindData(table, column, value);
			return rows == null ? 0 : rows.Count;
		}

		/// <summary>The row whose "id" column (the first column if there is none) equals id; null if none.</summary>
		public Dictionary<string, string> GetDataRow(string table, string id)
		{
			Table t;
			if (table == null || !m_Tables.TryGetValue(table, out t) || t.Columns.Length == 0)
				return null;
			string key = Array.IndexOf(t.Columns, "id") >= 0 ? "id" : t.Columns[0];
			foreach (Dictionary<string, string> row in t.Rows) {
				if (row[key] == id)
					return new Dictionary<string, string>(row);
			}
			return null;
		}

		/// <summary>Every value of one column in table order; empty if the table or column is missing.</summary>
		public List<string> GetStringDataAll(string table, string column)
		{
			List<string> result = new List<string>();
			Table t;
			if (table == null || !m_Tables.TryGetValue(table, out t))
				return result;
			foreach (Dictionary<string, string> row in t.Rows) {
				string cell;
				if (row.TryGetValue(column, out cell))
					result.Add(cell);
			}
			return result;
		}
	}
}
