// Stand-in of Android's main thread and message queue: one UI thread, a virtual clock for delayed posts, and "run until idle" for the host.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net.Http;
using System.Threading;

namespace DroidDevice
{
	public static class UiLoop
	{
		class Item { public long Due, Seq; public Action Run; public object Owner, Key; }

		static readonly List<Item> queue = new List<Item>();
		static readonly Stopwatch clock = Stopwatch.StartNew();
		static readonly ConcurrentDictionary<Guid, long> requests = new ConcurrentDictionary<Guid, long>();
		static long offset, seq;
		static bool running;

		public static Thread Thread { get; private set; }
		public static SynchronizationContext Context { get; private set; } = new UiSynchronizationContext();

		/// <summary>A new app gets its own context, so async work left pending by an app that was closed is not waited for.</summary>
		public static void NewApp() => Send(() => SynchronizationContext.SetSynchronizationContext(Context = new UiSynchronizationContext()));
		/// <summary>Errors thrown by app code on the UI thread, taken by the host after each command.</summary>
		public static readonly ConcurrentQueue<Exception> Errors = new ConcurrentQueue<Exception>();
		/// <summary>Requests whose options carry this key set to true are not waited for, nor long polls ("/subscribe/" in the path) or requests out for over 10 s.</summary>
		public static readonly HttpRequestOptionsKey<bool> Background = new HttpRequestOptionsKey<bool>("DroidDevice.Background");

		public static long Now => clock.ElapsedMilliseconds + Interlocked.Read(ref offset);
		public static bool IsUiThread => Thread.CurrentThread == Thread;
		public static int RequestsInFlight => requests.Values.Count(started => clock.ElapsedMilliseconds - started < 10000);

		static UiLoop()
		{
			DiagnosticListener.AllListeners.Subscribe(new Observer<DiagnosticListener>(l =>
			{
				if (l.Name == "HttpHandlerDiagnosticListener")
					l.Subscribe(new Observer<KeyValuePair<string, object>>(OnHttpEvent), n => n == "System.Net.Http.Request" || n == "System.Net.Http.Response");
			}));
			Thread = new Thread(Loop) { IsBackground = true, Name = "UI thread" };
			Thread.Start();
		}

		static void OnHttpEvent(KeyValuePair<string, object> e)
		{
			var p = e.Value.GetType();
			var id = (Guid)p.GetProperty("LoggingRequestId").GetValue(e.Value);
			if (e.Key == "System.Net.Http.Request")
			{
				var request = (HttpRequestMessage)p.GetProperty("Request").GetValue(e.Value);
				if (!(request.Options.TryGetValue(Background, out var background) && background) && request.RequestUri?.AbsolutePath.Contains("/subscribe/") != true)
					requests[id] = clock.ElapsedMilliseconds;
			}
			else
				requests.TryRemove(id, out _);
		}

		static void Loop()
		{
			SynchronizationContext.SetSynchronizationContext(Context);
			while (true)
			{
				Item item;
				lock (queue)
				{
					while (queue.Count == 0 || queue[0].Due > Now)
						Monitor.Wait(queue, queue.Count == 0 ? 100 : (int)Math.Clamp(queue[0].Due - Now, 1, 100));
					item = queue[0];
					queue.RemoveAt(0);
					running = true;
				}
				try { item.Run(); }
				catch (Exception ex) { Errors.Enqueue(ex); }
				finally { lock (queue) { running = false; Monitor.PulseAll(queue); } }
			}
		}

		/// <summary>Queues the action; Remove(owner) or Remove(key) takes it back before it runs.</summary>
		public static void Post(Action action, long delayMs = 0, object owner = null, object key = null)
		{
			lock (queue)
			{
				var item = new Item { Due = Now + Math.Max(0, delayMs), Seq = ++seq, Run = action, Owner = owner, Key = key };
				int i = queue.Count;
				while (i > 0 && queue[i - 1].Due > item.Due)
					i--;
				queue.Insert(i, item);
				Monitor.PulseAll(queue);
			}
		}

		public static void Remove(object ownerOrKey)
		{
			lock (queue)
				queue.RemoveAll(i => ownerOrKey != null && (i.Owner == ownerOrKey || i.Key == ownerOrKey));
		}

