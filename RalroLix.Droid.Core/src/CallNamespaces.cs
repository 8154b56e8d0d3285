// Namespaces that the call files import although nothing in them is used.
namespace VoIP.Droid.Calls { }
namespace VoIP.Droid.Controls.Session { }
namespace VideoCalls.Droid { }
namespace Xamarin { }
