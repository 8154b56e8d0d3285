// Stand-in of the PinEntryEditText binding (Com.Alimuzaffar.Lib.Pin): an edit text that tells its listener once the PIN is complete.
using Android.Content;
using Android.Util;

namespace Com.Alimuzaffar.Lib.Pin
{
	public partial class PinEntryEditText : Android.Widget.EditText
	{
		public partial interface IOnPinEnteredListener : Android.Runtime.IJavaObject
		{
			void OnPinEntered(Java.Lang.ICharSequence str);
		}

		public PinEntryEditText(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}
	}
}
