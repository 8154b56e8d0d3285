// Stand-in of the Google Maps binding (Android.Gms.Maps): a map view whose map keeps its camera, type, gestures and markers, and shows them as one line of text (no tiles are drawn).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Android.Content;
using Android.Gms.Maps.Model;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace Android.Gms.Maps
{
	public partial interface IOnMapReadyCallback : IJavaObject
	{
		void OnMapReady(GoogleMap googleMap);
	}

	public static partial class MapsInitializer
	{
		public static bool IsInitialized { get; private set; }

		public static void Initialize(Context context) => IsInitialized = true;
	}

	public partial class CameraUpdate : Java.Lang.Object
	{
		internal LatLng Target;
		internal float Zoom;
	}

	public static partial class CameraUpdateFactory
	{
		/// <summary>
		/// This stub builds the update without any initialization. Google Maps instead throws when
		/// CameraUpdateFactory is used before the maps library is initialized.
		/// </summary>
		public static CameraUpdate NewLatLngZoom(LatLng latLng, float zoom) => new CameraUpdate { Target = latLng, Zoom = zoom };
	}

	public partial class UiSettings : Java.Lang.Object
	{
		public bool AllGesturesEnabled { get; private set; } = true;

		public void SetAllGesturesEnabled(bool enabled) => AllGesturesEnabled = enabled;
	}

	public partial class GoogleMap : Java.Lang.Object
	{
		public const int MapTypeNormal = 1;
		readonly MapView view;
		readonly List<Marker> markers = new List<Marker>();
		IOnMapClickListener clickListener;

		internal GoogleMap(MapView view) { this.view = view; }

		public UiSettings UiSettings { get; } = new UiSettings();
		public int MapType { get; set; } = MapTypeNormal;
		public LatLng CameraTarget { get; private set; } = new LatLng(0, 0);
		public float CameraZoom { get; private set; }
		public IReadOnlyList<Marker> Markers => markers;

		public void SetOnMapClickListener(IOnMapClickListener listener) => clickListener = listener;

		public void MoveCamera(CameraUpdate update)
		{
			CameraTarget = update.Target;
			CameraZoom = update.Zoom;
			view.Show(this);
		}

		public Marker AddMarker(MarkerOptions options)
		{
			// A MarkerOptions with no position set is added here with a null position. Google Maps
			// instead throws IllegalArgumentException for a missing position.
			var marker = new Marker(options.Position, options.Title);
			markers.Add(marker);
			view.Show(this);
			return marker;
		}

		/// <summary>A tap on the map: the listener hears where it landed (the camera's centre).</summary>
		internal bool Tap()
		{
			clickListener?.OnMapClick(CameraTarget);
			return clickListener != null;
		}

		public partial interface IOnMapClickListener : IJavaObject
		{
			void OnMapClick(LatLng point);
		}
	}

	/// <summary>The map is made by OnCreate and handed to GetMapAsync's callback on the UI thread (at once when asked there); a tap goes to the map's click listener.</summary>
	[Register("com/google/android/gms/maps/MapView", DoNotGenerateAcw = true)]
	public partial class MapView : FrameLayout
	{
		GoogleMap map;
		TextView label;

		public MapView(Context context) : base(context) { }
		public MapView(Context context, IAttributeSet attrs) : base(context, attrs) { }
		protected MapView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

		public bool IsResumed { get; private set; }

		public void OnCreate(Android.OS.Bundle savedInstanceState)
		{
			map ??= new GoogleMap(this);
			Click += (s, e) => map.Tap();
		}

		public void GetMapAsync(IOnMapReadyCallback callback)
		{
			if (map == null)
				throw new Java.Lang.RuntimeException("MapView.OnCreate was not called");
			if (Android.OS.Looper.MyLooper() == Android.OS.Looper.MainLooper)
				callback.OnMapReady(map);
			else
				Post(() => callback.OnMapReady(map));
		}

		public void OnResume() => IsResumed = true;
		public void OnPause() => IsResumed = false;

		internal void Show(GoogleMap m)
		{
			if (label == null)
				AddView(label = new TextView(Context));
			var at = m.CameraTarget == null ? "" : string.Format(CultureInfo.InvariantCulture, "map at {0:0.####},{1:0.####} zoom {2}", m.CameraTarget.Latitude, m.CameraTarget.Longitude, m.CameraZoom);
			label.Text = string.Join("; ", new[] { at }.Concat(m.Markers.Select(k => "marker " + (k.Title ?? string.Format(CultureInfo.InvariantCulture, "{0:0.####},{1:0.####}", k.Position.Latitude, k.Position.Longitude)))));
		}
	}
}

namespace Android.Gms.Maps.Model
{
	public sealed partial class LatLng : Java.Lang.Object
	{
		/// <summary>
		/// This stub keeps both values exactly as given. The Maps LatLng instead clamps latitude to
		/// -90..90 and wraps longitude into -180..180.
		/// </summary>
		public LatLng(double latitude, double longitude)
		{
			Latitude = latitude;
			Longitude = longitude;
		}

		public double Latitude { get; }
		public double Longitude { get; }
	}

	public sealed partial class MarkerOptions : Java.Lang.Object
	{
		public LatLng Position { get; private set; }
		public string Title { get; private set; }

		public MarkerOptions SetPosition(LatLng position)
		{
			Position = position;
			return this;
		}

		public MarkerOptions SetTitle(string title)
		{
			Title = title;
			return this;
		}
	}

	public sealed partial class Marker : Java.Lang.Object
	{
		internal Marker(LatLng position, string title)
		{
			Position = position;
			Title = title;
		}

		public LatLng Position { get; }
		public string Title { get; }
	}
}
