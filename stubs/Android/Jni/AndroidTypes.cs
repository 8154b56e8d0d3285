// Stand-in of android.os.Parcelable's write flags, named by the generated code of the bindings.
using System;

namespace Android.OS
{
	[Flags]
	public enum ParcelableWriteFlags { None = 0, ReturnValue = 1 }
}
