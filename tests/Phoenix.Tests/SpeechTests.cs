/*
 * Feeds a scripted session of commands to the speech program's Run loop and expects one output
 * line per command. Errors and unknown commands are reported without ending the session, and the
 * player is left with the last valid volume and speed.
 */
using System.IO;
using Phoenix.Speech;
using Xunit;

namespace Phoenix.Tests
{
    public class SpeechTests
    {
        [Fact]
        public void TypedSessionReachesPlayerAndGoesOnAfterErrors()
        {
            var player = new Player();
            var output = new StringWriter();
            Program.Run(new StringReader("Volume 80\nSpeed 3\nSpeak\nVolume 150\nSpeak ciao\nSpeed x\nSalta\nVolume 20\n"), output, player);
            // Trim drops the final newline; Split on '\n' keeps any '\r', which the join below
            // removes.
            string[] lines = output.ToString().Trim().Split('\n');
            Assert.Equal(8, lines.Length);
            Assert.Equal("OK OK OK OK", string.Join(" ", lines, 0, 4).Replace("\r", ""));
            Assert.StartsWith("Errore: Volume", lines[4]);
            Assert.StartsWith("Errore: ", lines[5]);
            Assert.StartsWith("Comando sconosciuto: Salta", lines[6]);
            // Volume comes from the last command, and Speed stays 3 because "Speed x" fails.
            Assert.Equal(20, player.Volume);
            Assert.Equal(3, player.Speed);
        }
    }
}
