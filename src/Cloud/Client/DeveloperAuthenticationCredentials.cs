using System;
using System.Collections;
using System.Threading;
using Amazon.CognitoIdentity;
using Amazon.Runtime;
using Mystic.Config;
using Mystic.Threading;
using SimpleJSON;
using UnityEngine;

namespace Mystic.Cloud.Client {
  public class DeveloperAuthenticationCredentials : CognitoAWSCredentials {
    /// <remarks>
    /// This login string is treated as a developer identifier for the client and is stored in
    /// the CognitoIdentity used in library. This can be the same as the UserID or differnet like the DeviceID.
    /// </remarks>
    string login;

    /// <summary>
    /// The identity pool is fixed to the US East 1 region.
    /// </summary>
    public DeveloperAuthenticationCredentials (string loginAlias) : base (Constants.AWS.COGNITO.IDENTITY_POOL_ID, Amazon.RegionEndpoint.USEast1) {
      login = loginAlias;
    }

    /// <summary>
    /// Blocks the calling thread until the coroutine on the main thread supplies an identity, since
    /// the web request must run on Unity's main thread. This must not be called from the main
    /// thread itself, or the wait would never be released.
    /// </summary>
    protected override CognitoAWSCredentials.IdentityState RefreshIdentity () {
      CognitoAWSCredentials.IdentityState state = null;
      ManualResetEvent waitLock = new ManualResetEvent (false);
      MainThread.EnqueueCoroutine (ContactProvider ((CognitoAWSCredentials.IdentityState refreshedState) => {
        state = refreshedState;
        waitLock.Set ();
      }));
      waitLock.WaitOne ();
      waitLock.Close ();
      return state;
    }

    IEnumerator ContactProvider (Action<CognitoAWSCredentials.IdentityState> callback) {
      WWWForm form = new WWWForm ();

      form.AddField ("user_id", login);
      WWW w = new WWW (Constants.WEB_SERVICE.SESSION_REFRESH, form);
      yield return w;

      // The callback runs with the parsed state on success; on a request error it runs with
      // null so RefreshIdentity stops waiting.
      if (string.IsNullOrEmpty (w.error)) {
        // Parse the credentials and set them as our own
        JSONNode data = JSON.Parse (w.text);
        string identityId = data ["identity_id"].Value;
        string token = data ["token"].Value;
        CognitoAWSCredentials.IdentityState state = new CognitoAWSCredentials.IdentityState (identityId, Constants.AWS.COGNITO.DEVELOPER_PROVIDER_NAME, token, false);
        callback (state);
      } else {
        callback (null);
      }
      w.Dispose ();
    }
  }
}
