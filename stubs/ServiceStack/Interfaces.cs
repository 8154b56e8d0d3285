// Stand-in for the parts of ServiceStack.Interfaces and ServiceStack.Client's DTOs that the code uses (request markers, routes, ResponseStatus, auth DTOs, WebServiceException).
using System;
using System.Collections.Generic;

namespace ServiceStack
{
	public interface IReturn
	{
	}

	public interface IReturn<T> : IReturn
	{
	}

	public interface IPost
	{
	}

	public interface IHasResponseStatus
	{
		ResponseStatus ResponseStatus { get; set; }
	}

	/// <summary>
	/// Carries only ErrorCode and Message, while ServiceStack's ResponseStatus also has StackTrace,
	/// Errors and Meta, so any field errors in a response are dropped when this stub reads it.
	/// </summary>
	public class ResponseStatus
	{
		public string ErrorCode { get; set; }
		public string Message { get; set; }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
	public class RouteAttribute : Attribute
	{
		public RouteAttribute(string path) : this(path, null)
		{
		}

		public RouteAttribute(string path, string verbs)
		{
			Path = path;
			Verbs = verbs;
		}

		public string Path { get; set; }
		public string Verbs { get; set; }
	}

	[Route("/auth")]
	[Route("/auth/{provider}")]
	public class Authenticate : IReturn<AuthenticateResponse>, IPost
	{
		public string provider { get; set; }
		public string UserName { get; set; }
		public string Password { get; set; }
		public bool? RememberMe { get; set; }
	}

	public class AuthenticateResponse : IHasResponseStatus
	{
		public string UserId { get; set; }
		public string SessionId { get; set; }
		public string UserName { get; set; }
		public string DisplayName { get; set; }
		public string BearerToken { get; set; }
		public Dictionary<string, string> Meta { get; set; }
		public ResponseStatus ResponseStatus { get; set; }
	}

	[Route("/register")]
	public class Register : IReturn<RegisterResponse>, IPost
	{
		public string FirstName { get; set; }
		public string LastName { get; set; }
		public string UserName { get; set; }
		public string DisplayName { get; set; }
		public string Email { get; set; }
		public string Password { get; set; }
		public bool? AutoLogin { get; set; }
	}

	public class RegisterResponse : IHasResponseStatus
	{
		public string UserId { get; set; }
		public string SessionId { get; set; }
		public string UserName { get; set; }
		public string BearerToken { get; set; }
		public ResponseStatus ResponseStatus { get; set; }
	}

	public class WebServiceException : Exception
	{
		public WebServiceException(string message) : base(message)
		{
		}

		public int StatusCode { get; set; }
		public string StatusDescription { get; set; }
		public object ResponseDto { get; set; }
		public ResponseStatus ResponseStatus { get; set; }
		public string ErrorCode => ResponseStatus?.ErrorCode ?? StatusDescription;
		public string ErrorMessage => ResponseStatus?.Message;
	}
}

namespace ServiceStack.DataAnnotations
{
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
	public class IgnoreAttribute : Attribute
	{
	}
}
