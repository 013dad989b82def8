/*
 * Reads text aloud with a new System.Speech synthesizer per call, applying the stored volume and
 * rate.
 */
namespace Phoenix.Speech;

using Phoenix;
using System.Speech.Synthesis;

public class Player
{
    public int Speed { get; set; }
    public int Volume { get; set; }

    [Command]
    public void Speak(string text)
    {
        // Null or empty text returns before any synthesizer is created.
        if (text is null || text.Length == 0)
            return;

        using SpeechSynthesizer ss = new SpeechSynthesizer();
        // The synthesizer accepts Volume 0 to 100 and Rate -10 to 10; out-of-range values throw.
        ss.Volume = Volume;
        ss.Rate = Speed;
        ss.Speak(text);
    }
}
