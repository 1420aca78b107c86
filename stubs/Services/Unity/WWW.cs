// Stand-in for Unity's WWW web request: the request is answered in process by the replacement that
// serves its host (ServiceStandIns.Router), so the reply is ready at once; a host that nothing
// serves answers with an error, as an unreachable server would.
using System;
using System.Text;
using ServiceStandIns;

namespace UnityEngine
{
	public class WWW : CustomYieldInstruction, IDisposable
	{
		readonly Reply reply;
		readonly string url;
		AssetBundle bundle;

		public WWW(string url) : this(url, null)
		{
		}

		public WWW(string url, WWWForm form)
		{
			this.url = url;
			reply = Router.Send(url, form == null ? null : form.Fields);
		}

		/// <summary>Fetches as a plain request does; nothing is cached here, so no version is stale.</summary>
		public static WWW LoadFromCacheOrDownload(string url, int version)
		{
			return new WWW(url);
		}

		public override bool keepWaiting
		{
			get { return false; }
		}

		public string error
		{
			get { return reply.Error; }
		}

		public string text
		{
			get { return Encoding.UTF8.GetString(reply.Body); }
		}

		/// <summary>The asset bundle that the reply holds, or null (with a logged error) when it is none.</summary>
		public AssetBundle assetBundle
		{
			get
			{
				if (bundle == null && reply.BundleFolder != null)
					bundle = new AssetBundle(reply.BundleFolder);
				if (bundle == null)
					Debug.LogError("The reply from " + url + " is not an asset bundle");
				return bundle;
			}
		}

		public void Dispose()
		{
		}
	}
}
