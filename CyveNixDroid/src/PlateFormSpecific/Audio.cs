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

            var sndPath = new Java.IO.File(folderStorage, string.Format("myRecord_{0}.3gpp", Guid.NewGuid()));

            // One file per instance in that folder, shared by recording and playback.
            _path = sndPath.AbsolutePath;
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
            try
            {
                _recorder.SetAudioSource(AudioSource.Mic);
                _recorder.SetOutputFormat(OutputFormat.ThreeGpp);
                _recorder.SetAudioEncoder(AudioEncoder.AmrNb);
                _recorder.SetOutputFile(_path);
                _recorder.Prepare();
                _recorder.Start();
            }
            catch
            {
                // A recorder that cannot start stops the clock and is released.
                _tm.Stop();
                _recorder.Release();
                _recorder = null;
                throw;
            }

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
            // A sound still playing is stopped first, its player and clock released.
            StopPlaySound();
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

            // Attached after Start; at completion the timer stops and the player is released.
            _player.Completion += (sender, args) =>
            {
                _tm.Stop();
                ((MediaPlayer)sender).Release();
                if (_player == sender)
                    _player = null;
                if (PlayingChanged != null)
                {
                    PlayingChanged.Execute(false);
                }
            };
        }

        /// <summary>
        /// Arrete la lecture du média
        /// </summary>
        public void StopPlaySound()
        {
            // Safe to call when nothing is playing (no player, or a finished one); it then does
            // nothing.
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
            // A prepared, unstarted player of its own measures the sound and is released; Duration
            // is in milliseconds, so 2500 returns 2.5 seconds.
            var player = new MediaPlayer();
            System.IO.File.WriteAllBytes(_path, sound);
            player.SetDataSource(_path);
            player.Prepare();
            var length = player.Duration * 0.001;
            player.Release();

            return length;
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
