/*
 * Event data for the stages of a connection's life: each type wraps the IConnection it concerns,
 * set once in its constructor and only read back through a getter, so the data never changes after
 * the event is raised. The error kind also carries a numeric code and a message.
 */
using System;

namespace TwilioClient.Android
{
	public class ConnectedEventArgs : EventArgs
	{

		IConnection connection;

		public ConnectedEventArgs (IConnection connection)
		{
			this.connection = connection;
		}

		public IConnection Connection {
			get {
				return this.connection;
			}
		}
	}

	public class ConnectingEventArgs : EventArgs
	{

		IConnection connection;

		public ConnectingEventArgs (IConnection connection)
		{
			this.connection = connection;
		}

		public IConnection Connection {
			get {
				return this.connection;
			}
		}
	}

	public class DisconnectedEventArgs : EventArgs
	{

		IConnection connection;

		public DisconnectedEventArgs (IConnection connection)
		{
			this.connection = connection;
		}

		public IConnection Connection {
			get {
				return this.connection;
			}
		}
	}

	public class DisconnectedWithErrorEventArgs : EventArgs
	{

		IConnection connection;

		/// <summary>
		/// Stored exactly as passed in: no range is checked, and a null message stays null.
		/// </summary>
		int errorCode;

		string errorMessage;

		public DisconnectedWithErrorEventArgs (IConnection connection, int errorCode, string errorMessage)
		{
			this.connection = connection;
			this.errorCode = errorCode;
			this.errorMessage = errorMessage;
		}

		public IConnection Connection {
			get {
				return this.connection;
			}
		}

		public int ErrorCode {
			get {
				return this.errorCode;
			}
		}

		public string ErrorMessage {
			get {
				return this.errorMessage;
			}
		}
	}
}
