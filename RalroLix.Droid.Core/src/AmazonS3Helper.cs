// Media kept in S3: public addresses of objects, uploads and downloads through the AWS SDK (path-style, address from ServiceAddresses part "s3").
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Amazon.Runtime;
using Amazon.S3;
using Amazon.S3.Model;
using Amazon.S3.Transfer;

namespace RalroLix.Droid.Core
{
	/// <summary>
	/// The bucket and service address are shared by the URL builders and by the client, which uses
	/// path-style addressing.
	/// </summary>
	public static class AmazonS3Helper
	{
		public static string BucketName = "ralrolix-media";
		public static string ServiceUrl = ServiceAddresses.Resolve("https://s3.eu-west-1.amazonaws.com/", "s3");
		static string AccessKey = "YOUR_AWS_ACCESS_KEY";
		static string SecretKey = "YOUR_AWS_SECRET_KEY";
		/// <summary>
		/// Created on first use of Client, then reused by each later upload and download.
		/// </summary>
		static AmazonS3Client client;

		static AmazonS3Client Client => client ?? (client = new AmazonS3Client(new BasicAWSCredentials(AccessKey, SecretKey), new AmazonS3Config
		{
			ServiceURL = ServiceUrl.TrimEnd('/'),
			ForcePathStyle = true,
			RequestChecksumCalculation = RequestChecksumCalculation.WHEN_REQUIRED,
			ResponseChecksumValidation = ResponseChecksumValidation.WHEN_REQUIRED
		}));

		public static string GetAWSPublicImageUrl(string key)
		{
			// The trailing slash is trimmed so that exactly one separator joins the parts:
			// service/bucket/key.
			return ServiceUrl.TrimEnd('/') + "/" + BucketName + "/" + key;
		}

		public static string GetAWSPublicVideoUrl(string key)
		{
			// Videos use the same address form as images.
			return GetAWSPublicImageUrl(key);
		}

		/// <summary>"scan.jpg" becomes "scan_{32 hex digits}.jpg".</summary>
		public static string GetUniqueFileName(string fileName)
		{
			return Path.GetFileNameWithoutExtension(fileName) + "_" + Guid.NewGuid().ToString("N") + Path.GetExtension(fileName);
		}

		public static async Task UploadAsync(string filePath, string contentType, string key, S3CannedACL cannedACL, EventHandler<UploadProgressArgs> progress)
		{
			var request = new TransferUtilityUploadRequest
			{
				FilePath = filePath,
				BucketName = BucketName,
				Key = key,
				ContentType = contentType,
				CannedACL = cannedACL
			};
			// The progress handler is optional. It is attached before the upload starts so it sees
			// every event.
			if (progress != null)
				request.UploadProgressEvent += progress;
			// The TransferUtility is disposed after each upload. The shared Client outlives it.
			using (var transfer = new TransferUtility(Client))
			{
				await transfer.UploadAsync(request);
			}
		}

		public static async Task DownloadAsync(string localPath, string key, EventHandler<WriteObjectProgressArgs> progress)
		{
			using (var response = await Client.GetObjectAsync(BucketName, key))
			{
				if (progress != null)
					response.WriteObjectProgressEvent += progress;
				// The handler is attached before writing begins. Append is false, so an existing
				// file at localPath is overwritten.
				await response.WriteResponseStreamToFileAsync(localPath, false, CancellationToken.None);
			}
		}
	}
}
