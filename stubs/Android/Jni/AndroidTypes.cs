// Stand-in of android.os.Parcelable as the bindings use it: its write flags and the invoker of a Java Parcelable.
using System;

namespace Android.OS
{
	[Flags]
	public enum ParcelableWriteFlags { None = 0, ReturnValue = 1 }
}

namespace Android.OS
{
	/// <summary>The peer of a Java Parcelable that has no managed class (JavaCast turns it into the interface it is used as).</summary>
	[Android.Runtime.Register ("android/os/Parcelable", DoNotGenerateAcw = true)]
	internal sealed class IParcelableInvoker : Java.Lang.Object, IParcelable
	{
		public IParcelableInvoker (IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer) { }
	}
}
