/*
 * Loads the signed-in user's notifications through BLL each time the pull-to-refresh frame starts
 * a refresh (the base class starts the first one), puts them into the adapter in BindData and
 * counts the unread ones onto the host's tab badge. A tap runs two separate requests, one setting
 * the read flag and one opening a chat notification's consultation. tableItems is the state these
 * paths share; each load replaces it.
 */
using System.Collections.Generic;
using System.Linq;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Views;
using Android.Widget;
using IN.Dormetra.Cube.Views.Ptr;
using RalroLix.Backend.Service.ServiceModel;
using RalroLix.Backend.Service.ServiceModel.Types;
using ServiceStack;

namespace RalroLix.Droid.Core
{
	/// <summary>
	/// The signed-in user's notifications, newest first; unread ones carry a mark and are counted on the badge of the
	/// tab at NotificationTabItemIndex. Tapping one marks the notifications read and opens the consultation it is about.
	/// </summary>
	public abstract class NotificationListFragmentBase : RefreshableFragmentBase
	{
		/// <summary>
		/// GetTabAt in BindData takes this index; left unset it is 0, the first tab.
		/// </summary>
		public int NotificationTabItemIndex { get; set; }

		/// <summary>
		/// The adapter starts on this same empty list, but a load replaces the list, so BindData
		/// must hand the adapter the new one.
		/// </summary>
		protected List<UserNotificationDto> tableItems = new List<UserNotificationDto>();
		protected GenericAdapter<UserNotificationDto> mAdapter;
		protected ListView list;

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			rootView = inflater.Inflate(Resource.Layout.notification_list_fragment, container, false);
			mPtrFrame = rootView.FindViewById<PtrFrameLayout>(Resource.Id.store_house_ptr_frame);
			ConfigurePtrRefresh();

			rootView.FindViewById<TextView>(Resource.Id.emptyTitle).Text = Globalization.LocalizedString("NotificationDZNEmptyTitle");
			// GenericAdapter calls the create lambda only when there is no row to recycle, and the
			// bind lambda sets every field again, so recycled rows show nothing stale.
			mAdapter = new GenericAdapter<UserNotificationDto>(tableItems,
				convertView => inflater.Inflate(Resource.Layout.notification_list_itemlayout, null),
				(convertView, parent, Model) =>
				{
					convertView.FindViewById<TextView>(Resource.Id.tvNotificationText).Text = Model.Message;
					convertView.FindViewById<TextView>(Resource.Id.tvNotificationTime).Text = Model.Date.ToLocalTime().ToString("dd/MM/yy HH:mm");
					// The icon marks the unread ones.
					convertView.FindViewById<ImageView>(Resource.Id.imgViewIcon).Visibility = Model.Read == 0 ? ViewStates.Visible : ViewStates.Invisible;
					return convertView;
				});

			list = rootView.FindViewById<ListView>(Resource.Id.list);
			list.EmptyView = rootView.FindViewById(Resource.Id.empty1);
			list.Adapter = mAdapter;
			// e.Position indexes the list the adapter last drew, so the tapped row and the item
			// match.
			list.ItemClick += (sender, e) => NotificationSelected(mAdapter.Items[e.Position]);
			return rootView;
		}

		public override void OnRefreshBegin(PtrFrameLayout frame)
		{
			BLL.GetUserNotifications(AppPreferencesHelper.GetInt("UserId")).Success(r =>
			{
				// A null result becomes an empty list, so the unread count works and the empty
				// view shows.
				tableItems = r.Results ?? new List<UserNotificationDto>();
				BindData();
				mPtrFrame.RefreshComplete();
			}, true).Error(ex =>
			{
				// The frame is released before the alert; the list keeps the items of the last
				// good load.
				mPtrFrame.RefreshComplete();
				DialogHelper.ShowAlert(Context, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex));
			}, true);
		}

		protected virtual void BindData()
		{
			mAdapter.Items = tableItems;
			mAdapter.NotifyDataSetChanged();

			// Activity is null once the fragment is detached, which a late response can meet; the
			// badge is then skipped. With 3 items read 0, 1, 0 the badge shows 2.
			var tabs = Activity?.FindViewById<TabLayout>(Resource.Id.tabs);
			if (tabs != null)
				TabHelper.UpdateTabBadge(tabs.GetTabAt(NotificationTabItemIndex), tableItems.Count(n => n.Read == 0));
		}

		/// <summary>
		/// The read flag goes to the server for all of the user's notifications (the request names none), then a
		/// consultation's notification ("Chat") opens its chat.
		/// </summary>
		protected virtual void NotificationSelected(UserNotificationDto notification)
		{
			// Only an unread tap sends the request; on success every local item is set read, so
			// the badge drops to 0.
			if (notification.Read == 0)
			{
				BLL.UpdateUserNotificationStatus(AppPreferencesHelper.GetInt("UserId"), true).Success(r =>
				{
					tableItems.ForEach(n => n.Read = 1);
					BindData();
				}, true).Error(ex => Logger.LogException(ex), true);
			}

			// A non-numeric EntityId opens nothing; with "42" the finder asks for consultation 42.
			if (notification.EntityType == "Chat" && int.TryParse(notification.EntityId, out var consultationId))
			{
				BLL.GetConsultaitonSessions(new ConsultationSessionFinder { ConsultationId = consultationId }).Success(r =>
				{
					// The first session found is opened; with none, nothing happens.
					var session = r.Result?.FirstOrDefault();
					if (session != null)
						ClinicHomeListFragmentBase.OpenConsultation(Activity, MainApplicationBase.App.ConsultationChatActivityClass, session);
				}, true).Error(ex => DialogHelper.ShowAlert(Context, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex)), true);
			}
		}
	}
}
