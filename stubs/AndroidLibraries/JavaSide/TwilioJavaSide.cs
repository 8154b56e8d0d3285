// Stand-in of the Java side of Twilio Client (com.twilio.client: Twilio, Device, Connection): devices and calls in memory; listeners are told on the UI loop, as the SDK posts to the main looper.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using DroidDevice;
using Java.Interop;

namespace AndroidLibraries.JavaSides
{
	/// <summary>
	/// Keeps Twilio Client devices and connections in memory behind the Java method signatures that
	/// Register binds. createDevice gives a null handle until initialize has run, and a device is
	/// ready only while its token is non-empty and it has not been released. An outgoing connect
	/// moves the new connection to CONNECTING and then to CONNECTED on two later UI loop turns.
	/// Ring builds an incoming PENDING connection on the newest ready device that has an incoming
	/// intent, then raises IncomingConnection. Every state change goes through Move under the
	/// shared lock, and listeners are called on the UI loop after the lock is released.
	/// </summary>
	[JavaSide]
	public static class TwilioJavaSide
	{
		const string Twilio = "com/twilio/client/Twilio", Device = "com/twilio/client/Device", Connection = "com/twilio/client/Connection";
		const string DeviceState = "com/twilio/client/Device$State", ConnectionState = "com/twilio/client/Connection$State";
		const string ConnectionArg = "(Lcom/twilio/client/Connection;)V";

		static readonly object gate = new object ();
		static readonly List<JavaInstance> devices = new List<JavaInstance> ();
		static bool initialized;

		sealed class DeviceData
		{
			public string Token;
			public bool Ready;
			public IntPtr Listener, IncomingIntent;
			public readonly List<JavaInstance> Connections = new List<JavaInstance> ();
		}

		sealed class ConnectionData
		{
			public IntPtr Parameters, Listener;
			public bool Incoming, Muted;
			public string State = "PENDING";
		}

		/// <summary>The host rang the app: the device's incoming PendingIntent and the fill-in intent carrying the device and the connection as extras.</summary>
		public static event Action<PendingIntent, Intent> IncomingConnection;

		public static void Register ()
		{
			JavaSide.RegisterEnum (DeviceState, "PENDING", "READY", "BUSY", "OFFLINE");
			JavaSide.RegisterEnum (ConnectionState, "PENDING", "CONNECTING", "CONNECTED", "DISCONNECTED");

			JavaSide.Register (Twilio, "initialize.(Landroid/content/Context;Lcom/twilio/client/Twilio$InitListener;)V", (self, a) => Initialize ((IntPtr) a [1]));
			JavaSide.Register (Twilio, "isInitialized.()Z", (self, a) => initialized);
			JavaSide.Register (Twilio, "shutdown.()V", (self, a) => Shutdown ());
			JavaSide.Register (Twilio, "createDevice.(Ljava/lang/String;Lcom/twilio/client/DeviceListener;)Lcom/twilio/client/Device;", (self, a) => CreateDevice (JavaSide.GetString ((IntPtr) a [0]), (IntPtr) a [1]));

			JavaSide.Register (Device, "getState.()Lcom/twilio/client/Device$State;", (self, a) => JavaSide.EnumConstant (DeviceState, self.State<DeviceData> ().Ready ? "READY" : "OFFLINE"));
			JavaSide.Register (Device, "connect.(Ljava/util/Map;Lcom/twilio/client/ConnectionListener;)Lcom/twilio/client/Connection;", (self, a) => Connect (self, (IntPtr) a [0], (IntPtr) a [1]));
			JavaSide.Register (Device, "disconnectAll.()V", (self, a) => DisconnectAll (self));
			JavaSide.Register (Device, "setDeviceListener.(Lcom/twilio/client/DeviceListener;)V", (self, a) => self.State<DeviceData> ().Listener = (IntPtr) a [0]);
			JavaSide.Register (Device, "setIncomingIntent.(Landroid/app/PendingIntent;)V", (self, a) => self.State<DeviceData> ().IncomingIntent = (IntPtr) a [0]);
			JavaSide.Register (Device, "release.()V", (self, a) => Release (self));
			JavaSide.Register (Device, "getCapabilityToken.()Ljava/lang/String;", (self, a) => JavaSide.NewString (self.State<DeviceData> ().Token));

			JavaSide.Register (Connection, "accept.()V", (self, a) => Move (self, "PENDING", "CONNECTED", "onConnected", self.State<ConnectionData> ().Incoming));
			JavaSide.Register (Connection, "reject.()V", (self, a) => Move (self, "PENDING", "DISCONNECTED", "onDisconnected", self.State<ConnectionData> ().Incoming));
			JavaSide.Register (Connection, "ignore.()V", (self, a) => Move (self, "PENDING", "DISCONNECTED", null, self.State<ConnectionData> ().Incoming));
			JavaSide.Register (Connection, "disconnect.()V", (self, a) => Move (self, null, "DISCONNECTED", "onDisconnected", true));
			JavaSide.Register (Connection, "isMuted.()Z", (self, a) => self.State<ConnectionData> ().Muted);
			JavaSide.Register (Connection, "setMuted.(Z)V", (self, a) => self.State<ConnectionData> ().Muted = (bool) a [0]);
			JavaSide.Register (Connection, "getState.()Lcom/twilio/client/Connection$State;", (self, a) => JavaSide.EnumConstant (ConnectionState, self.State<ConnectionData> ().State));
			JavaSide.Register (Connection, "getParameters.()Ljava/util/Map;", (self, a) => self.State<ConnectionData> ().Parameters);
			JavaSide.Register (Connection, "isIncoming.()Z", (self, a) => self.State<ConnectionData> ().Incoming);
			JavaSide.Register (Connection, "setConnectionListener.(Lcom/twilio/client/ConnectionListener;)V", (self, a) => self.State<ConnectionData> ().Listener = (IntPtr) a [0]);
		}

