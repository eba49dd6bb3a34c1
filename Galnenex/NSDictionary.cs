/*
 * Parses an XML property list into nested dictionaries whose values are strings, ints, bools,
 * child NSDictionary objects or List<object> arrays. loadFromFile opens the reader, advances to
 * the first dict element and hands the reader to loadDictFromXml. For each nested dict,
 * loadDictFromXml recurses into a child that shares the same reader and returns at that dict's
 * closing tag. Skip entries must be added before loading; they are copied into every child, and
 * the value after a listed key is not stored.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Galnenex
{
	public class NSDictionary : Dictionary<string, object>
	{
		public NSDictionary() { }
		public NSDictionary(string fileName) { loadFromFile(fileName); }

		public void Skip(string skip)
		{
			if (!SkipList.Contains(skip))
				SkipList.Add(skip);
		}
		public void Skip(List<string> skipList)
		{
			foreach (string skip in skipList)
				if (!SkipList.Contains(skip))
					SkipList.Add(skip);
		}

		/// <summary>
		/// Remembers the last key text and, while inside a non-empty array, appends values to that
		/// array instead of storing them under the key. Elements with names not handled here, and
		/// their text, are ignored.
		/// </summary>
		private bool loadDictFromXml(XmlTextReader xmlFile)
		{
			bool skip = false;
			string itemname = "", keyname = "";
			List<object> array = null;
			NSDictionary dict = null;
			bool IsArray = false;
			while (xmlFile.Read())
			{
				switch (xmlFile.NodeType)
				{
					case XmlNodeType.Element:
						if (skip)
						{
							xmlFile.Skip();
							skip = false;
							continue;
						}
						// The element name is kept so the text node that follows is read according
						// to that element's type; an empty element such as <string/> has no text
						// node and stores nothing.
						itemname = xmlFile.Name;
						switch (itemname)
						{
							case "dict":
								dict = new NSDictionary();
								dict.Skip(SkipList);
								// An empty <dict/> has no end element to stop at.
								if (!xmlFile.IsEmptyElement) dict.loadDictFromXml(xmlFile);
								if (IsArray) array.Add(dict);
								else this[keyname] = dict;
								break;
							case "array":
								array = new List<object>();
								this[keyname] = array;
								// An empty <array/> has no end element to clear the flag, so it
								// stays stored as an empty list and later values still go under
								// keys.
								IsArray = !xmlFile.IsEmptyElement;
								break;
							case "true":
								if (IsArray) array.Add(true);
								else this[keyname] = true;
								break;
							case "false":
								if (IsArray) array.Add(false);
								else this[keyname] = false;
								break;
						}
						break;

					case XmlNodeType.Text:
						switch (itemname)
						{
							case "key":
								keyname = xmlFile.Value;
								break;
							case "string":
								if (IsArray) array.Add(xmlFile.Value);
								else this[keyname] = xmlFile.Value;
								break;
							case "integer":
								// int.Parse throws on text that is not a whole number within Int32
								// range, which aborts the whole load.
								if (IsArray) array.Add(int.Parse(xmlFile.Value));
								else this[keyname] = int.Parse(xmlFile.Value);
								break;
							case "date":
								if (IsArray) array.Add(xmlFile.Value);
								else this[keyname] = xmlFile.Value;
								break;
							case "data":
								// Data contents are not decoded; 0 is stored in their place.
								if (IsArray) array.Add(0);
								else this[keyname] = 0;
								break;
						}
						break;

					case XmlNodeType.EndElement:
						switch (xmlFile.Name)
						{
							case "key":
								if (SkipList.Contains(keyname)) skip = true;
								break;
							case "array":
								IsArray = false;
								break;
							case "dict":
								// Ends this dictionary's level; the caller resumes reading after
								// the child's closing tag.
								return true;
						}
						break;
				}
			}
			return true;
		}
		private void skipToFirstDict(XmlTextReader xmlFile)
		{
			while (xmlFile.Read())
				if (xmlFile.NodeType == XmlNodeType.Element)
					if (xmlFile.Name == "dict")
						return;
		}

		public string GetString(string key)
		{
			// Each getter returns null when the key is missing or holds a value of another type.
			return (ContainsKey(key) && this[key] is string) ? (string)this[key] : null;
		}
		public List<object> GetArray(string key)
		{
			return (ContainsKey(key) && this[key] is List<object>) ? (List<object>)this[key] : null;
		}
		public NSDictionary GetDictionary(string key)
		{
			return (ContainsKey(key) && this[key] is NSDictionary) ? (NSDictionary)this[key] : null;
		}

		#region file handling

		public bool loadFromFile(string fileName)
		{
			XmlTextReader xmlFile = new XmlTextReader(fileName);
			try
			{
				xmlFile.XmlResolver = null;
				xmlFile.MoveToContent();
				skipToFirstDict(xmlFile);
				loadDictFromXml(xmlFile);
			}
			finally
			{
				xmlFile.Close();
			}
			return true;
		}

		#endregion

		private List<string> SkipList = new List<string>();
	}
}
