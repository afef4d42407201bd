/*
 * Checks the random mission generator through the main window: creating with a chosen score
 * replaces the grid, while cancelling leaves it untouched. The create test reads the grid
 * afterwards and checks the rules the generator keeps: the markers stay, threat points match the
 * score, T+ values fit their time windows, each data event type appears once or twice, and all
 * times are distinct 5-second steps in order.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SpaceAlert_MissionCreator.Tests {
    public class RandomMissionDialogTests : MainFrameDriver {
        /// <summary>
        /// Turns an mm:ss text into seconds, for example 04:10 gives 4 * 60 + 10 = 250.
        /// </summary>
        private static int seconds(string time) {
            return int.Parse(time.Substring(0, 2)) * 60 + int.Parse(time.Substring(3, 2));
        }

        [Fact]
        public void createReplacesTheMissionWithOneOfTheChosenScore() {
            // This hand-added threat must be gone once the random mission replaces the grid.
            this.add("Bedrohung", 12);

            this.press("button_rangomGenerator", dialog => {
                control<NumericUpDown>(dialog, "numericUpDown_threatScore").Value = 9;
                clickButton("Erstellen")(dialog);
            });

            ComboBox.ObjectCollection eventTypes = control<ComboBox>("comboBox_eventType").Items;
            // Rows whose name is a selectable event type are generated events; every other row is
            // a marker.
            string[][] events = rows().Where(row => eventTypes.Contains(row[1])).ToArray();
            string[][] threats = events.Where(row => row[1].Contains("Bedrohung")).ToArray();

            Assert.Equal(markerTimes, rows().Where(row => !eventTypes.Contains(row[1])).Select(row => row[4]));
            // A score of 9 reads as Schwer.
            Assert.Equal("Schwer", control<TextBox>("textBox_threats").Text);
            Assert.Equal(9, threats.Sum(row => row[1].StartsWith("Ernsthafte") ? 2 : 1));
            Assert.All(threats, row => {
                int tPlus = int.Parse(row[3]);

                Assert.Contains(row[2], row[1].Contains("Interne") ? new string[] { "" } : new string[] { "Rot", "Weiß", "Blau" });
                // T+1 to T+4 threats fall between 10 and 170 seconds (00:10 to 02:50), and T+5 to
                // T+8 threats between 250 and 380 seconds.
                Assert.True(tPlus >= 1 && tPlus <= 4 && seconds(row[4]) >= 10 && seconds(row[4]) <= 170
                    || tPlus >= 5 && tPlus <= 8 && seconds(row[4]) >= 250 && seconds(row[4]) <= 380, string.Join(" ", row));
            });
            Assert.All(new string[] { "Datenübertragung", "Eingehende Daten", "Kommunikation gestört (kurz)", "Kommunikation gestört (lang)" }, eventType => {
                string[][] dataEvents = events.Where(row => row[1] == eventType).ToArray();

                Assert.InRange(dataEvents.Length, 1, 2);
                Assert.All(dataEvents, row => Assert.InRange(seconds(row[4]), 10, 530));
            });
            Assert.All(times(), time => Assert.Equal(0, seconds(time) % 5));
            Assert.Equal(times().Length, times().Distinct().Count());
            Assert.Equal(times().OrderBy(time => time, StringComparer.Ordinal), times());
        }

        [Fact]
        public void cancelLeavesTheGridAsItWas() {
            this.add("Bedrohung", 12);
            string[][] before = rows();

            // Abbrechen closes the dialog as cancelled, so MainFrame gets empty result lists.
            this.press("button_rangomGenerator", clickButton("Abbrechen"));

            Assert.Equal(before, rows());
        }
    }
}
