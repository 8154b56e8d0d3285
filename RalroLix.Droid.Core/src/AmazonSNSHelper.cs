// Push registration in SNS: an application endpoint for the device token, kept in the preferences BLL sends, subscribed to one topic per channel (address from ServiceAddresses part "sns").
using System.Threading.Tasks;
using Amazon.Runtime;
using Amazon.SimpleNotificationService;
using Amazon.SimpleNotificationService.Model;

namespace RalroLix.Droid.Core
{
	public static class AmazonSNSHelper
	{
		public static string ServiceUrl = ServiceAddresses.Resolve("https://sns.eu-west-1.amazonaws.com/", "sns");
		static string AccessKey = "YOUR_AWS_ACCESS_KEY";
		static string SecretKey = "YOUR_AWS_SECRET_KEY";

		public static async Task RegisterTokenWithSNS(string token, PushTokenType tokenType, string platformApplicationArn, string customUserData, string[] channels)
		{
			var config = new AmazonSimpleNotificationServiceConfig { ServiceURL = ServiceUrl };
			using (var sns = new AmazonSimpleNotificationServiceClient(new BasicAWSCredentials(AccessKey, SecretKey), config))
			{
				var endpoint = await sns.CreatePlatformEndpointAsync(new CreatePlatformEndpointRequest
				{
					PlatformApplicationArn = platformApplicationArn,
					Token = token,
					CustomUserData = customUserData
				});
				AppPreferencesHelper.Put(tokenType == PushTokenType.VoIPToken ? "SNSVoIPEndPointArn" : "SNSEndPointArn", endpoint.EndpointArn);

				foreach (var channel in channels ?? new string[0])
				{
					var topic = await sns.CreateTopicAsync(channel);
					await sns.SubscribeAsync(topic.TopicArn, "application", endpoint.EndpointArn);
				}
			}
		}
	}
}
