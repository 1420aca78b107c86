// Stand-in for Amazon Cognito developer-authenticated identities (Amazon.CognitoIdentity), a
// sign-in service that can't be had here: it gives the identity id for a token that the account
// web service stand-in issued, and refuses any other token.
using System;
using System.Threading;
using Amazon.Runtime;
using ServiceStandIns;

namespace Amazon.CognitoIdentity
{
	public class AmazonCognitoIdentityResult<T>
	{
		public T Response { get; set; }
		public Exception Exception { get; set; }
	}

	public delegate void AmazonCognitoIdentityCallback<T>(AmazonCognitoIdentityResult<T> result);

	public abstract class CognitoAWSCredentials : AWSCredentials
	{
		IdentityState identity;

		public CognitoAWSCredentials(string identityPoolId, RegionEndpoint region)
		{
		}

		/// <summary>Not kept: the developer-authenticated RefreshIdentity fetches the identity and its own token.</summary>
		public void AddLogin(string providerName, string token)
		{
		}

		/// <summary>
		/// Finds the identity on a worker thread, as the SDK does, since RefreshIdentity may wait for
		/// the main thread; the callback runs in a later frame on the main thread.
		/// </summary>
		public void GetIdentityIdAsync(AmazonCognitoIdentityCallback<string> callback)
		{
			MainThreadDispatcher.Ensure();
			Interlocked.Increment(ref UnityEngine.Loop.backgroundCalls);
			ThreadPool.QueueUserWorkItem(delegate
			{
				AmazonCognitoIdentityResult<string> result = new AmazonCognitoIdentityResult<string>();
				try
				{
					IdentityState state = identity ?? RefreshIdentity();
					if (state == null || !AccountService.IsIssued(state.IdentityId, state.LoginToken))
						throw new UnauthorizedAccessException("NotAuthorizedException: Invalid login token.");
					identity = state;
					result.Response = state.IdentityId;
				}
				catch (Exception e)
				{
					result.Exception = e;
				}
				MainThreadDispatcher.Post(() =>
				{
					Interlocked.Decrement(ref UnityEngine.Loop.backgroundCalls);
					callback(result);
				});
			});
		}

		public void Clear()
		{
			identity = null;
		}

		/// <summary>The identity and the login token that the game's own provider hands out.</summary>
		protected abstract IdentityState RefreshIdentity();

		public class IdentityState
		{
			public IdentityState(string identityId, string providerName, string token, bool fromCache)
			{
				IdentityId = identityId;
				LoginToken = token;
			}

			public string IdentityId { get; private set; }
			public string LoginToken { get; private set; }
		}
	}
}
