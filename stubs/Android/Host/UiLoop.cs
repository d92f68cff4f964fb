// Part of the device stand-in (no Android counterpart as a class): the one UI thread of the phone,
// a dispatcher loop that RunOnUiThread and MvvmCross's main-thread dispatch post to, and the
// "settle" wait the device does before it prints a screen.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace Android.Host
{
    public static class UiLoop
    {
        static readonly BlockingCollection<Action> Queue = new BlockingCollection<Action>();
        static Thread _thread;
        static int _pending, _requests;
        static long _lastWork;

        public static bool IsUiThread { get { return Thread.CurrentThread == _thread; } }

        public static void Start()
        {
            if (_thread != null) return;
            DiagnosticListener.AllListeners.Subscribe(new HttpWatch());
            _thread = new Thread(Run) { IsBackground = true, Name = "main" };
            _thread.Start();
        }

        public static void Post(Action action)
        {
            Interlocked.Increment(ref _pending);
            Touch();
            Queue.Add(action);
        }

        /// <summary>Runs the action on the UI thread and waits for it.</summary>
        public static void Invoke(Action action)
        {
            if (IsUiThread) { action(); return; }
            using (var done = new ManualResetEventSlim())
            {
                Post(() => { try { action(); } finally { done.Set(); } });
                done.Wait();
            }
        }

        static void Touch() { Interlocked.Exchange(ref _lastWork, Environment.TickCount64); }

        static void Run()
        {
            SynchronizationContext.SetSynchronizationContext(new UiContext());
            foreach (var action in Queue.GetConsumingEnumerable())
            {
                try { action(); }
                catch (Exception e) { Handset.Log("error: " + (e.InnerException ?? e).GetType().Name + ": " + (e.InnerException ?? e).Message); }
                finally { Touch(); Interlocked.Decrement(ref _pending); }
            }
        }

        /// <summary>
        /// Waits until no work runs (UI work queued, work queued for the thread pool, an HTTP
        /// request in flight, a player playing) and the UI thread has been idle for a quiet spell.
        /// </summary>
        public static void Settle(int maxMilliseconds = 30000)
        {
            var start = Environment.TickCount64;
            while (Environment.TickCount64 - start < maxMilliseconds)
            {
                Thread.Sleep(20);
                // A running recorder keeps a clock ticking on the screen: print after a short spell.
                if (Android.Media.MediaRecorder.Recording && Environment.TickCount64 - start >= 1000) return;
                if (Volatile.Read(ref Android.Media.MediaPlayer.Playing) > 0) continue;
                // Work queued for the thread pool (a close request, a clock tick) is not settled either.
                if (ThreadPool.PendingWorkItemCount > 0) continue;
                if (Volatile.Read(ref _pending) > 0 || Volatile.Read(ref _requests) > 0) continue;
                if (Environment.TickCount64 - Interlocked.Read(ref _lastWork) >= 150) return;
            }
        }

        /// <summary>Counts the app's HTTP requests in flight: the screen is not settled while one runs.</summary>
        sealed class HttpWatch : IObserver<DiagnosticListener>, IObserver<KeyValuePair<string, object>>
        {
            public void OnNext(DiagnosticListener listener)
            {
                if (listener.Name == "HttpHandlerDiagnosticListener") listener.Subscribe(this, name => name.StartsWith("System.Net.Http.HttpRequestOut"));
            }
            public void OnNext(KeyValuePair<string, object> e)
            {
                if (e.Key.EndsWith(".Start")) Interlocked.Increment(ref _requests);
                else if (e.Key.EndsWith(".Stop")) { Interlocked.Decrement(ref _requests); Touch(); }
            }
            public void OnCompleted() { }
            public void OnError(Exception error) { }
        }

        sealed class UiContext : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state) { UiLoop.Post(() => d(state)); }
            public override void Send(SendOrPostCallback d, object state) { Invoke(() => d(state)); }
            public override void OperationStarted() { Touch(); }
            public override void OperationCompleted() { Touch(); }
            public override SynchronizationContext CreateCopy() { return this; }
        }
    }
}