		/// <summary>Rings the app with an incoming call on the newest ready device that has an incoming intent; false when there is none.</summary>
		public static bool Ring (IDictionary<string, string> parameters)
		{
			JavaInstance device;
			lock (gate)
				device = devices.LastOrDefault (d => d.State<DeviceData> ().Ready && d.State<DeviceData> ().IncomingIntent != IntPtr.Zero);
			if (device == null)
				return false;
			var connection = NewConnection (device, parameters, IntPtr.Zero, true);
			var fillIn = new Intent ();
			fillIn.PutExtra ("com.twilio.client.Device", JavaSide.Peer<IParcelable> (device.Handle));
			fillIn.PutExtra ("com.twilio.client.Connection", JavaSide.Peer<IParcelable> (connection.Handle));
			IncomingConnection?.Invoke (JavaSide.Peer<PendingIntent> (device.State<DeviceData> ().IncomingIntent), fillIn);
			return true;
		}

		static object Initialize (IntPtr listener)
		{
			initialized = true;
			if (listener != IntPtr.Zero)
				UiLoop.Post (() => JavaSide.Call (listener, "onInitialized", "()V"));
			return null;
		}

		static object Shutdown ()
		{
			JavaInstance[] all;
			lock (gate) {
				all = devices.ToArray ();
				devices.Clear ();
				initialized = false;
			}
			foreach (var d in all)
				Release (d);
			return null;
		}

		static object CreateDevice (string token, IntPtr listener)
		{
			if (!initialized)
				return IntPtr.Zero;
			var device = JavaSide.NewObject (Device);
			var data = device.State<DeviceData> ();
			data.Token = token;
			data.Ready = !string.IsNullOrEmpty (token);
			data.Listener = listener;
			lock (gate)
				devices.Add (device);
			return device.Handle;
		}

		static object Connect (JavaInstance device, IntPtr parameters, IntPtr listener)
		{
			if (!device.State<DeviceData> ().Ready)
				return IntPtr.Zero;
			var connection = NewConnection (device, JavaSide.Find (parameters)?.Value as IDictionary<string, string>, listener, false);
			UiLoop.Post (() => {
				if (Move (connection, "PENDING", "CONNECTING", "onConnecting", true))
					UiLoop.Post (() => Move (connection, "CONNECTING", "CONNECTED", "onConnected", true));
			});
			return connection.Handle;
		}

		static JavaInstance NewConnection (JavaInstance device, IDictionary<string, string> parameters, IntPtr listener, bool incoming)
		{
			var connection = JavaSide.NewObject (Connection);
			var data = connection.State<ConnectionData> ();
			var map = JavaSide.NewObject ("java/util/HashMap");
			map.Value = new Dictionary<string, string> (parameters ?? new Dictionary<string, string> ());
			data.Parameters = map.Handle;
			data.Listener = listener;
			data.Incoming = incoming;
			lock (gate)
				device.State<DeviceData> ().Connections.Add (connection);
			return connection;
		}

		/// <summary>Moves a connection from one state (any but disconnected when from is null) to another; its listener is told on the UI loop.</summary>
		static bool Move (JavaInstance connection, string from, string to, string callback, bool allowed)
		{
			var data = connection.State<ConnectionData> ();
			lock (gate) {
				if (!allowed || data.State == "DISCONNECTED" || (from != null && data.State != from))
					return false;
				data.State = to;
			}
			var listener = data.Listener;
			if (callback != null && listener != IntPtr.Zero)
				UiLoop.Post (() => JavaSide.Call (listener, callback, ConnectionArg, connection.Handle));
			return true;
		}

		static object DisconnectAll (JavaInstance device)
		{
			JavaInstance[] open;
			lock (gate)
				open = device.State<DeviceData> ().Connections.ToArray ();
			foreach (var c in open)
				Move (c, null, "DISCONNECTED", "onDisconnected", true);
			return null;
		}

		static object Release (JavaInstance device)
		{
			device.State<DeviceData> ().Ready = false;
			return DisconnectAll (device);
		}
	}
}
