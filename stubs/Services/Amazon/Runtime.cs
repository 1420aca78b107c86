// Stand-in for the AWS SDK's Amazon and Amazon.Runtime parts that the game calls: the region, the
// credentials base, the callback result of the service clients, and the dispatcher that hands a
// worker thread's result to the main thread. Every client here answers in process from the
// replacements in stubs/Services/Backends.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Amazon
{
	public sealed class RegionEndpoint
	{
		public static readonly RegionEndpoint USEast1 = new RegionEndpoint();

		RegionEndpoint()
		{
		}
	}
}

namespace Amazon.Runtime
{
	/// <summary>The credentials a service client is made with.</summary>
	public abstract class AWSCredentials
	{
	}

	/// <summary>What a client hands its callback: the response or the exception.</summary>
	public class AmazonServiceResult<TRequest, TResponse>
	{
		public TResponse Response { get; set; }
		public Exception Exception { get; set; }
	}

	public delegate void AmazonServiceCallback<TRequest, TResponse>(AmazonServiceResult<TRequest, TResponse> responseObject);

	/// <summary>
	/// Runs the callbacks of work done on other threads in a later frame on the main thread, as the
	/// SDK hands its results to the game.
	/// </summary>
	internal class MainThreadDispatcher : MonoBehaviour
	{
		static readonly Queue<Action> pending = new Queue<Action>();
		static MainThreadDispatcher instance;

		/// <summary>Makes the dispatcher's object; call on the main thread.</summary>
		public static void Ensure()
		{
			if (instance == null)
			{
				GameObject holder = new GameObject("AWSMainThreadDispatcher");
				DontDestroyOnLoad(holder);
				instance = holder.AddComponent<MainThreadDispatcher>();
			}
		}

		public static void Post(Action callback)
		{
			lock (pending)
				pending.Enqueue(callback);
		}

		void Update()
		{
			while (true)
			{
				Action callback;
				lock (pending)
				{
					if (pending.Count == 0)
						return;
					callback = pending.Dequeue();
				}
				callback();
			}
		}
	}
}
