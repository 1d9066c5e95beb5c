// Stand-in for Android's main thread and activity manager: one main thread with a message queue
// (work posted from elsewhere runs after the current work, as on Android's looper), the app's
// activities and their lifecycle, and the intents and results that leave the app.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.Content;
using Android.OS;

namespace Android.App
{
    public static class ActivityThread
    {
        private static readonly BlockingCollection<Action> Queue = new BlockingCollection<Action>();
        private static readonly List<Activity> Stack = new List<Activity>();
        private static readonly Thread MainThread;
        private static int _busy;

        static ActivityThread()
        {
            MainThread = new Thread(Loop) { IsBackground = true, Name = "main" };
            MainThread.Start();
        }

        /// <summary>Raised when an activity started by an outside caller finishes with a result.</summary>
        public static event Action<Activity, Result, Intent> ActivityResult;

        /// <summary>Raised for each activity the thread creates.</summary>
        public static event Action<Activity> ActivityCreated;

        public static bool IsMainThread => Thread.CurrentThread == MainThread;

        /// <summary>The app's live activities, oldest first.</summary>
        public static IReadOnlyList<Activity> Activities
        {
            get { lock (Stack) return Stack.ToArray(); }
        }

        /// <summary>The activity on top.</summary>
        public static Activity Current
        {
            get { lock (Stack) return Stack.LastOrDefault(); }
        }

        private static void Loop()
        {
            SynchronizationContext.SetSynchronizationContext(new MainSynchronizationContext());
            foreach (var action in Queue.GetConsumingEnumerable())
            {
                try
                {
                    action();
                }
                catch (Exception ex)
                {
                    System.Console.Error.WriteLine("Uncaught exception on the main thread: " + ex);
                }
                finally
                {
                    Interlocked.Decrement(ref _busy);
                }
            }
        }

        private sealed class MainSynchronizationContext : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state) => ActivityThread.Post(() => d(state));

            public override void Send(SendOrPostCallback d, object state) => Invoke(() => d(state));

            public override SynchronizationContext CreateCopy() => this;
        }

        /// <summary>Queues work on the main thread.</summary>
        public static void Post(Action action)
        {
            Interlocked.Increment(ref _busy);
            Queue.Add(action);
        }

        /// <summary>Runs work on the main thread and waits for it.</summary>
        public static void Invoke(Action action)
        {
            if (IsMainThread)
            {
                action();
                return;
            }
            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                Post(() =>
                {
                    try { action(); }
                    catch (Exception ex) { error = ex; }
                    finally { done.Set(); }
                });
                done.Wait();
            }
            if (error != null)
                throw new AggregateException(error);
        }

        /// <summary>Waits until the main thread has nothing queued.</summary>
        public static void WaitForIdle()
        {
            while (Volatile.Read(ref _busy) > 0)
                Thread.Sleep(10);
        }

        /// <summary>Starts an activity of the app as Android does: create, start, resume.</summary>
        public static Activity Launch(Type activityType, Intent intent, Activity caller = null, int requestCode = -1)
        {
            // As in the app's process on Android, HOME and Environment.SpecialFolder.Personal are
            // the app's files folder; .NET on Linux takes Personal from XDG_DOCUMENTS_DIR.
            var files = System.IO.Directory.CreateDirectory(System.IO.Path.Combine(Application.Context.DataDir, "files")).FullName;
            System.Environment.SetEnvironmentVariable("HOME", files);
            System.Environment.SetEnvironmentVariable("XDG_DOCUMENTS_DIR", files);
            Activity activity = null;
            Invoke(() =>
            {
                activity = (Activity)System.Activator.CreateInstance(activityType);
                activity.Intent = intent ?? new Intent(Intent.ActionMain);
                activity.Caller = caller;
                activity.RequestCode = requestCode;
                Activity previous;
                lock (Stack)
                {
                    previous = Stack.LastOrDefault();
                    Stack.Add(activity);
                }
                ActivityCreated?.Invoke(activity);
                previous?.OnPause();
                activity.OnCreate(null);
                activity.OnStart();
                activity.OnResume();
                activity.OnPostResume();
                if (previous != null)
                {
                    previous.OnStop();
                    if (previous.GetType().GetCustomAttribute<ActivityAttribute>()?.NoHistory == true)
                        Destroy(previous);
                }
            });
            return activity;
        }

        /// <summary>Finishes an activity: pause, stop, destroy; the one below resumes.</summary>
        internal static void Finish(Activity activity)
        {
            Post(() =>
            {
                bool wasTop;
                lock (Stack)
                {
                    if (!Stack.Contains(activity))
                        return;
                    wasTop = Stack.LastOrDefault() == activity;
                }
                if (wasTop)
                    activity.OnPause();
                Activity below = null;
                lock (Stack)
                {
                    Stack.Remove(activity);
                    if (wasTop) below = Stack.LastOrDefault();
                }
                if (below != null)
                {
                    below.OnRestart();
                    below.OnStart();
                    below.OnResume();
                    below.OnPostResume();
                }
                activity.OnStop();
                activity.OnDestroy();
                if (activity.Caller != null && activity.RequestCode >= 0)
                    activity.Caller.OnActivityResult(activity.RequestCode, activity.ResultCode, activity.ResultData);
                else
                    ActivityResult?.Invoke(activity, activity.ResultCode, activity.ResultData);
            });
        }

        private static void Destroy(Activity activity)
        {
            lock (Stack) Stack.Remove(activity);
            activity.OnDestroy();
        }

        /// <summary>Ends the app as leaving it does: pause, stop and destroy every activity.</summary>
        public static void Shutdown()
        {
            Invoke(() =>
            {
                foreach (var activity in Activities.Reverse())
                {
                    if (activity == Current)
                        activity.OnPause();
                    activity.OnStop();
                    Destroy(activity);
                }
            });
            WaitForIdle();
        }

        /// <summary>An intent for one of the app's own activities starts it; any other goes to
        /// another app (SystemUi), which throws when no app takes it.</summary>
        internal static void StartActivity(Context context, Intent intent, int requestCode = -1)
        {
            if (intent.ComponentType != null)
            {
                var caller = context as Activity;
                Post(() => Launch(intent.ComponentType, intent, caller, requestCode));
                return;
            }
            SystemUi.Start(intent, context as Activity, requestCode);
        }
    }
}
