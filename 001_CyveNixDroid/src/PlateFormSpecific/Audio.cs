using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Media;
using Android.OS;
using CyveNix.Core.Interfaces;
using MvvmCross.Platform;
using MvvmCross.Platform.Droid.Platform;
using MvvmCross.Core.ViewModels;
using System.Timers;
using CyveNix.Droid.Views.Documents;

namespace CyveNix.Droid.PlateFormSpecific

{
    public class Audio : IAudio

    {

        private readonly string _path;

        private bool _isRecording;
        private MediaRecorder _recorder;
        private MediaPlayer _player;

        private Timer _tm;
        private TimeSpan _mOffset;
        private DateTime _mStartTime;

        public Audio()
        {
            // The public Music subfolder is created on first use and kept afterwards.
            var folderStorage = new Java.IO.File(Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryMusic), "IxrirenExpert");

            if (!folderStorage.Exists())
            {
                folderStorage.Mkdirs();
            }

            var sndPath = new Java.IO.File(App._dir, string.Format("myRecord_{0}.3gpp", Guid.NewGuid()));

            // Concatenates two absolute paths, e.g. folder "/sdcard/Music/F" plus
            // "/d/myRecord_x.3gpp" gives "/sdcard/Music/F/d/myRecord_x.3gpp"; one file per
            // instance, shared by recording and playback.
            _path = folderStorage.AbsolutePath + sndPath.AbsolutePath;
        }

        /// <summary>
        /// Test si on enregistre le son
        /// </summary>
        /// <returns></returns>
        public bool isRecording()
        {
            // True only between StartRecordSound and StopRecordSound.
            return _recorder != null && _isRecording;
        }

        /// <summary>
        /// Test si le media est joué
        /// </summary>
        /// <returns></returns>
        public bool isPlaying()
        {
            return _player != null && _player.IsPlaying;
        }

        /// <summary>
        /// Change la variable de state de l'enregistrement
        /// </summary>
        public MvxCommand<bool> RecordingChanged { get; set; }

        /// <summary>
        /// Change la variable de state de la lecture
        /// </summary>
        public MvxCommand<bool> PlayingChanged { get; set; }

        /// <summary>
        /// Change la variable de temps
        /// </summary>
        public MvxCommand<string> TimeChanged { get; set; }

        /// <summary>
        /// Commence l'enregistrement du son
        /// </summary>
        public void StartRecordSound()
        {
            _recorder = new MediaRecorder();

            _mOffset = new TimeSpan(0);
            _mStartTime = DateTime.Now;

            // run timer every 10 milliseconds
            _tm = new Timer(10);
            _tm.Elapsed += TmElapsed;
            _tm.Start();

            // MediaRecorder requires this order: source, format, encoder, output file, prepare,
            // start; any other order throws IllegalStateException.
            _recorder.SetAudioSource(AudioSource.Mic);
            _recorder.SetOutputFormat(OutputFormat.ThreeGpp);
            _recorder.SetAudioEncoder(AudioEncoder.AmrNb);
            _recorder.SetOutputFile(_path);
            _recorder.Prepare();
            _recorder.Start();

            _isRecording = true;

            if (RecordingChanged != null)
                RecordingChanged.Execute(true);
        }

        /// <summary>
        /// Stop l'enregistrement et retourne le byte de l'enregistrement
        /// </summary>
        /// <returns>byte du son</returns>
        public byte[] StopRecordSound()
        {
            // The recorder is stopped and released before the file is read, so the returned bytes
            // hold the finished recording.
            _tm.Stop();

            _recorder.Stop();
            _recorder.Reset();
            _isRecording = false;

            _recorder.Release();
            _recorder.Dispose();
            _recorder = null;

            if (RecordingChanged != null)
                RecordingChanged.Execute(false);

            return System.IO.File.ReadAllBytes(_path);
        }

        /// <summary>
        /// Commence la lecture du média
        /// </summary>
        public void StartPlaySound(byte[] sound)
        {
            _mOffset = new TimeSpan(0);
            _mStartTime = DateTime.Now;

            // run timer every 10 milliseconds
            _tm = new Timer(10);
            _tm.Elapsed += TmElapsed;
            _tm.Start();

            if (PlayingChanged != null)
                PlayingChanged.Execute(true);

            _player = new MediaPlayer();
            // Overwrites the same file used for recording before playing it.
            System.IO.File.WriteAllBytes(_path, sound);
            _player.SetDataSource(_path);
            _player.Prepare();
            _player.Start();

            // Attached after Start; the timer stops at completion only when PlayingChanged is set.
            _player.Completion += (sender, args) =>
            {
                if (PlayingChanged != null)
                {
                    PlayingChanged.Execute(false);
                    _tm.Stop();
                }
            };
        }

        /// <summary>
        /// Arrete la lecture du média
        /// </summary>
        public void StopPlaySound()
        {
            // Safe to call when nothing is playing (no player, or the one that measured a length);
            // it then does nothing.
            if (isPlaying())
            {
                _tm.Stop();

                _player.Stop();
                _player.Reset();

                _player.Release();
                _player.Dispose();
                _player = null;

                if (PlayingChanged != null)
                    PlayingChanged.Execute(false);
            }
        }

        public double GetAudioLength(byte[] sound)
        {
            // Replaces _player with a prepared, unstarted player; Duration is in milliseconds, so
            // 2500 returns 2.5 seconds.
            _player = new MediaPlayer();
            System.IO.File.WriteAllBytes(_path, sound);
            _player.SetDataSource(_path);
            _player.Prepare();

            return _player.Duration * 0.001;
        }

        void TmElapsed(object sender, ElapsedEventArgs e)
        {
            DisplayTime();
        }

        void DisplayTime()
        {
            // Shown as minutes:seconds:milliseconds, e.g. 1:05:07 for 7 ms; TimeSpan.Minutes
            // excludes whole hours, so the minutes wrap after 59.
            var mElapsedTime = (DateTime.Now - _mStartTime) + _mOffset;
            if (TimeChanged != null)
                TimeChanged.Execute(string.Format("{0}:{1,2:D2}:{2,2:D2}", mElapsedTime.Minutes, mElapsedTime.Seconds, mElapsedTime.Milliseconds));
        }
    }
}
