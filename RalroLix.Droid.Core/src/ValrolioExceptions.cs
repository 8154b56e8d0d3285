// Errors of the Valrolio chatbot service, thrown by ValrolioClient with the HTTP status and the response body.
using System;

namespace RalroLix.Backend.Service.ServiceModel.Types.Valrolio
{
	public class ValrolioGenericException : Exception
	{
		public ValrolioGenericException(int statusCode, string responseBody) : base($"Valrolio service answered {statusCode}: {responseBody}")
		{
			StatusCode = statusCode;
		}

		public int StatusCode { get; }
	}

	public class ValrolioUnauthorizedException : ValrolioGenericException
	{
		public ValrolioUnauthorizedException(int statusCode, string responseBody) : base(statusCode, responseBody)
		{
		}
	}

	public class ValrolioConversationNotUndoableException : ValrolioGenericException
	{
		public ValrolioConversationNotUndoableException(int statusCode, string responseBody) : base(statusCode, responseBody)
		{
		}
	}
}
