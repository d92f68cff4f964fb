/*
 * Records and plays sound as bytes: StopRecordSound returns the recording, and StartPlaySound and
 * GetAudioLength accept those bytes. Settable commands receive changes to the recording state, the
 * playing state and the time text.
 */
using MvvmCross.Core.ViewModels;
using System;


namespace CyveNix.Core.Interfaces {
    public interface IAudio {
        Boolean isRecording();
        Boolean isPlaying();
        MvxCommand<Boolean> RecordingChanged{get;set;}
        MvxCommand<Boolean> PlayingChanged{get;set ;}
        MvxCommand<String> TimeChanged { get;set; }

        void StartRecordSound();
        byte[] StopRecordSound();
        void StartPlaySound(byte[] sound);
        void StopPlaySound();
        Double GetAudioLength(byte[] sound);
    }
}
