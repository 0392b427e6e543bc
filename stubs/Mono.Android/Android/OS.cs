// Stand-in for Android.OS (Mono.Android): Bundle, Build with the fixed values of one device, the
// version codes, IBinder, and the main-thread Looper and Handler that the host's loop runs.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Android.OS
{
    public class Bundle
    {
    }

    public interface IBinder
    {
    }

    public enum BuildVersionCodes
    {
        Base = 1, Kitkat = 19, Lollipop = 21, LollipopMr1 = 22, M = 23, N = 24, NMr1 = 25, O = 26, OMr1 = 27,
        P = 28, Q = 29, R = 30, S = 31, SV2 = 32, Tiramisu = 33, UpsideDownCake = 34
    }

    /// <summary>The device this stand-in plays: a handheld scanner on Android 11.</summary>
    public static class Build
    {
        public static string Manufacturer => "Zebra Technologies";
        public static string Model => "TC52";
        public static string Fingerprint => "Zebra/TC52/TC52:11/RKQ1.200903.002/11-49-09.00-RG-U00-STD:user/release-keys";

        public static class VERSION
        {
            public static BuildVersionCodes SdkInt => BuildVersionCodes.R;
            public static string Release => "11";
        }
    }

    /// <summary>
    /// A message queue run by one thread. The main looper is prepared by the host on the thread that
    /// then calls Loop; everything posted to it runs on that thread, in due-time order.
    /// </summary>
    public sealed class Looper
    {
        static Looper mainLooper;
        [ThreadStatic] static Looper current;

        readonly List<(long due, long seq, Action action)> queue = new List<(long, long, Action)>();
        long seq;
        bool quitting;

        Looper() { Thread = Thread.CurrentThread; }

        public Thread Thread { get; private set; }

        /// <summary>The main thread's looper; none once it has quit (the host's main loop has ended).</summary>
        public static Looper MainLooper => mainLooper != null && !mainLooper.quitting ? mainLooper : null;

        public static Looper MyLooper() => current;

        public bool IsCurrentThread => Thread == System.Threading.Thread.CurrentThread;

        public static void Prepare()
        {
            if (current != null)
                throw new InvalidOperationException("Only one Looper may be created per thread");
            current = new Looper();
        }

        /// <summary>Makes the calling thread the main thread; a main looper that has quit may be replaced.</summary>
        public static void PrepareMainLooper()
        {
            if (mainLooper != null && !mainLooper.quitting)
                throw new InvalidOperationException("The main Looper has already been prepared.");
            current = null;
            Prepare();
            mainLooper = current;
        }

        /// <summary>Runs the calling thread's queue until Quit; posted code sees a SynchronizationContext of this looper.</summary>
        public static void Loop()
        {
            var me = current ?? throw new InvalidOperationException("No Looper; Looper.Prepare() wasn't called on this thread.");
            var previous = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(new LooperSynchronizationContext(me));
            try
            {
                Action next;
                while ((next = me.Take()) != null)
                {
                    try
                    {
                        next();
                    }
                    catch (Exception e) when (Android.Runtime.AndroidEnvironment.RaiseThrowable(e))
                    {
                    }
                }
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(previous);
            }
        }

        public void Quit()
        {
            lock (queue)
            {
                quitting = true;
                Monitor.PulseAll(queue);
            }
        }

        internal bool Enqueue(Action action, long delayMillis)
        {
            lock (queue)
            {
                if (quitting)
                    return false;
                long due = Environment.TickCount64 + Math.Max(0, delayMillis);
                var item = (due, seq++, action);
                int i = queue.Count;
                while (i > 0 && queue[i - 1].due > due)
                    i--;
                queue.Insert(i, item);
                Monitor.PulseAll(queue);
                return true;
            }
        }

        internal void RemoveAll(Action action)
        {
            lock (queue)
                queue.RemoveAll(x => x.action == action);
        }

        Action Take()
        {
            lock (queue)
            {
                while (true)
                {
                    if (quitting)
                        return null;
                    if (queue.Count > 0)
                    {
                        long wait = queue[0].due - Environment.TickCount64;
                        if (wait <= 0)
                        {
                            var item = queue[0];
                            queue.RemoveAt(0);
                            return item.action;
                        }
                        Monitor.Wait(queue, (int)Math.Min(wait, int.MaxValue));
                    }
                    else
                    {
                        Monitor.Wait(queue);
                    }
                }
            }
        }

        sealed class LooperSynchronizationContext : SynchronizationContext
        {
            readonly Looper looper;

            public LooperSynchronizationContext(Looper looper) { this.looper = looper; }

            public override void Post(SendOrPostCallback d, object state) => looper.Enqueue(() => d(state), 0);

            public override void Send(SendOrPostCallback d, object state)
            {
                if (looper.IsCurrentThread)
                {
                    d(state);
                    return;
                }
                using var done = new ManualResetEventSlim();
                Exception error = null;
                looper.Enqueue(() =>
                {
                    try { d(state); }
                    catch (Exception e) { error = e; }
                    finally { done.Set(); }
                }, 0);
                done.Wait();
                if (error != null)
                    throw error;
            }

            public override SynchronizationContext CreateCopy() => this;
        }
    }

    /// <summary>Posts work to a looper's queue (the main looper unless another is given).</summary>
    public class Handler
    {
        public Handler(Looper looper)
        {
            Looper = looper ?? throw new ArgumentNullException(nameof(looper));
        }

        public Looper Looper { get; }

        public bool Post(Action action) => Looper.Enqueue(action, 0);

        public bool PostDelayed(Action action, long delayMillis) => Looper.Enqueue(action, delayMillis);

        public void RemoveCallbacks(Action action) => Looper.RemoveAll(action);
    }
}
