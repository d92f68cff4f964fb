// Stand-in for Android.Media's recorder and player: the recorder writes an AMR-NB file (silent
// 20 ms frames for the time it ran), the player reads one, knows its duration and completes
// after it.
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
        public void SetAudioSource(AudioSource source) { }
        public void SetOutputFormat(OutputFormat format) { }
        public void SetAudioEncoder(AudioEncoder encoder) { }
        public void SetOutputFile(string path) { _path = path; }
        public void Prepare() { Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(_path))); }
        public void Start() { _start = DateTime.Now; }
        public void Stop()
        {
            var frames = (int)((DateTime.Now - _start).TotalMilliseconds / Amr.FrameMilliseconds);
            using (var file = File.Create(_path))
            {
                file.Write(Amr.Header, 0, Amr.Header.Length);
                var frame = new byte[Amr.FrameBytes];
                frame[0] = 0x3C;
                for (var i = 0; i < frames; i++) file.Write(frame, 0, frame.Length);
            }
        }
        public void Reset() { }
        public void Release() { }
    }

    public class MediaPlayer : Java.Lang.Object
    {
        string _path;
        Timer _timer;
        public event EventHandler Completion;
        public bool IsPlaying { get; private set; }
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
            _timer = new Timer(_ => { IsPlaying = false; Completion?.Invoke(this, EventArgs.Empty); }, null, Duration, Timeout.Infinite);
        }
        public void Stop() { _timer?.Dispose(); IsPlaying = false; }
        public void Reset() { }
        public void Release() { }
    }
}
