// Stand-in for Unity's WWWForm: the fields of a form POST, handed to the in-process replacement
// that serves the request's host.
using System.Collections.Generic;

namespace UnityEngine
{
	public class WWWForm
	{
		internal readonly Dictionary<string, string> Fields = new Dictionary<string, string>();

		public void AddField(string fieldName, string value)
		{
			Fields[fieldName] = value;
		}

		public void AddField(string fieldName, int i)
		{
			Fields[fieldName] = i.ToString();
		}
	}
}
