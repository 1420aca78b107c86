// Replacement for Amazon S3 and the CloudFront distribution in front of it: each bucket is a folder
// under services/s3/ in the data folder, each object a file at its key. An asset bundle is a folder
// of assets named like a file (with an extension, e.g. "h_room.m"): it is listed as one object and
// served through CloudFront as a bundle (see UnityEngine.AssetBundle).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Amazon.S3.Model;

namespace ServiceStandIns
{
	public static class S3Store
	{
		/// <summary>The bucket that the CloudFront distribution serves; the start program sets it.</summary>
		public static string CloudFrontBucket;

		/// <summary>
		/// A folder whose bucket folders fill a bucket that the data folder does not hold yet (the
		/// bundles the game ships with); the start program sets it.
		/// </summary>
		public static string SeedFolder;

		static readonly object sync = new object();

		public static void Put(string bucket, string key, byte[] content)
		{
			lock (sync)
			{
				string path = PathOf(bucket, key);
				Directory.CreateDirectory(Path.GetDirectoryName(path));
				File.WriteAllBytes(path, content);
			}
		}

		/// <summary>The file object's content, or null when the bucket has no such file.</summary>
		public static byte[] Get(string bucket, string key)
		{
			lock (sync)
			{
				string path = PathOf(bucket, key);
				return File.Exists(path) ? File.ReadAllBytes(path) : null;
			}
		}

		public static List<S3Object> List(string bucket, string prefix)
		{
			lock (sync)
			{
				List<S3Object> objects = new List<S3Object>();
				string root = Root(bucket);
				if (Directory.Exists(root))
					Collect(root, root, objects);
				return objects.Where(o => o.Key.StartsWith(prefix, StringComparison.Ordinal))
					.OrderBy(o => o.Key, StringComparer.Ordinal).ToList();
			}
		}

		public static void Delete(string bucket, string key)
		{
			lock (sync)
			{
				string path = PathOf(bucket, key);
				if (File.Exists(path))
					File.Delete(path);
				else if (IsBundle(path))
					Directory.Delete(path, true);
			}
		}

		internal static Reply ServeCloudFront(string path)
		{
			if (CloudFrontBucket == null)
				return Reply.Failed(502, "Bad Gateway");
			string key = path.TrimStart('/');
			string folder = PathOf(CloudFrontBucket, key);
			if (IsBundle(folder))
				return new Reply { BundleFolder = folder };
			byte[] content = Get(CloudFrontBucket, key);
			return content == null ? Reply.Failed(404, "Not Found") : new Reply { Body = content };
		}

		static void Collect(string root, string folder, List<S3Object> objects)
		{
			foreach (string file in Directory.GetFiles(folder))
				objects.Add(new S3Object { Key = KeyOf(root, file), LastModified = File.GetLastWriteTimeUtc(file), Size = new FileInfo(file).Length });
			foreach (string directory in Directory.GetDirectories(folder))
			{
				if (!IsBundle(directory))
				{
					Collect(root, directory, objects);
					continue;
				}
				string[] files = Directory.GetFiles(directory, "*", SearchOption.AllDirectories);
				DateTime modified = files.Select(File.GetLastWriteTimeUtc).DefaultIfEmpty(Directory.GetLastWriteTimeUtc(directory)).Max();
				objects.Add(new S3Object { Key = KeyOf(root, directory), LastModified = modified, Size = files.Sum(file => new FileInfo(file).Length) });
			}
		}

		static bool IsBundle(string path)
		{
			return Directory.Exists(path) && Path.HasExtension(path);
		}

		static string KeyOf(string root, string path)
		{
			return Path.GetRelativePath(root, path).Replace(Path.DirectorySeparatorChar, '/');
		}

		static string PathOf(string bucket, string key)
		{
			return Path.Combine(Root(bucket), key.Replace('/', Path.DirectorySeparatorChar));
		}

		/// <summary>The bucket's folder, first filled from the seed folder when it has that bucket.</summary>
		static string Root(string bucket)
		{
			string root = DataFolder.Get("s3", bucket);
			string seed = SeedFolder == null ? null : Path.Combine(SeedFolder, bucket);
			if (!Directory.Exists(root) && seed != null && Directory.Exists(seed))
			{
				foreach (string file in Directory.GetFiles(seed, "*", SearchOption.AllDirectories))
				{
					string target = Path.Combine(root, Path.GetRelativePath(seed, file));
					Directory.CreateDirectory(Path.GetDirectoryName(target));
					File.Copy(file, target);
				}
			}
			return root;
		}
	}
}
