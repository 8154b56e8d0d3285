using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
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
	/// The consultation list shared by the apps: a segment picks the Filters value, a pull (or a segment change)
	/// loads it through LoadRemoteData and BindData shows it; a tapped row opens ConsultationChatActivityClass with the
	/// session as JSON in the "ViewModel" extra, and the list loads again when the chat returns.
	/// </summary>
	public abstract class ClinicHomeListFragmentBase : RefreshableFragmentBase
	{
		public enum Filters
		{
			WaitingConfirmation,
			Accepted,
			Closed
		}

		public class ConsultBadge
		{
			public string StateTitle { get; set; }
			public Color StateBadgeColor { get; set; }
		}

		public Java.Lang.Class ConsultationChatActivityClass { get; set; }
		public TabLayout TabLayout { get; set; }

		protected List<ConsultationSessionDto> tableItems = new List<ConsultationSessionDto>();
		protected GenericAdapter<ConsultationSessionDto> mAdapter;
		protected ListView list;
		protected RadioGroup segmentedGroup;
		protected View EmptyView;
		protected TextView EmptyTitle;
		protected TextView EmptyDescription;
		protected Filters CurrentFilter;

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			rootView = inflater.Inflate(Resource.Layout.cliniclist_fragment, container, false);
			mPtrFrame = rootView.FindViewById<PtrFrameLayout>(Resource.Id.store_house_ptr_frame);
			ConfigurePtrRefresh();

			list = rootView.FindViewById<ListView>(Resource.Id.list);
			list.ItemClick += (sender, e) => StartActivityForResult(ConsultationIntent(Activity, ConsultationChatActivityClass, mAdapter.Items[e.Position]), 0);
			EmptyView = rootView.FindViewById(Resource.Id.empty1);
			EmptyTitle = rootView.FindViewById<TextView>(Resource.Id.emptyTitle);
			EmptyDescription = rootView.FindViewById<TextView>(Resource.Id.emptyDescription);

			segmentedGroup = rootView.FindViewById<RadioGroup>(Resource.Id.segmentedGroupOptions);
			segmentedGroup.CheckedChange += (sender, e) =>
			{
				if (e.CheckedId == Resource.Id.segment_waiting_confirmation)
					CurrentFilter = Filters.WaitingConfirmation;
				else if (e.CheckedId == Resource.Id.segment_accepted)
					CurrentFilter = Filters.Accepted;
				else if (e.CheckedId == Resource.Id.segment_closed)
					CurrentFilter = Filters.Closed;
				else
					return;

				mPtrFrame.AutoRefresh();
			};

			return rootView;
		}

		/// <summary>
		/// Back from the chat, which may have changed the session (accepted, rejected or ended it): the list and its badge load again.
		/// </summary>
		public override void OnActivityResult(int requestCode, Android.App.Result resultCode, Intent data)
		{
			base.OnActivityResult(requestCode, resultCode, data);
			mPtrFrame.AutoRefresh();
		}

		public override void OnRefreshBegin(PtrFrameLayout frame)
		{
			LoadRemoteData(CurrentFilter, BindData);
		}

		public abstract void LoadRemoteData(Filters filter, Action Callback = null);

		public abstract void BindData();

		public abstract bool isActionRequiredByAppUser(ConsultationState LastState, bool wasExtendedBefore);

		/// <summary>
		/// The state's title and colour: new, open (accepted, extended, or timed out and not yet extended) or closed.
		/// </summary>
		public ConsultBadge GetConsultBadge(ConsultationState LastState, bool wasExtendedBefore)
		{
			switch (LastState)
			{
				case ConsultationState.SessionRequested:
					return new ConsultBadge { StateTitle = Globalization.LocalizedString("BadgeNew"), StateBadgeColor = Color.ParseColor("#f39c12") };
				case ConsultationState.SessionRejected:
				case ConsultationState.SessionEndedByDoctor:
				case ConsultationState.SessionEndedByUser:
					return new ConsultBadge { StateTitle = Globalization.LocalizedString("BadgeClosed"), StateBadgeColor = Color.ParseColor("#7f8c8d") };
				case ConsultationState.SessionEndedBySystem:
					return new ConsultBadge { StateTitle = Globalization.LocalizedString("BadgeClosedSystem"), StateBadgeColor = Color.ParseColor("#7f8c8d") };
				case ConsultationState.SessionTimerEnded when wasExtendedBefore:
					return new ConsultBadge { StateTitle = Globalization.LocalizedString("BadgeClosed"), StateBadgeColor = Color.ParseColor("#7f8c8d") };
				default:
					return new ConsultBadge { StateTitle = Globalization.LocalizedString("BadgeOpen"), StateBadgeColor = Color.ParseColor("#27ae60") };
			}
		}

		/// <summary>
		/// Starts the chat screen on the session, given as JSON in the "ViewModel" extra.
		/// </summary>
		public static void OpenConsultation(Context context, Java.Lang.Class chatActivityClass, ConsultationSessionDto session) =>
			context.StartActivity(ConsultationIntent(context, chatActivityClass, session));

		static Intent ConsultationIntent(Context context, Java.Lang.Class chatActivityClass, ConsultationSessionDto session) =>
			new Intent(context, chatActivityClass).PutExtra("ViewModel", session.ToJson());
	}
}
