/*
 * Turns a story text asset into DialogTable rows, one for each element under the root. Attributes
 * that match a public field are converted to that field's type, other attributes are ignored, and
 * a missing asset gives an empty list.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Xml;

// Reads a story file: one element a row, its attributes named as the DialogTable fields.
public class jStoryXML : Singleton<jStoryXML>
{
	public List<DialogTable> loadStory(string path)
	{
		List<DialogTable> list = new List<DialogTable>();
		TextAsset asset = Resources.Load<TextAsset>(path);

		if(asset == null)
		{
			Debug.LogError("story file not found: " + path);
			return list;
		}

		XmlDocument document = new XmlDocument();
		document.LoadXml(asset.text);

		foreach(XmlNode node in document.DocumentElement.ChildNodes)
		{
			if(node.NodeType != XmlNodeType.Element)
			{
				continue;
			}

			DialogTable row = new DialogTable();
			foreach(XmlAttribute attribute in node.Attributes)
			{
				FieldInfo field = typeof(DialogTable).GetField(attribute.Name);
				if(field != null)
				{
					// A value that doesn't parse as the field's type, such as "x" for an int,
					// throws.
					field.SetValue(row, Convert.ChangeType(attribute.Value, field.FieldType));
				}
			}
			list.Add(row);
		}
		return list;
	}
}
