// Stand-in of java.util.concurrent's scheduled executors: the tasks run on the device's message loop at their times (its clock), one after another.
using System;
using DroidDevice;

namespace Java.Util.Concurrent
{
	public enum TimeUnit { Milliseconds, Seconds }

	public partial interface IScheduledFuture : Android.Runtime.IJavaObject
	{
		bool Cancel(bool mayInterruptIfRunning);
		bool IsCancelled { get; }
	}

	public partial interface IScheduledExecutorService : Android.Runtime.IJavaObject
	{
		IScheduledFuture Schedule(Java.Lang.IRunnable command, long delay, TimeUnit unit);
		IScheduledFuture ScheduleAtFixedRate(Java.Lang.IRunnable command, long initialDelay, long period, TimeUnit unit);
		void Shutdown();
	}

	public static partial class Executors
	{
		public static IScheduledExecutorService NewScheduledThreadPool(int corePoolSize) => new ScheduledExecutor();

		sealed class ScheduledExecutor : Java.Lang.Object, IScheduledExecutorService
		{
			static long Ms(long time, TimeUnit unit) => unit == TimeUnit.Seconds ? time * 1000 : time;

			public IScheduledFuture Schedule(Java.Lang.IRunnable command, long delay, TimeUnit unit) => new Future(command, Ms(delay, unit), 0);

			readonly System.Collections.Generic.List<Future> periodic = new System.Collections.Generic.List<Future>();

			public IScheduledFuture ScheduleAtFixedRate(Java.Lang.IRunnable command, long initialDelay, long period, TimeUnit unit)
			{
				var future = new Future(command, Ms(initialDelay, unit), Ms(period, unit));
				periodic.Add(future);
				return future;
			}

			/// <summary>As java's default policy: repeating tasks stop, delayed ones still run once.</summary>
			public void Shutdown() => periodic.ForEach(f => f.Cancel(false));
		}

		/// <summary>Runs the command after the delay, then every period (when not 0) until cancelled.</summary>
		sealed class Future : Java.Lang.Object, IScheduledFuture
		{
			readonly Java.Lang.IRunnable command;
			readonly long period;

			public Future(Java.Lang.IRunnable command, long delay, long period)
			{
				this.command = command;
				this.period = period;
				UiLoop.Post(Run, delay, this);
			}

			public bool IsCancelled { get; private set; }

			void Run()
			{
				if (IsCancelled)
					return;
				if (period > 0)
					UiLoop.Post(Run, period, this);
				command.Run();
			}

			public bool Cancel(bool mayInterruptIfRunning)
			{
				if (IsCancelled)
					return false;
				IsCancelled = true;
				UiLoop.Remove(this);
				return true;
			}
		}
	}
}
