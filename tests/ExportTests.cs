using System;
using System.IO;
using System.Windows.Forms;
using NAudio.Wave;
using Xunit;

namespace SpaceAlert_MissionCreator.Tests {
    public class ExportTests : MainFrameDriver {
        [Fact]
        public void exportWritesTheWholeMissionAsOneWav() {
            this.add("Bedrohung", 12, true, "Rot", "2");
            this.add("Ernsthafte Bedrohung", 24, false, "Blau", "4");
            this.add("Interne Bedrohung", 60, false, "Rot", "5");
            this.add("Ernsthafte Interne Bedrohung", 70, true, "Rot", "8");
            this.add("Datenübertragung", 100);
            string path = tempFile(".wav");
            // Under the test host Application.StartupPath is the host's folder, so the clips are
            // taken from the test's own folder, where the build copies them.
            mainFrame.audioFilesPath = AppDomain.CurrentDomain.BaseDirectory + "/audio/";
            // A start from another folder, as from a shortcut, must not change where the clips are read.
            string workingDirectory = Environment.CurrentDirectory;
            Environment.CurrentDirectory = Path.GetTempPath();

            this.press("button_export", typeFileName(path, "Save"), clickButton("OK"));
            Environment.CurrentDirectory = workingDirectory;

            using (WaveFileReader wave = new WaveFileReader(path))
            using (Mp3FileReader lastClip = new Mp3FileReader(mainFrame.audioFilesPath + mainFrame.audioFileMissionBeendet)) {
                Assert.Equal(WaveFormatEncoding.IeeeFloat, wave.WaveFormat.Encoding);
                Assert.Equal(32, wave.WaveFormat.BitsPerSample);
                Assert.Equal(2, wave.WaveFormat.Channels);
                Assert.Equal(44100, wave.WaveFormat.SampleRate);
                Assert.True(wave.TotalTime >= TimeSpan.FromMinutes(10) + lastClip.TotalTime, wave.TotalTime.ToString());
            }

            Assert.Equal(0, ((ToolStripProgressBar)control<StatusStrip>("statusStrip").Items["toolStripProgressBar"]).Value);
            File.Delete(path);
        }
    }
}
