// Namespaces that files of the core import although nothing in them is used.
namespace RalroLix.Mobile.Core.Models { }
namespace RalroLix.Mobile.Core.Platform { }
namespace RalroLix.Droid.Core.Platform { }
namespace RalroLix.Mobile.Foundation.Settings { }
namespace RalroLix.Forms.Shared { }
namespace RALROLIX { }
namespace Android.Develop.Localization { }
namespace Android.Support.V7.Widget.Helper { }
