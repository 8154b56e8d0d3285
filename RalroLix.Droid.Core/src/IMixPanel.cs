/*
 * Contract for user session calls keyed by user id: log in, create, and log out.
 */
namespace RalroLix.Droid.Core
{
    using Android.Content;

    using Mixpanel;

    public interface IMixPanel
    {
        void LoginUser(string userId);

        void CreateUser(string userId);

        void LogoutUser();
    }
}
