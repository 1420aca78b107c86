/*
 * Groups cloud settings: a local cache file name, the Cognito identity pool and developer provider
 * name, the S3 address, bucket and folder names, and a CloudFront base address.
 */
namespace Mystic.Config.Constants
{
	public static class AWS
	{
		public static readonly string CACHE = "aws-cache.txt";
		
		public static class COGNITO
		{
			public static readonly string IDENTITY_POOL_ID = "us-east-1:YOUR_IDENTITY_POOL_ID";
			public static readonly string DEVELOPER_PROVIDER_NAME = "mysticmessenger.bellato.example";
		}	
		
		public static class S3
		{
			public static readonly string BASE_URL = "https://s3.amazonaws.com";
			public static readonly string BUCKET = "msg.bellato.example";

			public static class DIRECTORY
			{
				public static readonly string SAVE_DATA = "save-data";
				public static readonly string AB_PREFIX = "asset-bundles";
				/// <summary>
				/// A fixed string rather than one read from the running platform, so its value is
				/// the same wherever the code runs.
				/// </summary>
				public static readonly string PLATFORM = "Android";
			}

			public static class FILE
			{
				public static readonly string PROFILE_PHOTO = "profile-photo.png";
			}
		}

		public static class CLOUDFRONT
		{
			public static readonly string BASE_URL = "https://YOUR_DISTRIBUTION.cloudfront.net";
		}
	}
}
