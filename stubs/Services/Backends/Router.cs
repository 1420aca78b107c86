// Stand-in for the network: routes each web request by host to the in-process replacements of
// the game's servers (account web service, CloudFront, Loggly). Nothing leaves the machine; a
// host that nothing serves answers as an unreachable server would.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ServiceStandIns
{
	/// <summary>The answer to one request: a body, or the error of a failed request.</summary>
	public sealed class Reply
	{
		public byte[] Body = new byte[0];
		public string Error;
		/// <summary>Set when the reply is an asset bundle folder served by CloudFront.</summary>
		public string BundleFolder;

		public static Reply Json(string json)
		{
			return new Reply { Body = Encoding.UTF8.GetBytes(json) };
		}

		public static Reply Failed(int status, string reason)
		{
			return new Reply { Error = status + " " + reason };
		}
	}

	public static class Router
	{
		/// <summary>Sends a GET (form null) or a form POST to the replacement that serves the host.</summary>
		public static Reply Send(string url, IDictionary<string, string> form)
		{
			Uri uri;
			if (!Uri.TryCreate(url, UriKind.Absolute, out uri))
				return new Reply { Error = "Malformed URL: " + url };

			string host = uri.Host.ToLowerInvariant();
			string path = Uri.UnescapeDataString(uri.AbsolutePath);
			try
			{
				if (host == AccountService.HOST || host == AccountService.INFO_HOST)
					return AccountService.Handle(host, path, form);
				if (host.EndsWith(".cloudfront.net"))
					return form == null ? S3Store.ServeCloudFront(path) : Reply.Failed(405, "Method Not Allowed");
				if (host.EndsWith(".loggly.com"))
					return LogglyInput.Post(path, form);
			}
			catch (Exception e)
			{
				UnityEngine.Debug.Log("[" + host + "] " + e.Message);
				return Reply.Failed(500, "Internal Server Error");
			}
			return new Reply { Error = "Cannot resolve destination host" };
		}
	}

	/// <summary>The folder of the service replacements' files, inside the game's data folder.</summary>
	internal static class DataFolder
	{
		public static string Get(params string[] parts)
		{
			string path = Path.Combine(UnityEngine.Application.persistentDataPath, "services");
			foreach (string part in parts)
				path = Path.Combine(path, part);
			return path;
		}

		public static void WriteAllText(string path, string text)
		{
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			File.WriteAllText(path, text);
		}
	}
}
