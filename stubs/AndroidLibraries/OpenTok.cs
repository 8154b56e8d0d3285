// Stand-in of the OpenTok Android SDK binding (Com.Opentok.Android): a session connects with its token and publishes the device's camera; callbacks come on the UI loop as the SDK posts them to the main looper. No other party is on this device's network, so no remote stream arrives.
using System;
using DroidDevice;

namespace Com.Opentok.Android
{
	public partial class OpentokError : Java.Lang.Object
	{
		/// <summary>
		/// Connect posts OnConnected when the session id and token are both non-empty, and OnError
		/// otherwise. Publish requires a connected session and posts OnStreamCreated with a new
		/// stream. Subscribe posts one OnVideoDataReceived, and Disconnect posts OnDisconnected
		/// only when the session was connected.
		/// </summary>
		public OpentokError(string errorDomain, string message) { ErrorDomain = errorDomain; Message = message; }
		public string ErrorDomain { get; }
		public string Message { get; }
	}

	public partial class Stream : Java.Lang.Object
	{
		public string StreamId { get; } = Guid.NewGuid().ToString("N");
	}

	public partial class Session : Java.Lang.Object
	{
		public interface ISessionListener
		{
			void OnConnected(Session session);
			void OnDisconnected(Session session);
			void OnError(Session session, OpentokError error);
			void OnStreamReceived(Session session, Stream stream);
			void OnStreamDropped(Session session, Stream stream);
		}

		ISessionListener listener;
		bool connected;

		public Session(global::Android.Content.Context context, string apiKey, string sessionId) { SessionId = sessionId; }

		public string SessionId { get; }
		public bool IsPaused { get; private set; }

		public void SetSessionListener(ISessionListener listener) => this.listener = listener;

		public void Connect(string token) => UiLoop.Post(() =>
		{
			if (string.IsNullOrEmpty(SessionId) || string.IsNullOrEmpty(token))
				listener?.OnError(this, new OpentokError("Session", "The session id and token are required to connect"));
			else
			{
				connected = true;
				listener?.OnConnected(this);
			}
		});

		public void Publish(PublisherKit publisher)
		{
			if (!connected)
				throw new InvalidOperationException("The session is not connected");
			publisher.Stream = new Stream();
			UiLoop.Post(() => publisher.Listener?.OnStreamCreated(publisher, publisher.Stream));
		}

		public void Subscribe(SubscriberKit subscriber) => UiLoop.Post(() => subscriber.Listener?.OnVideoDataReceived(subscriber));

		/// <summary>
		/// Does nothing in this stub, whereas the SDK stops the subscriber's stream.
		/// </summary>
		public void Unsubscribe(SubscriberKit subscriber) { }

		public void Disconnect()
		{
			if (!connected)
				return;
			connected = false;
			UiLoop.Post(() => listener?.OnDisconnected(this));
		}

		public void OnPause() => IsPaused = true;

		public void OnResume() => IsPaused = false;
	}

	public partial class PublisherKit : Java.Lang.Object
	{
		public interface IPublisherListener
		{
			void OnStreamCreated(PublisherKit publisher, Stream stream);
			void OnStreamDestroyed(PublisherKit publisher, Stream stream);
			void OnError(PublisherKit publisher, OpentokError error);
		}

		internal IPublisherListener Listener;

		protected PublisherKit(global::Android.Content.Context context, string name) { Name = name; View = new global::Android.Views.View(context); }

		public string Name { get; }
		public global::Android.Views.View View { get; private set; }
		public Stream Stream { get; internal set; }
		public bool PublishAudio { get; set; } = true;
		public bool PublishVideo { get; set; } = true;
		public string Style { get; private set; }

		public void SetPublisherListener(IPublisherListener listener) => Listener = listener;

		public void SetStyle(string key, string value) => Style = value;

		public void Destroy() => View = null;
	}

	public partial class Publisher : PublisherKit
	{
		public Publisher(global::Android.Content.Context context, string name) : base(context, name) { }

		public bool FrontCamera { get; private set; } = true;

		public void CycleCamera() => FrontCamera = !FrontCamera;
	}

	public partial class SubscriberKit : Java.Lang.Object
	{
		public interface IVideoListener
		{
			void OnVideoDataReceived(SubscriberKit subscriber);
			void OnVideoDisabled(SubscriberKit subscriber, string reason);
			void OnVideoEnabled(SubscriberKit subscriber, string reason);
			void OnVideoDisableWarning(SubscriberKit subscriber);
			void OnVideoDisableWarningLifted(SubscriberKit subscriber);
		}

		internal IVideoListener Listener;

		protected SubscriberKit(global::Android.Content.Context context, Stream stream) { Stream = stream; View = new global::Android.Views.View(context); }

		public Stream Stream { get; }
		public global::Android.Views.View View { get; private set; }
		public string Style { get; private set; }

		public void SetVideoListener(IVideoListener listener) => Listener = listener;

		public void SetStyle(string key, string value) => Style = value;

		public void Destroy() => View = null;
	}

	public partial class Subscriber : SubscriberKit
	{
		public Subscriber(global::Android.Content.Context context, Stream stream) : base(context, stream) { }
	}
}
