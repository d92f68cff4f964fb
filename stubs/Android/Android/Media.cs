// Stand-in for Android.Media's recorder and player: the recorder writes an AMR-NB file (silent
// 20 ms frames for the time it ran), the player reads one, knows its duration and completes
// after it. Both print what they do as device events ("media: ...").
using System;
using System.IO;
using System.Threading;

namespace Android.Media
{
    public enum AudioSource { Default = 0, Mic = 1 }
    public enum OutputFormat { Default = 0, ThreeGpp = 1 }
    public enum AudioEncoder { Default = 0, AmrNb = 1 }

    static class Amr
    {
        public static readonly byte[] Header = System.Text.Encoding.ASCII.GetBytes("#!AMR\n");
        public const int FrameBytes = 32, FrameMilliseconds = 20;
    }

    public class MediaRecorder : Java.Lang.Object
    {
        string _path;
        DateTime _start;
        /// <summary>While a recorder runs, the device prints the screen without waiting for its clock to stop.</summary>
        internal static bool Recording;
        public void SetAudioSource(AudioSource source) { }
        public void SetOutputFormat(OutputFormat format) { }
        public void SetAudioEncoder(AudioEncoder encoder) { }
        public void SetOutputFile(string path) { _path = path; }
        /// <summary>Opens the output file, as Android does: a missing folder fails.</summary>
        public void Prepare() { File.Create(_path).Dispose(); }
        public void Start() { _start = DateTime.Now; Recording = true; Android.Host.Handset.Log("media: recording " + Path.GetFileName(_path)); }
        public void Stop()
        {
            Recording = false;
            var frames = (int)((DateTime.Now - _start).TotalMilliseconds / Amr.FrameMilliseconds);
            using (var file = File.Create(_path))
            {
                file.Write(Amr.Header, 0, Amr.Header.Length);
                var frame = new byte[Amr.FrameBytes];
                frame[0] = 0x3C;
                for (var i = 0; i < frames; i++) file.Write(frame, 0, frame.Length);
            }
            Android.Host.Handset.Log("media: recorded " + frames * Amr.FrameMilliseconds + " ms");
        }
        public void Reset() { }
        public void Release() { }
    }

    public class MediaPlayer : Java.Lang.Object
    {
        string _path;
        Timer _timer;
        public event EventHandler Completion;
        bool _playing;
        /// <summary>Players playing now: the device waits for them to end before it prints.</summary>
        internal static int Playing;
        public bool IsPlaying
        {
            get { return _playing; }
            private set { if (_playing != value) Interlocked.Add(ref Playing, value ? 1 : -1); _playing = value; }
        }
        /// <summary>In milliseconds.</summary>
        public int Duration { get; private set; }
        public void SetDataSource(string path) { _path = path; }
        public void Prepare()
        {
            var length = new FileInfo(_path).Length - Amr.Header.Length;
            Duration = (int)(Math.Max(0, length) / Amr.FrameBytes * Amr.FrameMilliseconds);
        }
        public void Start()
        {
            IsPlaying = true;
            Android.Host.Handset.Log("media: playing " + Path.GetFileName(_path) + " (" + Duration + " ms)");
            _timer = new Timer(_ => { IsPlaying = false; Android.Host.Handset.Log("media: played"); Completion?.Invoke(this, EventArgs.Empty); }, null, Duration, Timeout.Infinite);
        }
        public void Stop() { _timer?.Dispose(); IsPlaying = false; }
        public void Reset() { }
        public void Release() { }
    }
}
