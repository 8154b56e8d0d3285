// Namespaces that the chat's files import although nothing in them is used.
namespace RalroLix.Mobile.Foundation.Interfaces { }
namespace Plugin.Permissions.Abstractions { }
namespace Android.Telephony { }
namespace Android.Service.Voice { }
namespace Java.Net { }
namespace RoundedImageViewLibrary { }
