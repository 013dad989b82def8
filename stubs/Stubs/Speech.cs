// Stand-in for System.Speech.Synthesis, which Mono lacks: the members that Tab4_MessaggiUtente and
// PhoenixSpeech's Player call. The speech itself is handed on to Debian's espeak-ng with its
// Italian voice: WAV data for the file and stream outputs, the default audio output otherwise.
using System;
using System.Diagnostics;
using System.IO;

namespace System.Speech.Synthesis
{
    public enum SynthesizerState { Ready, Speaking, Paused }
    public enum VoiceGender { NotSet, Male, Female, Neutral }
    public enum VoiceAge { NotSet = 0, Child = 10, Teen = 15, Adult = 30, Senior = 65 }

    public class StateChangedEventArgs : EventArgs
    {
        internal StateChangedEventArgs(SynthesizerState state, SynthesizerState previousState)
        {
            State = state;
            PreviousState = previousState;
        }

        public SynthesizerState State { get; }
        public SynthesizerState PreviousState { get; }
    }

    public class SpeakCompletedEventArgs : EventArgs
    {
    }

    public sealed class SpeechSynthesizer : IDisposable
    {
        int _volume = 100;
        int _rate;
        string _voice = "it";
        string _waveFile;
        Stream _waveStream;

        public event EventHandler<StateChangedEventArgs> StateChanged;
        public event EventHandler<SpeakCompletedEventArgs> SpeakCompleted;

        public SynthesizerState State { get; private set; } = SynthesizerState.Ready;

        public int Volume
        {
            get => _volume;
            set
            {
                if (value < 0 || value > 100) throw new ArgumentOutOfRangeException(nameof(Volume), value, "Volume must lie between 0 and 100");
                _volume = value;
            }
        }

        public int Rate
        {
            get => _rate;
            set
            {
                if (value < -10 || value > 10) throw new ArgumentOutOfRangeException(nameof(Rate), value, "Rate must lie between -10 and 10");
                _rate = value;
            }
        }

        public void SetOutputToWaveFile(string path)
        {
            _waveFile = path;
            _waveStream = null;
        }

        public void SetOutputToWaveStream(Stream audioDestination)
        {
            _waveStream = audioDestination;
            _waveFile = null;
        }

        public void SetOutputToDefaultAudioDevice()
        {
            _waveFile = null;
            _waveStream = null;
        }

        public void SelectVoiceByHints(VoiceGender gender, VoiceAge age)
        {
            _voice = gender == VoiceGender.Female ? "it+f3" : "it";
        }

        public void Speak(string textToSpeak)
        {
            SetState(SynthesizerState.Speaking);
            try
            {
                // Rate 10 speaks about three times faster than Rate 0, Rate -10 three times slower.
                int wpm = (int)Math.Round(175 * Math.Pow(3, _rate / 10.0));
                wpm = Math.Max(80, Math.Min(450, wpm));
                string output = _waveFile ?? (_waveStream != null ? Path.GetTempFileName() : null);
                string args = $"-v {_voice} -a {_volume * 2} -s {wpm} --stdin" + (output != null ? $" -w \"{output}\"" : "");
                var psi = new ProcessStartInfo("espeak-ng", args)
                {
                    UseShellExecute = false,
                    RedirectStandardInput = true,
                    RedirectStandardError = true,
                    CreateNoWindow = true,
                };
                using (var p = Process.Start(psi))
                {
                    p.StandardInput.Write(textToSpeak);
                    p.StandardInput.Close();
                    p.StandardError.ReadToEnd();
                    p.WaitForExit();
                }
                if (_waveStream != null)
                {
                    using (var f = File.OpenRead(output)) f.CopyTo(_waveStream);
                    File.Delete(output);
                }
            }
            finally
            {
                SetState(SynthesizerState.Ready);
                SpeakCompleted?.Invoke(this, new SpeakCompletedEventArgs());
            }
        }

        void SetState(SynthesizerState state)
        {
            var previous = State;
            State = state;
            StateChanged?.Invoke(this, new StateChangedEventArgs(state, previous));
        }

        public void Dispose()
        {
        }
    }
}
