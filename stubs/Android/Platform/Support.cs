// Stand-in of support-library pieces that are not the device's screens: FloatingActionButton and JobIntentService (work runs on a worker thread).
using System;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using Android.Util;

namespace Android.Support.Design.Widget
{
	public partial class FloatingActionButton : Android.Widget.ImageButton
	{
		public FloatingActionButton(Context context) : base(context)
		{
		}

		public FloatingActionButton(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}
	}
}

namespace Android.Support.V4.App
{
	public abstract partial class JobIntentService
	{
		/// <summary>Creates the service named by component, attached to context, and hands it the work on a worker thread.</summary>
		public static void EnqueueWork(Context context, ComponentName component, int jobId, Intent work)
		{
			var type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(component.ClassName)).First(t => t != null);
			var service = (JobIntentService)Activator.CreateInstance(type);
			service.AttachBaseContext(context.ApplicationContext ?? context);
			Task.Run(() => service.OnHandleWork(work));
		}

		protected abstract void OnHandleWork(Intent intent);
	}
}
