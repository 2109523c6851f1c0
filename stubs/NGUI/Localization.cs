// Replacement of NGUI's Localization: NGUI is outside code that no registry serves. Reads
// Resources/Localization.txt, a CSV table "KEY,<language>,<language>..."; a missing key gives the key.
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public static class Localization
{
	static string[] sLanguages;
	static Dictionary<string, string[]> sTable;
	static string sLanguage;
	static int sIndex;

	public static string language
	{
		get { return sLanguage; }
		set
		{
			Load();
			sLanguage = value;
			sIndex = Math.Max(0, Array.IndexOf(sLanguages, value));
		}
	}

	public static string Get(string key)
	{
		Load();
		string[] values;
		return sTable.TryGetValue(key, out values) && sIndex < values.Length ? values[sIndex] : key;
	}

	static void Load()
	{
		if(sTable != null)
		{
			return;
		}
		sTable = new Dictionary<string, string[]>();
		TextAsset asset = Resources.Load<TextAsset>("Localization");
		List<List<string>> rows = asset == null ? new List<List<string>>() : ReadCsv(asset.text);
		sLanguages = rows.Count == 0 ? new string[0] : rows[0].GetRange(1, rows[0].Count - 1).ToArray();
		for(int i = 1; i < rows.Count; i++)
		{
			sTable[rows[i][0]] = rows[i].GetRange(1, rows[i].Count - 1).ConvertAll(value => value.Replace("\\n", "\n")).ToArray();
		}
	}

	// Fields split by commas; a quoted field may hold commas, newlines and doubled quotes.
	static List<List<string>> ReadCsv(string text)
	{
		List<List<string>> rows = new List<List<string>>();
		List<string> row = new List<string>();
		StringBuilder field = new StringBuilder();
		bool quoted = false;
		for(int i = 0; i < text.Length; i++)
		{
			char c = text[i];
			if(quoted)
			{
				if(c != '"')
				{
					field.Append(c);
				}
				else if(i + 1 < text.Length && text[i + 1] == '"')
				{
					field.Append(c);
					i++;
				}
				else
				{
					quoted = false;
				}
			}
			else if(c == '"')
			{
				quoted = true;
			}
			else if(c == ',' || c == '\n')
			{
				row.Add(field.ToString());
				field.Clear();
				if(c == '\n')
				{
					rows.Add(row);
					row = new List<string>();
				}
			}
			else if(c != '\r')
			{
				field.Append(c);
			}
		}
		if(field.Length > 0 || row.Count > 0)
		{
			row.Add(field.ToString());
			rows.Add(row);
		}
		return rows;
	}
}
