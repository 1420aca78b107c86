// Stand-in for the Loggly HTTP input (logs-01.loggly.com), an outside log service: each posted
// form is appended as one JSON line, with its time and input path, to services/loggly.log in the
// data folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace ServiceStandIns
{
	internal static class LogglyInput
	{
		static readonly object sync = new object();

		public static Reply Post(string path, IDictionary<string, string> form)
		{
			if (form == null)
				return Reply.Failed(405, "Method Not Allowed");
			string line = JsonSerializer.Serialize(new Dictionary<string, object>
			{
				{ "time", DateTime.UtcNow.ToString("o") }, { "input", path }, { "fields", form }
			});
			lock (sync)
			{
				string log = DataFolder.Get("loggly.log");
				Directory.CreateDirectory(Path.GetDirectoryName(log));
				File.AppendAllText(log, line + Environment.NewLine);
			}
			return Reply.Json("{\"response\":\"ok\"}");
		}
	}
}
