/*
 * Application class for the doctor app. It sets manifest options (theme, large heap, RTL support,
 * not debuggable), supplies an Amazon SNS platform application ARN and two push notification
 * channel names to the shared base, and tells the base which activities are the chat and sign-in
 * screens. OnCreate sets those activity classes before calling base.OnCreate and initialises the
 * business layer afterwards.
 */
using System;
using Android.App;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using RalroLix.Droid.Core;

namespace RalroLix.DoctorApp.Droid
{
	[Application(Name = "ralrolix.doctorapp.droid.MainApplication", Theme = "@style/RalroLixMaterialTheme", LargeHeap=true, SupportsRtl=true, Debuggable=false)]
    public class MainApplication : RalroLix.Droid.Core.MainApplicationBase
	{
		public override string SNSPlatformApplicationArn {
			get { return "arn:aws:sns:eu-west-1:000000000000:app/GCM/YOUR_PLATFORM_APPLICATION"; }
		}

		public override string[] PushNotificationChannels {
			// Builds a new array on every get.
			get { return new string[] { "RalroLix_CyroRel_Doctors_All", "RalroLix_CyroRel_Doctors_Android" }; }
		}


		public MainApplication(IntPtr handle, JniHandleOwnership transfer) 
            : base(handle, transfer)
		{
		}

		public override void OnCreate()
		{
			// Assigned before base.OnCreate, so both are already set while the base start-up code
			// runs.
			ConsultationChatActivityClass = Java.Lang.Class.FromType(typeof(DoctorApp.Droid.ConsultationChatActivity));
			LoginActivityClass = Java.Lang.Class.FromType(typeof(DoctorApp.Droid.SignInActivity));

			base.OnCreate();

			// Initialised only after base start-up has finished.
			Core.BLL.Init();
		}
	}
}
