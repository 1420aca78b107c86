// Stand-in for the AWS SDK's S3 client (Amazon.S3, .Model) as the game calls it: post, get, list
// and delete objects in the bucket folders of the S3 replacement
// (stubs/Services/Backends/S3Store.cs). The callback runs at once on the calling thread.
using System;
using System.Collections.Generic;
using System.IO;
using Amazon.Runtime;
using Amazon.S3.Model;
using ServiceStandIns;

namespace Amazon.S3
{
	public interface IAmazonS3
	{
		void PostObjectAsync(PostObjectRequest request, AmazonServiceCallback<PostObjectRequest, PostObjectResponse> callback);
		void GetObjectAsync(string bucketName, string key, AmazonServiceCallback<GetObjectRequest, GetObjectResponse> callback);
		void ListObjectsAsync(ListObjectsRequest request, AmazonServiceCallback<ListObjectsRequest, ListObjectsResponse> callback);
		void DeleteObjectsAsync(DeleteObjectsRequest request, AmazonServiceCallback<DeleteObjectsRequest, DeleteObjectsResponse> callback);
	}

	/// <summary>The stored objects are private to this machine whatever the ACL asks.</summary>
	public sealed class S3CannedACL
	{
		public static readonly S3CannedACL Private = new S3CannedACL();
	}

	public class AmazonS3Client : IAmazonS3
	{
		/// <summary>
		/// The credentials and region are ignored here; the SDK's client signs its requests with
		/// the credentials and sends them to that region's endpoint.
		/// </summary>
		public AmazonS3Client(AWSCredentials credentials, RegionEndpoint region)
		{
		}

		public void PostObjectAsync(PostObjectRequest request, AmazonServiceCallback<PostObjectRequest, PostObjectResponse> callback)
		{
			Answer(callback, delegate
			{
				MemoryStream content = new MemoryStream();
				request.InputStream.CopyTo(content);
				S3Store.Put(request.Bucket, request.Key, content.ToArray());
				return new PostObjectResponse();
			});
		}

		public void GetObjectAsync(string bucketName, string key, AmazonServiceCallback<GetObjectRequest, GetObjectResponse> callback)
		{
			Answer(callback, delegate
			{
				byte[] content = S3Store.Get(bucketName, key);
				// A missing key throws FileNotFoundException here, where the SDK gives an
				// AmazonS3Exception with the NoSuchKey error code.
				if (content == null)
					throw new FileNotFoundException("NoSuchKey: The specified key does not exist.", key);
				return new GetObjectResponse { ResponseStream = new MemoryStream(content) };
			});
		}

		public void ListObjectsAsync(ListObjectsRequest request, AmazonServiceCallback<ListObjectsRequest, ListObjectsResponse> callback)
		{
			// All matching keys come back in one response, where S3 returns at most 1000 keys per
			// call.
			Answer(callback, () => new ListObjectsResponse { S3Objects = S3Store.List(request.BucketName, request.Prefix ?? string.Empty) });
		}

		public void DeleteObjectsAsync(DeleteObjectsRequest request, AmazonServiceCallback<DeleteObjectsRequest, DeleteObjectsResponse> callback)
		{
			Answer(callback, delegate
			{
				foreach (KeyVersion key in request.Objects)
					S3Store.Delete(request.BucketName, key.Key);
				return new DeleteObjectsResponse();
			});
		}

		static void Answer<TRequest, TResponse>(AmazonServiceCallback<TRequest, TResponse> callback, Func<TResponse> operation)
		{
			AmazonServiceResult<TRequest, TResponse> result = new AmazonServiceResult<TRequest, TResponse>();
			try
			{
				result.Response = operation();
			}
			catch (Exception e)
			{
				result.Exception = e;
			}
			callback(result);
		}
	}
}

namespace Amazon.S3.Model
{
	public class PostObjectRequest
	{
		public string Bucket { get; set; }
		public string Key { get; set; }
		public Stream InputStream { get; set; }
		public S3CannedACL CannedACL { get; set; }
	}

	public class PostObjectResponse
	{
	}

	public class GetObjectRequest
	{
	}

	public class GetObjectResponse
	{
		public Stream ResponseStream { get; set; }
	}

	public class ListObjectsRequest
	{
		public string BucketName { get; set; }
		public string Prefix { get; set; }
	}

	public class ListObjectsResponse
	{
		public List<S3Object> S3Objects { get; set; }
	}

	public class S3Object
	{
		public string Key { get; set; }
		public DateTime LastModified { get; set; }
		public long Size { get; set; }
	}

	public class DeleteObjectsRequest
	{
		public string BucketName { get; set; }
		public List<KeyVersion> Objects { get; set; }
	}

	public class KeyVersion
	{
		public string Key { get; set; }
	}

	public class DeleteObjectsResponse
	{
	}
}
