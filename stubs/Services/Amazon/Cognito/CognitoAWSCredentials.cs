// Stand-in for Amazon Cognito developer-authenticated identities (Amazon.CognitoIdentity), a
// sign-in service that can't be had here: it gives the identity id for a token that the account
// web service stand-in issued, and refuses any other token.
using System;
using System.Collections.Generic;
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

	public class CognitoAWSCredentials : AWSCredentials
	{
		readonly Dictionary<string, string> logins = new Dictionary<string, string>();
		IdentityState identity;

		public CognitoAWSCredentials(string identityPoolId, RegionEndpoint region)
		{
		}

		public void AddLogin(string providerName, string token)
		{
			logins[providerName] = token;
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
			logins.Clear();
		}

		/// <summary>The identity of the login token that AddLogin gave.</summary>
		protected virtual IdentityState RefreshIdentity()
		{
			foreach (KeyValuePair<string, string> login in logins)
				return new IdentityState(AccountService.IdentityOf(login.Value), login.Key, login.Value, false);
			return null;
		}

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