		/// <summary>Runs the action on the UI thread and waits for it (at most 60 s); its exception is rethrown to the caller.</summary>
		public static void Send(Action action)
		{
			if (IsUiThread)
			{
				action();
				return;
			}
			Exception error = null;
			using (var done = new ManualResetEventSlim())
			{
				Post(() => { try { action(); } catch (Exception ex) { error = ex; } finally { done.Set(); } });
				if (!done.Wait(TimeSpan.FromSeconds(60)))
					throw new TimeoutException("The UI thread has not answered for 60 s (application not responding).");
			}
			if (error != null)
				throw error;
		}

		/// <summary>
		/// Waits until posted work is done, no request is in flight and no async void method or pool thread is busy (for at
		/// most a short grace); delayed posts are run by moving the virtual clock on, by at most horizonMs in all (with passAll: to
		/// horizonMs after the start).
		/// </summary>
		public static void RunUntilIdle(long horizonMs = 1000, long minRealMs = 0, bool passAll = false)
		{
			long start = Now, advanced = 0, lastSeq = -1, quietSince = -1;
			var sw = Stopwatch.StartNew();
			while (sw.ElapsedMilliseconds < 60000)
			{
				bool busy;
				long next;
				lock (queue)
				{
					busy = running || (queue.Count > 0 && queue[0].Due <= Now) || RequestsInFlight > 0 || ThreadPool.PendingWorkItemCount > 0 || seq != lastSeq;
					lastSeq = seq;
					next = queue.Count > 0 ? queue[0].Due : long.MaxValue;
				}
				if (busy)
					quietSince = -1;
				else if (quietSince < 0)
					quietSince = sw.ElapsedMilliseconds;
				long quiet = quietSince < 0 ? 0 : sw.ElapsedMilliseconds - quietSince;
				if (busy || quiet < 40 || ((Volatile.Read(ref ((UiSynchronizationContext)Context).Ops) > 0 || BusyWorkers() > 0) && quiet < 1500) || sw.ElapsedMilliseconds < minRealMs)
				{
					Thread.Sleep(2);
					continue;
				}
				long step = Math.Max(0, next - Now);
				if (next == long.MaxValue || (passAll ? next > start + horizonMs : advanced + step > horizonMs))
					break;
				advanced += step;
				Advance(step);
			}
			if (passAll)
				Advance(start + horizonMs - Now);
		}

		static int fewestBusy = int.MaxValue, fewestBefore = int.MaxValue;
		static long fewestSince;

		/// <summary>Pool threads at work (reading a response, say), not counting the caller's own nor those that stay busy in
		/// this process (a test runner's, say: the fewest seen busy in the last one to two seconds).</summary>
		static int BusyWorkers()
		{
			ThreadPool.GetMaxThreads(out var max, out _);
			ThreadPool.GetAvailableThreads(out var available, out _);
			int busy = max - available - (Thread.CurrentThread.IsThreadPoolThread ? 1 : 0);
			long now = clock.ElapsedMilliseconds;
			if (now - fewestSince >= 1000)
			{
				fewestBefore = now - fewestSince >= 2000 ? int.MaxValue : fewestBusy;
				fewestBusy = int.MaxValue;
				fewestSince = now;
			}
			fewestBusy = Math.Min(fewestBusy, busy);
			return busy - Math.Min(fewestBusy, fewestBefore);
		}

		/// <summary>Lets ms of time pass: delayed posts come due on the virtual clock; real time passes too, up to 2 s.</summary>
		public static void Wait(long ms)
		{
			RunUntilIdle(ms, Math.Min(ms, 2000), true);
		}

		static void Advance(long ms)
		{
			if (ms <= 0)
				return;
			lock (queue)
			{
				Interlocked.Add(ref offset, ms);
				Monitor.PulseAll(queue);
			}
		}

		class UiSynchronizationContext : SynchronizationContext
		{
			public override void Post(SendOrPostCallback d, object state) => UiLoop.Post(() => d(state));
			public override void Send(SendOrPostCallback d, object state) => UiLoop.Send(() => d(state));
			public int Ops;
			public override void OperationStarted() => Interlocked.Increment(ref Ops);
			public override void OperationCompleted() => Interlocked.Decrement(ref Ops);
			public override SynchronizationContext CreateCopy() => this;
		}

		class Observer<T> : IObserver<T>
		{
			readonly Action<T> next;
			public Observer(Action<T> next) { this.next = next; }
			public void OnNext(T value) => next(value);
			public void OnError(Exception error) { }
			public void OnCompleted() { }
		}
	}
}
