// Stand-in for the PlistCS script: readPlistSource hands on to the NuGet package plist-cil and returns the
// root dictionary as Dictionary<string, object> (strings, numbers, booleans, nested lists and dictionaries).
using System.Collections.Generic;
using System.Text;
using Claunia.PropertyList;

namespace PlistCS
{
	public static class Plist
	{
		public static object readPlistSource(string source)
		{
			return Convert(PropertyListParser.Parse(Encoding.UTF8.GetBytes(source)));
		}

		static object Convert(NSObject o)
		{
			NSDictionary dict = o as NSDictionary;
			if (dict != null)
			{
				Dictionary<string, object> result = new Dictionary<string, object>();
				foreach (KeyValuePair<string, NSObject> kv in dict) result[kv.Key] = Convert(kv.Value);
				return result;
			}
			NSArray array = o as NSArray;
			if (array != null)
			{
				List<object> list = new List<object>();
				foreach (NSObject item in array) list.Add(Convert(item));
				return list;
			}
			return o.ToObject();
		}
	}
}
