// Stands in for the Android API (the host OS): shared preferences, read from Android's own XML file,
// e.g. <map><string name="code128_length2">40</string><boolean name="EAN8" value="false" /></map>.
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Android.Content
{
	public interface ISharedPreferences : IDisposable
	{
		string GetString(string key, string defValue);

		bool GetBoolean(string key, bool defValue);
	}

	internal class SharedPreferences : ISharedPreferences
	{
		private readonly XElement map;

		internal SharedPreferences(string path)
		{
			map = File.Exists(path) ? XElement.Load(path) : new XElement("map");
		}

		public string GetString(string key, string defValue)
		{
			XElement value = Find("string", key);
			return value == null ? defValue : value.Value;
		}

		public bool GetBoolean(string key, bool defValue)
		{
			XElement value = Find("boolean", key);
			return value == null ? defValue : (bool) value.Attribute("value");
		}

		private XElement Find(string type, string key)
		{
			return map.Elements(type).FirstOrDefault(e => (string) e.Attribute("name") == key);
		}

		public void Dispose() { }
	}
}
