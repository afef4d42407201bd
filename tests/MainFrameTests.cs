/*
 * Checks the main window through MainFrameDriver, which works it as a user would. Each test gets a
 * new window and reads back the grid's five cell texts (tick, event, zone, T+, time), the score
 * box and pixel colors of the timeline picture. Dialogs that buttons open are answered through
 * press, one answer per expected dialog.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace SpaceAlert_MissionCreator.Tests {
    public class MainFrameTests : MainFrameDriver {
        [Fact]
        public void startShowsTheTenMarkersTheStripAndTheEasiestScore() {
            Assert.Equal(markerTimes, times());
            Assert.Equal("Mission gestartet", rows()[0][1]);
            Assert.Equal("Mission beendet", rows()[9][1]);
            Assert.Equal("Sehr einfach", control<TextBox>("textBox_threats").Text);
            // Second 240 is the 04:00 marker, which is drawn black on the timeline.
            Assert.Equal(Color.Black.ToArgb(), timeLineColorAt(240));
        }

        [Fact]
        public void eventTypeEnablesOnlyTheFieldsItCarries() {
            ComboBox eventType = control<ComboBox>("comboBox_eventType");
            CheckBox unconfirmed = control<CheckBox>("checkBox_unconfirmed");
            ComboBox zone = control<ComboBox>("comboBox_zone");
            ComboBox minute = control<ComboBox>("comboBox_minute");

            eventType.SelectedItem = "Ernsthafte Bedrohung";
            Assert.True(unconfirmed.Enabled && zone.Enabled && minute.Enabled);

            eventType.SelectedItem = "Interne Bedrohung";
            Assert.True(unconfirmed.Enabled && minute.Enabled);
            Assert.False(zone.Enabled);

            // Switching to a type without the tick must clear the tick, not only disable the box.
            unconfirmed.Checked = true;
            eventType.SelectedItem = "Kommunikation gestört (lang)";
            Assert.False(unconfirmed.Enabled || zone.Enabled || minute.Enabled || unconfirmed.Checked);
        }

        [Fact]
        public void timeSliderCountsFiveSecondSteps() {
            // Step 36 times 5 seconds is 180 seconds, shown as 03:00.
            this.scroll(36);
            Assert.Equal("03:00", control<TextBox>("textBox_timer").Text);
        }

        [Fact]
        public void addPutsTheInputsInTimeOrderAndRescores() {
            // Steps 24, 12 and 60 give 02:00, 01:00 and 05:00, and the grid sorts them among the
            // markers, so 05:00 lands at row 6, right after the 04:00 marker.
            this.add("Ernsthafte Bedrohung", 24, true, "Blau", "3");
            this.add("Interne Bedrohung", 12, false, "Weiß", "5");
            this.add("Datenübertragung", 60, true, "Weiß", "5");

            // The zone passed for the internal threat is not kept, since its zone box is disabled.
            Assert.Equal(new string[] { "", "Interne Bedrohung", "", "5", "01:00" }, rows()[1]);
            Assert.Equal(new string[] { "x", "Ernsthafte Bedrohung", "Blau", "3", "02:00" }, rows()[2]);
            // The data transfer keeps no tick, zone or T+, though the call passed values for all
            // three.
            Assert.Equal(new string[] { "", "Datenübertragung", "", "", "05:00" }, rows()[6]);
            // Fixed-width mm:ss texts sort ordinally in time order.
            Assert.Equal(times().OrderBy(time => time, StringComparer.Ordinal), times());
            Assert.Equal(Color.Red.ToArgb(), timeLineColorAt(120));

            // With serious threats counting 2 and others 1, these five threats score 5, still Sehr
            // einfach; the serious internal threat then raises the score to 7, shown as Einfach.
            this.add("Bedrohung", 84);
            this.add("Bedrohung", 100);
            Assert.Equal("Sehr einfach", control<TextBox>("textBox_threats").Text);
            this.add("Ernsthafte Interne Bedrohung", 30);
            Assert.Equal("Einfach", control<TextBox>("textBox_threats").Text);
        }

        [Fact]
        public void removeTakesAddedRowsAndKeepsTheMarkers() {
            // Step 12 puts the event at row 1, so row 2 is the 03:00 marker, selected along with
            // it.
            this.add("Eingehende Daten", 12);
            mainFrame.dataGridView_missionData.ClearSelection();
            mainFrame.dataGridView_missionData.Rows[1].Selected = true;
            mainFrame.dataGridView_missionData.Rows[2].Selected = true;

            this.press("button_remove");

            Assert.Equal(markerTimes, times());
            // Without the event, second 60 is back to the empty timeline's light gray.
            Assert.Equal(Color.LightGray.ToArgb(), timeLineColorAt(60));
        }

        [Fact]
        public void newAsksFirstAndResetsOnlyOnOk() {
            this.add("Bedrohung", 12);
            string[][] before = rows();

            // Cancel in the confirmation must leave every row as it was.
            this.press("button_new", clickButton("Cancel"));
            Assert.Equal(before, rows());

            this.press("button_new", clickButton("OK"));
            Assert.Equal(markerTimes, times());
            Assert.Equal(Color.LightGray.ToArgb(), timeLineColorAt(60));
        }

        [Fact]
        public void saveWritesOneEventPerRow() {
            this.add("Bedrohung", 12, true, "Weiß", "2");
            string path = tempFile(".xml");

            this.press("button_save", typeFileName(path, "Save"));

            XmlDocument savedXmlDoc = new XmlDocument();
            savedXmlDoc.Load(path);
            Assert.Equal("mission", savedXmlDoc.DocumentElement.Name);
            Assert.All(savedXmlDoc.DocumentElement.ChildNodes.Cast<XmlNode>(), eventNode => {
                Assert.Equal("event", eventNode.Name);
                Assert.Equal(new string[] { "Unbestätigt", "Event", "Zone", "TPlus", "Zeit" }, eventNode.ChildNodes.Cast<XmlNode>().Select(columnNode => columnNode.Name));
            });
            // Each row, markers included, is saved with its five texts in column order.
            Assert.Equal(rows(), savedXmlDoc.DocumentElement.ChildNodes.Cast<XmlNode>().Select(eventNode => eventNode.ChildNodes.Cast<XmlNode>().Select(columnNode => columnNode.InnerText).ToArray()));
            File.Delete(path);
        }

        [Fact]
        public void loadBringsAMissionBackAndCancelKeepsTheGrid() {
            string path = tempFile(".xml");
            // The file holds only two markers and lists Mission beendet before the threat at
            // 01:30.
            File.WriteAllText(path, "<mission>"
                + "<event><Unbestätigt></Unbestätigt><Event>Mission gestartet</Event><Zone></Zone><TPlus></TPlus><Zeit>00:00</Zeit></event>"
                + "<event><Unbestätigt></Unbestätigt><Event>Mission beendet</Event><Zone></Zone><TPlus></TPlus><Zeit>10:00</Zeit></event>"
                + "<event><Unbestätigt>x</Unbestätigt><Event>Ernsthafte Bedrohung</Event><Zone>Rot</Zone><TPlus>2</TPlus><Zeit>01:30</Zeit></event>"
                + "</mission>");
            // Loading sorts the events by time and adds no markers that the file lacks.
            string[][] mission = new string[][] {
                new string[] { "", "Mission gestartet", "", "", "00:00" },
                new string[] { "x", "Ernsthafte Bedrohung", "Rot", "2", "01:30" },
                new string[] { "", "Mission beendet", "", "", "10:00" }
            };

            this.press("button_load", typeFileName(path, "Open"));
            Assert.Equal(mission, rows());
            Assert.Equal(Color.Red.ToArgb(), timeLineColorAt(90));

            this.press("button_load", clickButton("Cancel"));
            Assert.Equal(mission, rows());
            File.Delete(path);
        }
    }
}
