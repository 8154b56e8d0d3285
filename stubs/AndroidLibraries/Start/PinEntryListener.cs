// Stand-in of PinEntryEditText's listener: once the typed PIN has its full length (4, the widget's default), the listener gets it.
namespace Com.Alimuzaffar.Lib.Pin
{
	public partial class PinEntryEditText
	{
		IOnPinEnteredListener pinListener;

		public void SetOnPinEnteredListener(IOnPinEnteredListener l)
		{
			if (pinListener == null)
				TextChanged += (s, e) =>
				{
					if (Text.Length == 4)
						pinListener?.OnPinEntered(new Java.Lang.String(Text));
				};
			pinListener = l;
		}
	}
}
