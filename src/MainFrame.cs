/*
 * Builds a timed mission script for a Space Alert game session in a Windows Forms window and turns
 * it into an audio file. Every row of the grid is one announcement with an unconfirmed mark, an
 * event name, a zone, a T+ digit and an "mm:ss" start time. The add, remove, random, new and load
 * actions all end the same way: they sort the rows by time, redraw the coloured timeline bitmap
 * and recompute the threat rating. Save and load write and read the rows as XML. Export maps each
 * row to a list of MP3 clips and writes silence plus those clips into one WAV file in time order.
 */
using NAudio.Wave;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;

namespace SpaceAlert_MissionCreator {
    public class MainFrame : Form {
        /// <summary>
        /// Folder of the MP3 clips, next to the executable. Every clip name below is appended to
        /// this path, so each name must match a file there exactly, including its umlauts and case.
        /// </summary>
        public string audioFilesPath = Application.StartupPath + "/audio/";
        /// <summary>
        /// Clip that export puts before an event's other clips when its row has "x" in the first
        /// column.
        /// </summary>
        public string audioFileUnbestätigerBericht = "unbestätigterBericht.mp3";
        public string audioFileDatenübertragung = "datenübertragung.mp3";
        public string audioFileDatenübertragungAbgeschlossen = "datenübertragungAbgeschlossen.mp3";
        public string audioFileEingehendeDaten = "eingehendeDaten.mp3";
        public string audioFileKommunikationGestörtKurz = "kommunikationGestörtKurz.mp3";
        public string audioFileKommunikationGestörtLang = "kommunikationGestörtLang.mp3";
        /// <summary>
        /// The two threat clips and the two internal threat clips are spoken twice per threat row
        /// during export, around the "repeat" clip.
        /// </summary>
        public string audioFileBedrohung = "bedrohung.mp3";
        public string audioFileErnsthafteBedrohung = "ernsthafteBedrohung.mp3";
        public string audioFileInterneBedrohung = "interneBedrohung.mp3";
        public string audioFileErnsthafteInterneBedrohung = "ernsthafteInterneBedrohung.mp3";
        /// <summary>
        /// Zone clips are chosen in export by the zone cell text "Rot", "Weiß" or "Blau". Internal
        /// threats never use them.
        /// </summary>
        public string audioFileZoneRot = "zoneRot.mp3";
        public string audioFileZoneWeiß = "zoneWeiß.mp3";
        public string audioFileZoneBlau = "zoneBlau.mp3";
        /// <summary>
        /// Indexed by the T+ value minus one, so minute "3" picks index 2, "ziffer_3.mp3". The
        /// minute box offers 1 to 8, so the ninth entry is not reached from that box.
        /// </summary>
        public string[] audioFilesZiffern = new string[] { "ziffer_1.mp3", "ziffer_2.mp3", "ziffer_3.mp3", "ziffer_4.mp3", "ziffer_5.mp3", "ziffer_6.mp3", "ziffer_7.mp3", "ziffer_8.mp3", "ziffer_9.mp3" };
        public string audioFileIn = "in.mp3";
        public string audioFileZeitTPlus = "zeitTPlus.mp3";
        public string audioFileInZone = "inZone.mp3";
        public string audioFileWiederhole = "wiederhole.mp3";
        /// <summary>
        /// "Mission gestartet" exports this clip followed by the phase 1 start clip. The two
        /// "beendet" phase clips are likewise followed by the next phase's start clip.
        /// </summary>
        public string audioFileMissionGestartet = "missionGestartet.mp3";
        public string audioFilePhase1Beginnen = "phase1Beginnen.mp3";
        public string audioFilePhase1EndetIn60Sekunden = "phase1EndetIn60Sekunden.mp3";
        public string audioFilePhase1EndetIn20Sekunden = "phase1EndetIn20Sekunden.mp3";
        public string audioFilePhase1Beendet = "phase1Beendet.mp3";
        public string audioFilePhase2Beginnen = "phase2Beginnen.mp3";
        public string audioFilePhase2EndetIn60Sekunden = "phase2EndetIn60Sekunden.mp3";
        public string audioFilePhase2EndetIn20Sekunden = "phase2EndetIn20Sekunden.mp3";
        public string audioFilePhase2Beendet = "phase2Beendet.mp3";
        public string audioFilePhase3Beginnen = "phase3Beginnen.mp3";
        public string audioFileMissionEndetIn60Sekunden = "missionEndetIn60Sekunden.mp3";
        public string audioFileMissionEndetIn20Sekunden = "missionEndetIn20Sekunden.mp3";
        public string audioFileMissionBeendet = "missionBeendet.mp3";

        /// <summary>
        /// Controls created in InitializeComponent. The grid is public, while the rest are reached
        /// only through this form's handlers.
        /// </summary>
        private Button button_save;
        private CheckBox checkBox_unconfirmed;
        private ComboBox comboBox_eventType;
        private ComboBox comboBox_zone;
        private ComboBox comboBox_minute;
        /// <summary>
        /// Scale of 0 to 120 steps, where each step is 5 seconds, so the full range covers 00:00 to
        /// 10:00.
        /// </summary>
        private TrackBar trackBar_timer;
        private TextBox textBox_timer;
        public DataGridView dataGridView_missionData;
        private Button button_add;
        private Button button_remove;
        private Button button_load;
        private Button button_export;
        private StatusStrip statusStrip;
        /// <summary>
        /// Its maximum of 600000 is ten minutes counted in milliseconds, which matches the ms clock
        /// that export advances.
        /// </summary>
        private ToolStripProgressBar toolStripProgressBar;
        /// <summary>
        /// Shows the bitmap that setTimeLine draws, with one vertical line per grid row.
        /// </summary>
        private PictureBox pictureBox_timeSlider;
        private Panel panel_timeSlider;
        /// <summary>
        /// Shows a difficulty word computed by setThreatCount, not a raw count.
        /// </summary>
        private TextBox textBox_threats;
        private DataGridViewTextBoxColumn Column_unconfirmed;
        private DataGridViewTextBoxColumn Column_event;
        private DataGridViewTextBoxColumn Column_zone;
        private DataGridViewTextBoxColumn Column_tPlus;
        private DataGridViewTextBoxColumn Column_time;
        private Button button_new;
        private Button button_rangomGenerator;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Controls must exist before init fills the grid, so InitializeComponent has to run first.
        /// </summary>
        public MainFrame() {
            InitializeComponent();
            init();
        }

        /// <summary>
        /// Resets the form to an empty mission: the first entry of each combo box is selected, the
        /// slider goes to 0 and the grid gets exactly the ten fixed phase markers. These markers
        /// span 00:00 to 10:00, and their event names have no entry in the event type box, which is
        /// why remove leaves them in place. Every cell gets a string value because later code calls
        /// ToString on all cells. Used by the constructor and by the "new" button.
        /// </summary>
        public void init() {
            // Index 0 is "Datenübertragung". When the index changes, its handler clears and
            // disables the unconfirmed box and disables the zone and minute boxes.
            comboBox_eventType.SelectedIndex = 0;
            comboBox_zone.SelectedIndex = 0;
            comboBox_minute.SelectedIndex = 0;
            trackBar_timer.Value = 0;
            // The Scroll handler ignores its arguments, so it is called directly here to refresh
            // the time text to "00:00" after the value is set in code.
            this.trackBar_timer_Scroll(null, null);
            dataGridView_missionData.Rows.Clear();
            // Adds ten rows in one call. They are filled by index below, so indices 0 to 9 must
            // stay in step with this count.
            dataGridView_missionData.Rows.Add(10);
            dataGridView_missionData[0, 0].Value = "";
            dataGridView_missionData[1, 0].Value = "Mission gestartet";
            dataGridView_missionData[2, 0].Value = "";
            dataGridView_missionData[3, 0].Value = "";
            dataGridView_missionData[4, 0].Value = "00:00";
            dataGridView_missionData[0, 1].Value = "";
            dataGridView_missionData[1, 1].Value = "Phase 1 endet in 60 Sekunden";
            dataGridView_missionData[2, 1].Value = "";
            dataGridView_missionData[3, 1].Value = "";
            dataGridView_missionData[4, 1].Value = "03:00";
            dataGridView_missionData[0, 2].Value = "";
            dataGridView_missionData[1, 2].Value = "Phase 1 endet in 20 Sekunden";
            dataGridView_missionData[2, 2].Value = "";
            dataGridView_missionData[3, 2].Value = "";
            dataGridView_missionData[4, 2].Value = "03:40";
            dataGridView_missionData[0, 3].Value = "";
            dataGridView_missionData[1, 3].Value = "Phase 1 beendet";
            dataGridView_missionData[2, 3].Value = "";
            dataGridView_missionData[3, 3].Value = "";
            dataGridView_missionData[4, 3].Value = "04:00";
            dataGridView_missionData[0, 4].Value = "";
            dataGridView_missionData[1, 4].Value = "Phase 2 endet in 60 Sekunden";
            dataGridView_missionData[2, 4].Value = "";
            dataGridView_missionData[3, 4].Value = "";
            dataGridView_missionData[4, 4].Value = "06:30";
            dataGridView_missionData[0, 5].Value = "";
            dataGridView_missionData[1, 5].Value = "Phase 2 endet in 20 Sekunden";
            dataGridView_missionData[2, 5].Value = "";
            dataGridView_missionData[3, 5].Value = "";
            dataGridView_missionData[4, 5].Value = "07:10";
            dataGridView_missionData[0, 6].Value = "";
            dataGridView_missionData[1, 6].Value = "Phase 2 beendet";
            dataGridView_missionData[2, 6].Value = "";
            dataGridView_missionData[3, 6].Value = "";
            dataGridView_missionData[4, 6].Value = "07:30";
            dataGridView_missionData[0, 7].Value = "";
            dataGridView_missionData[1, 7].Value = "Mission endet in 60 Sekunden";
            dataGridView_missionData[2, 7].Value = "";
            dataGridView_missionData[3, 7].Value = "";
            dataGridView_missionData[4, 7].Value = "09:00";
            dataGridView_missionData[0, 8].Value = "";
            dataGridView_missionData[1, 8].Value = "Mission endet in 20 Sekunden";
            dataGridView_missionData[2, 8].Value = "";
            dataGridView_missionData[3, 8].Value = "";
            dataGridView_missionData[4, 8].Value = "09:40";
            dataGridView_missionData[0, 9].Value = "";
            dataGridView_missionData[1, 9].Value = "Mission beendet";
            dataGridView_missionData[2, 9].Value = "";
            dataGridView_missionData[3, 9].Value = "";
            dataGridView_missionData[4, 9].Value = "10:00";
            // Sorting the "mm:ss" strings as text gives time order only because both parts are
            // always two digits, for example "03:40" before "04:00".
            dataGridView_missionData.Sort(dataGridView_missionData.Columns[4], ListSortDirection.Ascending);
            this.setTimeLine();
            this.setThreatCount();
        }

        /// <summary>
        /// Enables only the inputs that the chosen event uses, and button_add reads that enabled
        /// state to decide which cells to fill. External threats use zone and T+ minute. Internal
        /// threats use the minute but not the zone. Data and blackout events use neither and cannot
        /// be unconfirmed. The names compared here must match the combo box items exactly.
        /// </summary>
        private void comboBox_eventType_SelectedIndexChanged(object sender, EventArgs e) {
            if (comboBox_eventType.Text.Equals("Bedrohung") || comboBox_eventType.Text.Equals("Ernsthafte Bedrohung")) {
                checkBox_unconfirmed.Enabled = true;
                comboBox_minute.Enabled = true;
                comboBox_zone.Enabled = true;
            }

            if (comboBox_eventType.Text.Equals("Interne Bedrohung") || comboBox_eventType.Text.Equals("Ernsthafte Interne Bedrohung")) {
                checkBox_unconfirmed.Enabled = true;
                comboBox_minute.Enabled = true;
                comboBox_zone.Enabled = false;
            }

            if (comboBox_eventType.Text.Equals("Datenübertragung") || comboBox_eventType.Text.Equals("Eingehende Daten") || comboBox_eventType.Text.Equals("Kommunikation gestört (kurz)") || comboBox_eventType.Text.Equals("Kommunikation gestört (lang)")) {
                checkBox_unconfirmed.Checked = false;
                checkBox_unconfirmed.Enabled = false;
                comboBox_minute.Enabled = false;
                comboBox_zone.Enabled = false;
            }
        }

        /// <summary>
        /// Turns the slider step into a time: value 44 gives 220 seconds, shown as "03:40". The
        /// "mm" format limits the text to below one hour, and the slider's maximum of 120 gives at
        /// most "10:00".
        /// </summary>
        private void trackBar_timer_Scroll(object sender, EventArgs e) {
            textBox_timer.Text = TimeSpan.FromSeconds(trackBar_timer.Value * 5d).ToString("mm\\:ss");
        }
        
        /// <summary>
        /// Appends a row built from the current inputs and then sorts it into time order. Zone and
        /// minute are stored only when their box is enabled, so an internal threat gets an empty
        /// zone even if a zone is still selected. Every cell receives a string, "" when unused,
        /// because later code calls ToString on all of them.
        /// </summary>
        private void button_add_Click(object sender, EventArgs e) {
            dataGridView_missionData.Rows.Add();

            if (checkBox_unconfirmed.Checked) {
                // "x" is the only value that export treats as unconfirmed.
                dataGridView_missionData[0, (dataGridView_missionData.Rows.Count - 1)].Value = "x";
            } else {
                dataGridView_missionData[0, (dataGridView_missionData.Rows.Count - 1)].Value = "";
            }

            dataGridView_missionData[1, (dataGridView_missionData.Rows.Count - 1)].Value = comboBox_eventType.Text;

            if (comboBox_zone.Enabled) {
                dataGridView_missionData[2, (dataGridView_missionData.Rows.Count - 1)].Value = comboBox_zone.Text;
            } else {
                dataGridView_missionData[2, (dataGridView_missionData.Rows.Count - 1)].Value = "";
            }

            if (comboBox_minute.Enabled) {
                dataGridView_missionData[3, (dataGridView_missionData.Rows.Count - 1)].Value = comboBox_minute.Text;
            } else {
                dataGridView_missionData[3, (dataGridView_missionData.Rows.Count - 1)].Value = "";
            }

            dataGridView_missionData[4, (dataGridView_missionData.Rows.Count - 1)].Value = textBox_timer.Text;

            // Without this sort, the new row would stay at the end. Export plays rows in grid
            // order, so its timing would then be wrong.
            dataGridView_missionData.Sort(dataGridView_missionData.Columns[4], ListSortDirection.Ascending);
            this.setTimeLine();
            this.setThreatCount();
        }

        /// <summary>
        /// Removes the selected rows, walking backwards because each removal shrinks SelectedRows.
        /// A row is only removed if its event name is one of the event type box items. The fixed
        /// phase markers are not in that list, so they always survive.
        /// </summary>
        private void button_remove_Click(object sender, EventArgs e) {
            for (int i = dataGridView_missionData.SelectedRows.Count - 1; i >= 0; i--) {
                if (comboBox_eventType.Items.Contains(dataGridView_missionData.SelectedRows[i].Cells[1].Value)) {
                    dataGridView_missionData.Rows.Remove(dataGridView_missionData.SelectedRows[i]);
                }
            }
            
            dataGridView_missionData.Sort(dataGridView_missionData.Columns[4], ListSortDirection.Ascending);
            this.setTimeLine();
            this.setThreatCount();
        }
        
        /// <summary>
        /// Opens the random mission dialog modally and, after it closes, appends rows built from
        /// its threat list and its four lists of deploy seconds. Existing rows are kept, and the
        /// new rows are merged in time order by the final sort. The dialog receives this form in
        /// its constructor.
        /// </summary>
        private void button_rangomGenerator_Click(object sender, EventArgs e) {
            RandomMissionDialog randomMissionDialog = new RandomMissionDialog(this);
            randomMissionDialog.ShowDialog();
            
            for (int i = 0; i < randomMissionDialog.threats.Count; i++) {
                dataGridView_missionData.Rows.Add();

                // Every cell is first set to "" so that columns not set below, such as the
                // unconfirmed mark, never hold null when setTimeLine, save or export call ToString
                // on them.
                for (int j = 0; j < dataGridView_missionData.Columns.Count; j++) {
                    dataGridView_missionData[j, (dataGridView_missionData.Rows.Count - 1)].Value = "";
                }

                // The two flags select one of four event names: external and serious gives
                // "Ernsthafte Bedrohung", and internal and not serious gives "Interne Bedrohung".
                if (randomMissionDialog.threats[i].externalThreat) {
                    if (randomMissionDialog.threats[i].seriousThreat) {
                        dataGridView_missionData[1, (dataGridView_missionData.Rows.Count - 1)].Value = "Ernsthafte Bedrohung";
                    }

                    if (!randomMissionDialog.threats[i].seriousThreat) {
                        dataGridView_missionData[1, (dataGridView_missionData.Rows.Count - 1)].Value = "Bedrohung";
                    }
                }

                if (!randomMissionDialog.threats[i].externalThreat) {
                    if (randomMissionDialog.threats[i].seriousThreat) {
                        dataGridView_missionData[1, (dataGridView_missionData.Rows.Count - 1)].Value = "Ernsthafte Interne Bedrohung";
                    }

                    if (!randomMissionDialog.threats[i].seriousThreat) {
                        dataGridView_missionData[1, (dataGridView_missionData.Rows.Count - 1)].Value = "Interne Bedrohung";
                    }
                }

                // Zone and T+ are copied as given. For internal threats the zone is whatever the
                // dialog supplied, and export ignores it for those events.
                dataGridView_missionData[2, (dataGridView_missionData.Rows.Count - 1)].Value = randomMissionDialog.threats[i].zone;
                dataGridView_missionData[3, (dataGridView_missionData.Rows.Count - 1)].Value = randomMissionDialog.threats[i].timeTPlus;
                // Seconds become "mm:ss" text, for example 185 gives "03:05", so the row sorts and
                // parses like manually added ones.
                dataGridView_missionData[4, (dataGridView_missionData.Rows.Count - 1)].Value = TimeSpan.FromSeconds(randomMissionDialog.threats[i].secondsToDeploy).ToString("mm\\:ss");
            }

            // The four loops below share one pattern. Each makes a row with only an event name and
            // a time, leaving zone, minute and unconfirmed empty.
            for (int i = 0; i < randomMissionDialog.secondsToDeployDataTransfer.Count; i++) {
                dataGridView_missionData.Rows.Add();

                for (int j = 0; j < dataGridView_missionData.Columns.Count; j++) {
                    dataGridView_missionData[j, (dataGridView_missionData.Rows.Count - 1)].Value = "";
                }
                
                dataGridView_missionData[1, (dataGridView_missionData.Rows.Count - 1)].Value = "Datenübertragung";
                dataGridView_missionData[4, (dataGridView_missionData.Rows.Count - 1)].Value = TimeSpan.FromSeconds(randomMissionDialog.secondsToDeployDataTransfer[i]).ToString("mm\\:ss");
            }

            for (int i = 0; i < randomMissionDialog.secondsToDeployIncommingData.Count; i++) {
                dataGridView_missionData.Rows.Add();

                for (int j = 0; j < dataGridView_missionData.Columns.Count; j++) {
                    dataGridView_missionData[j, (dataGridView_missionData.Rows.Count - 1)].Value = "";
                }

                dataGridView_missionData[1, (dataGridView_missionData.Rows.Count - 1)].Value = "Eingehende Daten";
                dataGridView_missionData[4, (dataGridView_missionData.Rows.Count - 1)].Value = TimeSpan.FromSeconds(randomMissionDialog.secondsToDeployIncommingData[i]).ToString("mm\\:ss");
            }

            for (int i = 0; i < randomMissionDialog.secondsToDeployCommunicationBlackoutShort.Count; i++) {
                dataGridView_missionData.Rows.Add();

                for (int j = 0; j < dataGridView_missionData.Columns.Count; j++) {
                    dataGridView_missionData[j, (dataGridView_missionData.Rows.Count - 1)].Value = "";
                }

                dataGridView_missionData[1, (dataGridView_missionData.Rows.Count - 1)].Value = "Kommunikation gestört (kurz)";
                dataGridView_missionData[4, (dataGridView_missionData.Rows.Count - 1)].Value = TimeSpan.FromSeconds(randomMissionDialog.secondsToDeployCommunicationBlackoutShort[i]).ToString("mm\\:ss");
            }

            for (int i = 0; i < randomMissionDialog.secondsToDeployCommunicationBlackoutLong.Count; i++) {
                dataGridView_missionData.Rows.Add();

                for (int j = 0; j < dataGridView_missionData.Columns.Count; j++) {
                    dataGridView_missionData[j, (dataGridView_missionData.Rows.Count - 1)].Value = "";
                }

                dataGridView_missionData[1, (dataGridView_missionData.Rows.Count - 1)].Value = "Kommunikation gestört (lang)";
                dataGridView_missionData[4, (dataGridView_missionData.Rows.Count - 1)].Value = TimeSpan.FromSeconds(randomMissionDialog.secondsToDeployCommunicationBlackoutLong[i]).ToString("mm\\:ss");
            }

            dataGridView_missionData.Sort(dataGridView_missionData.Columns[4], ListSortDirection.Ascending);
            this.setTimeLine();
            this.setThreatCount();
        }
        
        /// <summary>
        /// Asks for confirmation because init discards every current row. Cancel leaves the grid
        /// untouched.
        /// </summary>
        private void button_new_Click(object sender, EventArgs e) {
            DialogResult result = MessageBox.Show("Wollen Sie eine neue Mission erstellen?\n\nUngespeicherte Änderungen gehen hierdurch verloren.", "Info", MessageBoxButtons.OKCancel);

            if (result == DialogResult.OK) {
                init();
            }
        }

        /// <summary>
        /// Writes each grid row as an event element under a root mission element. Each child
        /// element is named after its column header text, and the children follow column order.
        /// Load reads them back by position, not by name, so the column order must not change. The
        /// document is built before the file dialog, and nothing is written if the dialog is
        /// cancelled.
        /// </summary>
        private void button_save_Click(object sender, EventArgs e) {
            XmlDocument saveXmlDoc = new XmlDocument();
            XmlNode missionNode = saveXmlDoc.CreateElement("mission");
            
            saveXmlDoc.AppendChild(missionNode);
            
            for (int i = 0; i < dataGridView_missionData.Rows.Count; i++) {
                XmlNode eventNode = saveXmlDoc.CreateElement("event");

                missionNode.AppendChild(eventNode);

                for (int j = 0; j < dataGridView_missionData.Columns.Count; j++) {
                    XmlNode columnNode = saveXmlDoc.CreateElement(dataGridView_missionData.Columns[j].HeaderText);

                    // Needs a non-null value in every cell, which the add, random and init paths
                    // ensure by writing "" into unused cells.
                    columnNode.InnerText = dataGridView_missionData[j, i].Value.ToString();
                    eventNode.AppendChild(columnNode);
                }
            }

            SaveFileDialog saveFileDialogObj = new SaveFileDialog();

            saveFileDialogObj.Filter = "xml|*.xml";
            saveFileDialogObj.InitialDirectory = Application.StartupPath;

            if (saveFileDialogObj.ShowDialog() == DialogResult.OK) {
                saveXmlDoc.Save(saveFileDialogObj.FileName);
            }
        }

        /// <summary>
        /// Replaces the grid contents with the events of a chosen XML file. Each child of the root
        /// becomes one row, and its children fill columns 0, 1, 2 and so on in document order. The
        /// sort and redraw below also run when the dialog is cancelled, where they just repaint the
        /// current rows.
        /// </summary>
        private void button_load_Click(object sender, EventArgs e) {
            OpenFileDialog openFileDialogObj = new OpenFileDialog();

            openFileDialogObj.Filter = "xml|*.xml";
            openFileDialogObj.InitialDirectory = Application.StartupPath;
            openFileDialogObj.Multiselect = false;

            if (openFileDialogObj.ShowDialog() == DialogResult.OK) {
                dataGridView_missionData.Rows.Clear();

                XmlDocument openXmlDoc = new XmlDocument();
                // With no resolver set, Load does not fetch any external resources that the file
                // refers to.
                openXmlDoc.XmlResolver = null;
                openXmlDoc.Load(openFileDialogObj.FileName);
                XmlNode missionNode = openXmlDoc.DocumentElement;

                // Row index i matches the node index only because the grid was cleared just
                // before. Any whitespace or comment child nodes would also become rows here.
                for (int i = 0; i < missionNode.ChildNodes.Count; i++) {
                    XmlNode eventNode = missionNode.ChildNodes[i];

                    dataGridView_missionData.Rows.Add();

                    for (int j = 0; j < eventNode.ChildNodes.Count; j++) {
                        dataGridView_missionData[j, i].Value = eventNode.ChildNodes[j].InnerText;
                    }
                }
            }
            
            dataGridView_missionData.Sort(dataGridView_missionData.Columns[4], ListSortDirection.Ascending);
            this.setTimeLine();
            this.setThreatCount();
        }
        
        /// <summary>
        /// Renders the mission into one WAV file. The first loop turns each row into a list of clip
        /// names plus a start time in seconds. The second loop then walks that list front to back,
        /// keeping a millisecond clock in time. The rows must already be in time order, which the
        /// sort after every grid change provides.
        /// </summary>
        private void button_export_Click(object sender, EventArgs e) {
            SaveFileDialog saveFileDialogObj = new SaveFileDialog();

            saveFileDialogObj.Filter = "wav|*.wav";
            saveFileDialogObj.InitialDirectory = Application.StartupPath;

            if (saveFileDialogObj.ShowDialog() == DialogResult.OK) {
                List<List<String>> missionEventsList = new List<List<string>>();
                List<int> missionTimeList = new List<int>();

                for (int i = 0; i < dataGridView_missionData.Rows.Count; i++) {
                    missionEventsList.Add(new List<string>());
                    // Parses the "mm:ss" cell back to whole seconds, for example "07:10" gives
                    // 430. Any other format makes ParseExact throw.
                    missionTimeList.Add((int)TimeSpan.ParseExact(dataGridView_missionData[4, i].Value.ToString(), "mm\\:ss", CultureInfo.InvariantCulture).TotalSeconds);

                    // The unconfirmed cell is compared as an object with the string "x". Empty
                    // cells contain "", so they do not match.
                    if (dataGridView_missionData[0, i].Value.Equals("x")) {
                        missionEventsList[i].Add(audioFileUnbestätigerBericht);
                    }

                    switch (dataGridView_missionData[1, i].Value.ToString()) {
                        case "Datenübertragung":
                            if (dataGridView_missionData[1, i].Value.Equals("x")) {
                                missionEventsList[i].Add(audioFileUnbestätigerBericht);
                            }
                            
                            missionEventsList[i].Add(audioFileDatenübertragung);
                            break;
                        case "Eingehende Daten":
                            if (dataGridView_missionData[1, i].Value.Equals("x")) {
                                missionEventsList[i].Add(audioFileUnbestätigerBericht);
                            }

                            missionEventsList[i].Add(audioFileEingehendeDaten);
                            break;
                        case "Kommunikation gestört (kurz)":
                            if (dataGridView_missionData[1, i].Value.Equals("x")) {
                                missionEventsList[i].Add(audioFileUnbestätigerBericht);
                            }

                            missionEventsList[i].Add(audioFileKommunikationGestörtKurz);
                            break;
                        case "Kommunikation gestört (lang)":
                            if (dataGridView_missionData[1, i].Value.Equals("x")) {
                                missionEventsList[i].Add(audioFileUnbestätigerBericht);
                            }

                            missionEventsList[i].Add(audioFileKommunikationGestörtLang);
                            break;
                        // A threat row produces: time T+, digit, threat type, zone, "repeat", and
                        // then the same four clips again. With T+ "2" and zone "Blau" this plays
                        // zeitTPlus, ziffer_2, bedrohung, zoneBlau, wiederhole, zeitTPlus,
                        // ziffer_2, bedrohung, zoneBlau.
                        case "Bedrohung":
                            if (dataGridView_missionData[1, i].Value.Equals("x")) {
                                missionEventsList[i].Add(audioFileUnbestätigerBericht);
                            }

                            missionEventsList[i].Add(audioFileZeitTPlus);
                            // int.Parse needs a digit in the T+ cell, so a threat row with an
                            // empty minute makes this throw.
                            missionEventsList[i].Add(audioFilesZiffern[int.Parse(dataGridView_missionData[3, i].Value.ToString()) - 1]);
                            missionEventsList[i].Add(audioFileBedrohung);

                            switch (dataGridView_missionData[2, i].Value.ToString()) {
                                case "Rot":
                                    missionEventsList[i].Add(audioFileZoneRot);
                                    break;
                                case "Weiß":
                                    missionEventsList[i].Add(audioFileZoneWeiß);
                                    break;
                                case "Blau":
                                    missionEventsList[i].Add(audioFileZoneBlau);
                                    break;
                            }

                            missionEventsList[i].Add(audioFileWiederhole);
                            missionEventsList[i].Add(audioFileZeitTPlus);
                            missionEventsList[i].Add(audioFilesZiffern[int.Parse(dataGridView_missionData[3, i].Value.ToString()) - 1]);
                            missionEventsList[i].Add(audioFileBedrohung);

                            switch (dataGridView_missionData[2, i].Value.ToString()) {
                                case "Rot":
                                    missionEventsList[i].Add(audioFileZoneRot);
                                    break;
                                case "Weiß":
                                    missionEventsList[i].Add(audioFileZoneWeiß);
                                    break;
                                case "Blau":
                                    missionEventsList[i].Add(audioFileZoneBlau);
                                    break;
                            }

                            break;
                        case "Ernsthafte Bedrohung":
                            if (dataGridView_missionData[1, i].Value.Equals("x")) {
                                missionEventsList[i].Add(audioFileUnbestätigerBericht);
                            }

                            missionEventsList[i].Add(audioFileZeitTPlus);
                            missionEventsList[i].Add(audioFilesZiffern[int.Parse(dataGridView_missionData[3, i].Value.ToString()) - 1]);
                            missionEventsList[i].Add(audioFileErnsthafteBedrohung);

                            switch (dataGridView_missionData[2, i].Value.ToString()) {
                                case "Rot":
                                    missionEventsList[i].Add(audioFileZoneRot);
                                    break;
                                case "Weiß":
                                    missionEventsList[i].Add(audioFileZoneWeiß);
                                    break;
                                case "Blau":
                                    missionEventsList[i].Add(audioFileZoneBlau);
                                    break;
                            }

                            missionEventsList[i].Add(audioFileWiederhole);
                            missionEventsList[i].Add(audioFileZeitTPlus);
                            missionEventsList[i].Add(audioFilesZiffern[int.Parse(dataGridView_missionData[3, i].Value.ToString()) - 1]);
                            missionEventsList[i].Add(audioFileErnsthafteBedrohung);

                            switch (dataGridView_missionData[2, i].Value.ToString()) {
                                case "Rot":
                                    missionEventsList[i].Add(audioFileZoneRot);
                                    break;
                                case "Weiß":
                                    missionEventsList[i].Add(audioFileZoneWeiß);
                                    break;
                                case "Blau":
                                    missionEventsList[i].Add(audioFileZoneBlau);
                                    break;
                            }

                            break;
                        // Internal threats follow the same doubled pattern without a zone clip.
                        case "Interne Bedrohung":
                            if (dataGridView_missionData[1, i].Value.Equals("x")) {
                                missionEventsList[i].Add(audioFileUnbestätigerBericht);
                            }

                            missionEventsList[i].Add(audioFileZeitTPlus);
                            missionEventsList[i].Add(audioFilesZiffern[int.Parse(dataGridView_missionData[3, i].Value.ToString()) - 1]);
                            missionEventsList[i].Add(audioFileInterneBedrohung);
                            missionEventsList[i].Add(audioFileWiederhole);
                            missionEventsList[i].Add(audioFileZeitTPlus);
                            missionEventsList[i].Add(audioFilesZiffern[int.Parse(dataGridView_missionData[3, i].Value.ToString()) - 1]);
                            missionEventsList[i].Add(audioFileInterneBedrohung);
                            break;
                        case "Ernsthafte Interne Bedrohung":
                            if (dataGridView_missionData[1, i].Value.Equals("x")) {
                                missionEventsList[i].Add(audioFileUnbestätigerBericht);
                            }

                            missionEventsList[i].Add(audioFileZeitTPlus);
                            missionEventsList[i].Add(audioFilesZiffern[int.Parse(dataGridView_missionData[3, i].Value.ToString()) - 1]);
                            missionEventsList[i].Add(audioFileErnsthafteInterneBedrohung);
                            missionEventsList[i].Add(audioFileWiederhole);
                            missionEventsList[i].Add(audioFileZeitTPlus);
                            missionEventsList[i].Add(audioFilesZiffern[int.Parse(dataGridView_missionData[3, i].Value.ToString()) - 1]);
                            missionEventsList[i].Add(audioFileErnsthafteInterneBedrohung);
                            break;
                        case "Mission gestartet":
                            missionEventsList[i].Add(audioFileMissionGestartet);
                            missionEventsList[i].Add(audioFilePhase1Beginnen);
                            break;
                        case "Phase 1 endet in 60 Sekunden":
                            missionEventsList[i].Add(audioFilePhase1EndetIn60Sekunden);
                            break;
                        case "Phase 1 endet in 20 Sekunden":
                            missionEventsList[i].Add(audioFilePhase1EndetIn20Sekunden);
                            break;
                        case "Phase 1 beendet":
                            missionEventsList[i].Add(audioFilePhase1Beendet);
                            missionEventsList[i].Add(audioFilePhase2Beginnen);
                            break;
                        case "Phase 2 endet in 60 Sekunden":
                            missionEventsList[i].Add(audioFilePhase2EndetIn60Sekunden);
                            break;
                        case "Phase 2 endet in 20 Sekunden":
                            missionEventsList[i].Add(audioFilePhase2EndetIn20Sekunden);
                            break;
                        case "Phase 2 beendet":
                            missionEventsList[i].Add(audioFilePhase2Beendet);
                            missionEventsList[i].Add(audioFilePhase3Beginnen);
                            break;
                        case "Mission endet in 60 Sekunden":
                            missionEventsList[i].Add(audioFileMissionEndetIn60Sekunden);
                            break;
                        case "Mission endet in 20 Sekunden":
                            missionEventsList[i].Add(audioFileMissionEndetIn20Sekunden);
                            break;
                        case "Mission beendet":
                            missionEventsList[i].Add(audioFileMissionBeendet);
                            break;
                        // Events with an unknown name get an empty clip list. They still make the
                        // writer pad silence up to their time, but they add no sound.
                        default:
                            break;
                    }
                }

                // Milliseconds already written to the output. It is compared against each event's
                // start time.
                long time = 0;

                // This reader exists only to obtain the output WaveFormat. WaveChannel32 yields
                // 32-bit float stereo, which is why the output is opened with the mixer's format.
                Mp3FileReader reader = new Mp3FileReader(audioFilesPath + audioFileBedrohung);
                WaveMixerStream32 mixer = new WaveMixerStream32();
                mixer.AddInputStream(new WaveChannel32(reader));
                mixer.Position = 0;

                WaveFileWriter output = new WaveFileWriter(saveFileDialogObj.FileName, mixer.WaveFormat);
                // One tenth of a second of zero bytes, so each silence write advances the clock by
                // exactly 100 ms.
                byte[] silence = new byte[output.WaveFormat.AverageBytesPerSecond / 10];

                // The reader and mixer were only needed for the format. The writer has already
                // taken mixer.WaveFormat.
                reader.Close();
                mixer.Close();

                // Each pass either writes 100 ms of silence or plays every clip of the front event
                // and then drops that event, so the loop ends once all events are consumed.
                while (missionEventsList.Count > 0) {
                    // While the clock is before the next event, silence is written in 100 ms
                    // steps. An event at 00:05 therefore starts after 50 silence blocks.
                    if (time < (missionTimeList[0] * 1000)) {
                        output.Write(silence, 0, silence.Length);

                        time += 100;
                        toolStripProgressBar.Value = Math.Min((int)time, toolStripProgressBar.Maximum);
                        toolStripProgressBar.Invalidate();
                    } else if (time >= (missionTimeList[0] * 1000)) {
                        for (int k = 0; k < missionEventsList[0].Count; k++) {
                            // Each clip gets its own reader and a WaveChannel32 wrapped in a
                            // mixer, so it is converted to the same 32-bit float layout as the
                            // output format.
                            Mp3FileReader readerTemp = new Mp3FileReader(audioFilesPath + missionEventsList[0][k]);
                            WaveMixerStream32 mixerTemp = new WaveMixerStream32();
                            mixerTemp.AddInputStream(new WaveChannel32(readerTemp));
                            mixerTemp.Position = 0;

                            byte[] bTemp = new byte[mixerTemp.WaveFormat.BlockAlign];

                            // Copies the clip one BlockAlign-sized frame at a time. The count is
                            // the stream length divided by the frame size.
                            for (int i = 0; i < mixerTemp.Length / mixerTemp.WaveFormat.BlockAlign; i++) {
                                mixerTemp.Read(bTemp, 0, mixerTemp.WaveFormat.BlockAlign);

                                for (int j = 0; j < bTemp.Length; j++) {
                                    output.WriteByte(bTemp[j]);
                                }
                            }

                            output.Flush();

                            readerTemp.Close();
                            mixerTemp.Close();

                            // Converts the bytes just written into milliseconds. A clip whose
                            // length equals two seconds' worth of AverageBytesPerSecond adds 2000,
                            // so later events are placed after the audio that came before them.
                            time += mixerTemp.Length * 1000 / mixerTemp.WaveFormat.AverageBytesPerSecond;
                            // The bar's maximum is 600000 ms, so Math.Min keeps longer exports
                            // from setting a value beyond it.
                            toolStripProgressBar.Value = Math.Min((int)time, toolStripProgressBar.Maximum);
                            toolStripProgressBar.Invalidate();
                        }

                        missionEventsList.RemoveAt(0);
                        missionTimeList.RemoveAt(0);
                    }
                }

                // Resets the progress display once all events are written.
                toolStripProgressBar.Value = 0;

                output.Flush();
                output.Close();

                MessageBox.Show("Export erfolgreich.");
            }
        }

        /// <summary>
        /// Redraws the timeline strip from the grid. A fresh bitmap gets a grey background, a
        /// 3-pixel vertical line per row coloured by event kind, and a black border. Black marks
        /// phase markers, red external threats, green-yellow internal threats, blue data events and
        /// yellow blackouts. Events with other names draw nothing.
        /// </summary>
        private void setTimeLine() {
            List<String> missionEventsList = new List<String>();
            List<int> missionTimeList = new List<int>();
            Bitmap bitmap = new Bitmap(pictureBox_timeSlider.Width, pictureBox_timeSlider.Height);
            Graphics graphics = Graphics.FromImage(bitmap);

            for (int i = 0; i < dataGridView_missionData.Rows.Count; i++) {
                missionEventsList.Add(dataGridView_missionData[1, i].Value.ToString());
                // Times are parsed the same way as in export, so every row needs a valid "mm:ss"
                // time for the strip to draw.
                missionTimeList.Add((int)TimeSpan.ParseExact(dataGridView_missionData[4, i].Value.ToString(), "mm\\:ss", CultureInfo.InvariantCulture).TotalSeconds);
            }

            graphics.FillRectangle(Brushes.LightGray, new Rectangle(0, 0, pictureBox_timeSlider.Width - 1, pictureBox_timeSlider.Height - 1));

            while (missionEventsList.Count > 0) {
                if (missionEventsList[0].Equals("Mission gestartet") || missionEventsList[0].Equals("Phase 1 endet in 60 Sekunden") || missionEventsList[0].Equals("Phase 1 endet in 20 Sekunden") || missionEventsList[0].Equals("Phase 1 beendet") || missionEventsList[0].Equals("Phase 2 endet in 60 Sekunden") || missionEventsList[0].Equals("Phase 2 endet in 20 Sekunden") || missionEventsList[0].Equals("Phase 2 beendet") || missionEventsList[0].Equals("Mission endet in 60 Sekunden") || missionEventsList[0].Equals("Mission endet in 20 Sekunden") || missionEventsList[0].Equals("Mission beendet")) {
                    // x = seconds × width / 600 in integer arithmetic, with 600 seconds as the
                    // full strip. With the 602-pixel box, 240 s gives 144480 / 600 = 240.
                    graphics.DrawLine(new Pen(Color.Black, 3), new Point(missionTimeList[0] * pictureBox_timeSlider.Width / 600, 0), new Point(missionTimeList[0] * pictureBox_timeSlider.Width / 600, pictureBox_timeSlider.Height));
                }

                if (missionEventsList[0].Equals("Bedrohung") || missionEventsList[0].Equals("Ernsthafte Bedrohung")) {
                    graphics.DrawLine(new Pen(Color.Red, 3), new Point(missionTimeList[0] * pictureBox_timeSlider.Width / 600, 0), new Point(missionTimeList[0] * pictureBox_timeSlider.Width / 600, pictureBox_timeSlider.Height));
                }

                if (missionEventsList[0].Equals("Interne Bedrohung") || missionEventsList[0].Equals("Ernsthafte Interne Bedrohung")) {
                    graphics.DrawLine(new Pen(Color.GreenYellow, 3), new Point(missionTimeList[0] * pictureBox_timeSlider.Width / 600, 0), new Point(missionTimeList[0] * pictureBox_timeSlider.Width / 600, pictureBox_timeSlider.Height));
                }

                if (missionEventsList[0].Equals("Datenübertragung") || missionEventsList[0].Equals("Eingehende Daten")) {
                    graphics.DrawLine(new Pen(Color.CornflowerBlue, 3), new Point(missionTimeList[0] * pictureBox_timeSlider.Width / 600, 0), new Point(missionTimeList[0] * pictureBox_timeSlider.Width / 600, pictureBox_timeSlider.Height));
                }

                if (missionEventsList[0].Equals("Kommunikation gestört (kurz)") || missionEventsList[0].Equals("Kommunikation gestört (lang)")) {
                    graphics.DrawLine(new Pen(Color.Yellow, 3), new Point(missionTimeList[0] * pictureBox_timeSlider.Width / 600, 0), new Point(missionTimeList[0] * pictureBox_timeSlider.Width / 600, pictureBox_timeSlider.Height));
                }

                missionEventsList.RemoveAt(0);
                missionTimeList.RemoveAt(0);
            }

            graphics.DrawRectangle(Pens.Black, new Rectangle(0, 0, pictureBox_timeSlider.Width - 1, pictureBox_timeSlider.Height - 1));
            graphics.Dispose();

            // The new bitmap is assigned before the old one is disposed, so the picture box never
            // shows an image that has already been disposed.
            Image previousImage = pictureBox_timeSlider.Image;
            pictureBox_timeSlider.Image = bitmap;

            if (previousImage != null) {
                previousImage.Dispose();
            }
        }
        
        /// <summary>
        /// Adds up a threat weight over all rows, where normal and internal threats count 1 and
        /// serious ones count 2, and maps the sum to a difficulty word. A weight of 6 or less gives
        /// "Sehr einfach", and 7, 8, 9 and 10 give "Einfach", "Normal", "Schwer" and "Unmöglich".
        /// For example, three normal threats and two serious ones give 3 + 4 = 7, shown as
        /// "Einfach".
        /// </summary>
        private void setThreatCount() {
            int threatCount = 0;
            textBox_threats.Text = "Bedrohungen";

            for (int i = 0; i < dataGridView_missionData.Rows.Count; i++) {
                if (dataGridView_missionData[1, i].Value.ToString().Equals("Bedrohung") || dataGridView_missionData[1, i].Value.ToString().Equals("Interne Bedrohung")) {
                    threatCount++;
                }

                if (dataGridView_missionData[1, i].Value.ToString().Equals("Ernsthafte Bedrohung") || dataGridView_missionData[1, i].Value.ToString().Equals("Ernsthafte Interne Bedrohung")) {
                    threatCount = threatCount + 2;
                }
            }

            if (threatCount != 0) {
                textBox_threats.Text = threatCount.ToString() + " / 8";
            }

            if (threatCount <= 6) {
                textBox_threats.Text = "Sehr einfach";
            }

            if (threatCount == 7) {
                textBox_threats.Text = "Einfach";
            }

            if (threatCount == 8) {
                textBox_threats.Text = "Normal";
            }

            if (threatCount == 9) {
                textBox_threats.Text = "Schwer";
            }

            if (threatCount == 10) {
                textBox_threats.Text = "Unmöglich";
            }
        }

        /// <summary>
        /// Disposes the designer component container when present, then lets the base form release
        /// its controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Creates and lays out every control and connects the button, slider and combo box
        /// handlers. The grid is read-only, the user cannot add or delete rows, selection covers
        /// whole rows, and every column is set to NotSortable, so row order changes only through
        /// the code's own Sort calls. Column header texts become XML element names in save. The
        /// form's minimum and maximum size are equal, which fixes its size.
        /// </summary>
        private void InitializeComponent() {
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();

            button_save = new Button();
            checkBox_unconfirmed = new CheckBox();
            comboBox_eventType = new ComboBox();
            comboBox_zone = new ComboBox();
            comboBox_minute = new ComboBox();
            trackBar_timer = new TrackBar();
            textBox_timer = new TextBox();
            dataGridView_missionData = new DataGridView();
            Column_unconfirmed = new DataGridViewTextBoxColumn();
            Column_event = new DataGridViewTextBoxColumn();
            Column_zone = new DataGridViewTextBoxColumn();
            Column_tPlus = new DataGridViewTextBoxColumn();
            Column_time = new DataGridViewTextBoxColumn();
            button_add = new Button();
            button_remove = new Button();
            button_load = new Button();
            button_export = new Button();
            statusStrip = new StatusStrip();
            toolStripProgressBar = new ToolStripProgressBar();
            pictureBox_timeSlider = new PictureBox();
            panel_timeSlider = new Panel();
            textBox_threats = new TextBox();
            button_new = new Button();
            button_rangomGenerator = new Button();
            ((ISupportInitialize)(trackBar_timer)).BeginInit();
            ((ISupportInitialize)(dataGridView_missionData)).BeginInit();
            statusStrip.SuspendLayout();
            ((ISupportInitialize)(pictureBox_timeSlider)).BeginInit();
            panel_timeSlider.SuspendLayout();
            SuspendLayout();
            button_save.Location = new Point(569, 359);
            button_save.Name = "button_save";
            button_save.Size = new Size(75, 23);
            button_save.TabIndex = 0;
            button_save.Text = "Speichern";
            button_save.UseVisualStyleBackColor = true;
            button_save.Click += new EventHandler(button_save_Click);
            checkBox_unconfirmed.AutoSize = true;
            checkBox_unconfirmed.BackColor = Color.Transparent;
            checkBox_unconfirmed.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            checkBox_unconfirmed.ForeColor = SystemColors.ControlText;
            checkBox_unconfirmed.Location = new Point(12, 15);
            checkBox_unconfirmed.Name = "checkBox_unconfirmed";
            checkBox_unconfirmed.Size = new Size(78, 17);
            checkBox_unconfirmed.TabIndex = 1;
            checkBox_unconfirmed.Text = "unbestätigt";
            checkBox_unconfirmed.UseVisualStyleBackColor = false;
            comboBox_eventType.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_eventType.Items.AddRange(new object[] { "Datenübertragung", "Eingehende Daten", "Kommunikation gestört (kurz)", "Kommunikation gestört (lang)", "Bedrohung", "Ernsthafte Bedrohung", "Interne Bedrohung", "Ernsthafte Interne Bedrohung" });
            comboBox_eventType.Location = new Point(97, 12);
            comboBox_eventType.Name = "comboBox_eventType";
            comboBox_eventType.Size = new Size(244, 21);
            comboBox_eventType.TabIndex = 2;
            comboBox_eventType.SelectedIndexChanged += new EventHandler(comboBox_eventType_SelectedIndexChanged);
            comboBox_zone.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_zone.FormattingEnabled = true;
            comboBox_zone.Items.AddRange(new object[] { "Rot", "Weiß", "Blau" });
            comboBox_zone.Location = new Point(347, 12);
            comboBox_zone.Name = "comboBox_zone";
            comboBox_zone.Size = new Size(121, 21);
            comboBox_zone.TabIndex = 3;
            comboBox_minute.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_minute.FormattingEnabled = true;
            comboBox_minute.Items.AddRange(new object[] { "1", "2", "3", "4", "5", "6", "7", "8" });
            comboBox_minute.Location = new Point(474, 12);
            comboBox_minute.Name = "comboBox_minute";
            comboBox_minute.Size = new Size(64, 21);
            comboBox_minute.TabIndex = 4;
            trackBar_timer.BackColor = SystemColors.Control;
            trackBar_timer.LargeChange = 12;
            trackBar_timer.Location = new Point(3, 3);
            trackBar_timer.Maximum = 120;
            trackBar_timer.Name = "trackBar_timer";
            trackBar_timer.Size = new Size(626, 45);
            trackBar_timer.TabIndex = 5;
            trackBar_timer.Scroll += new EventHandler(trackBar_timer_Scroll);
            textBox_timer.Location = new Point(544, 13);
            textBox_timer.Name = "textBox_timer";
            textBox_timer.ReadOnly = true;
            textBox_timer.Size = new Size(100, 20);
            textBox_timer.TabIndex = 6;
            dataGridView_missionData.AllowUserToAddRows = false;
            dataGridView_missionData.AllowUserToDeleteRows = false;
            dataGridView_missionData.AllowUserToResizeColumns = false;
            dataGridView_missionData.AllowUserToResizeRows = false;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = SystemColors.Control;
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            dataGridView_missionData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            dataGridView_missionData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView_missionData.Columns.AddRange(new DataGridViewColumn[] { Column_unconfirmed, Column_event, Column_zone, Column_tPlus, Column_time });
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = SystemColors.Window;
            dataGridViewCellStyle3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle3.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            dataGridView_missionData.DefaultCellStyle = dataGridViewCellStyle3;
            dataGridView_missionData.Location = new Point(12, 126);
            dataGridView_missionData.Name = "dataGridView_missionData";
            dataGridView_missionData.ReadOnly = true;
            dataGridView_missionData.RowHeadersVisible = false;
            dataGridView_missionData.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView_missionData.RowsDefaultCellStyle = dataGridViewCellStyle4;
            dataGridView_missionData.ScrollBars = ScrollBars.Vertical;
            dataGridView_missionData.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView_missionData.Size = new Size(551, 314);
            dataGridView_missionData.TabIndex = 7;
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleCenter;
            Column_unconfirmed.DefaultCellStyle = dataGridViewCellStyle5;
            Column_unconfirmed.HeaderText = "Unbestätigt";
            Column_unconfirmed.Name = "Column_unconfirmed";
            Column_unconfirmed.ReadOnly = true;
            Column_unconfirmed.SortMode = DataGridViewColumnSortMode.NotSortable;
            Column_unconfirmed.Width = 80;
            Column_event.HeaderText = "Event";
            Column_event.Name = "Column_event";
            Column_event.ReadOnly = true;
            Column_event.SortMode = DataGridViewColumnSortMode.NotSortable;
            Column_event.Width = 210;
            Column_zone.HeaderText = "Zone";
            Column_zone.Name = "Column_zone";
            Column_zone.ReadOnly = true;
            Column_zone.SortMode = DataGridViewColumnSortMode.NotSortable;
            Column_zone.Width = 80;
            Column_tPlus.HeaderText = "TPlus";
            Column_tPlus.Name = "Column_tPlus";
            Column_tPlus.ReadOnly = true;
            Column_tPlus.SortMode = DataGridViewColumnSortMode.NotSortable;
            Column_tPlus.Width = 80;
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleCenter;
            Column_time.DefaultCellStyle = dataGridViewCellStyle6;
            Column_time.HeaderText = "Zeit";
            Column_time.Name = "Column_time";
            Column_time.ReadOnly = true;
            Column_time.SortMode = DataGridViewColumnSortMode.NotSortable;
            Column_time.Width = 80;
            button_add.Location = new Point(569, 126);
            button_add.Name = "button_add";
            button_add.Size = new Size(75, 23);
            button_add.TabIndex = 8;
            button_add.Text = "Hinzufügen";
            button_add.UseVisualStyleBackColor = true;
            button_add.Click += new EventHandler(button_add_Click);
            button_remove.Location = new Point(569, 155);
            button_remove.Name = "button_remove";
            button_remove.Size = new Size(75, 23);
            button_remove.TabIndex = 9;
            button_remove.Text = "Entfernen";
            button_remove.UseVisualStyleBackColor = true;
            button_remove.Click += new EventHandler(button_remove_Click);
            button_load.Location = new Point(569, 388);
            button_load.Name = "button_load";
            button_load.Size = new Size(75, 23);
            button_load.TabIndex = 10;
            button_load.Text = "Laden";
            button_load.UseVisualStyleBackColor = true;
            button_load.Click += new EventHandler(button_load_Click);
            button_export.Location = new Point(569, 417);
            button_export.Name = "button_export";
            button_export.Size = new Size(75, 23);
            button_export.TabIndex = 11;
            button_export.Text = "Exportieren";
            button_export.UseVisualStyleBackColor = true;
            button_export.Click += new EventHandler(button_export_Click);
            statusStrip.Items.AddRange(new ToolStripItem[] { toolStripProgressBar });
            statusStrip.Location = new Point(0, 443);
            statusStrip.Name = "statusStrip";
            statusStrip.Size = new Size(654, 22);
            statusStrip.TabIndex = 12;
            statusStrip.Text = "statusStrip";
            toolStripProgressBar.Maximum = 600000;
            toolStripProgressBar.Name = "toolStripProgressBar";
            toolStripProgressBar.Size = new Size(640, 16);
            toolStripProgressBar.Step = 1;
            pictureBox_timeSlider.Location = new Point(15, 33);
            pictureBox_timeSlider.Name = "pictureBox_timeSlider";
            pictureBox_timeSlider.Size = new Size(602, 29);
            pictureBox_timeSlider.TabIndex = 13;
            pictureBox_timeSlider.TabStop = false;
            panel_timeSlider.Controls.Add(pictureBox_timeSlider);
            panel_timeSlider.Controls.Add(trackBar_timer);
            panel_timeSlider.Location = new Point(10, 49);
            panel_timeSlider.Name = "panel_timeSlider";
            panel_timeSlider.Size = new Size(634, 71);
            panel_timeSlider.TabIndex = 14;
            textBox_threats.Location = new Point(569, 208);
            textBox_threats.Name = "textBox_threats";
            textBox_threats.ReadOnly = true;
            textBox_threats.Size = new Size(75, 20);
            textBox_threats.TabIndex = 15;
            textBox_threats.TextAlign = HorizontalAlignment.Center;
            button_new.Location = new Point(569, 330);
            button_new.Name = "button_new";
            button_new.Size = new Size(75, 23);
            button_new.TabIndex = 16;
            button_new.Text = "Neu";
            button_new.UseVisualStyleBackColor = true;
            button_new.Click += new EventHandler(button_new_Click);
            button_rangomGenerator.Location = new Point(569, 301);
            button_rangomGenerator.Name = "button_rangomGenerator";
            button_rangomGenerator.Size = new Size(75, 23);
            button_rangomGenerator.TabIndex = 17;
            button_rangomGenerator.Text = "Zufallsgen.";
            button_rangomGenerator.UseVisualStyleBackColor = true;
            button_rangomGenerator.Click += new EventHandler(button_rangomGenerator_Click);
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackgroundImageLayout = ImageLayout.Stretch;
            ClientSize = new Size(654, 465);
            Controls.Add(button_rangomGenerator);
            Controls.Add(button_new);
            Controls.Add(textBox_threats);
            Controls.Add(panel_timeSlider);
            Controls.Add(statusStrip);
            Controls.Add(button_export);
            Controls.Add(button_load);
            Controls.Add(button_remove);
            Controls.Add(button_add);
            Controls.Add(dataGridView_missionData);
            Controls.Add(textBox_timer);
            Controls.Add(comboBox_minute);
            Controls.Add(comboBox_zone);
            Controls.Add(comboBox_eventType);
            Controls.Add(checkBox_unconfirmed);
            Controls.Add(button_save);
            MaximumSize = new Size(670, 503);
            MinimumSize = new Size(670, 503);
            Name = "MainFrame";
            ShowIcon = false;
            Text = "Space Alert: Mission Creator (v 0.2)";
            ((ISupportInitialize)(trackBar_timer)).EndInit();
            ((ISupportInitialize)(dataGridView_missionData)).EndInit();
            statusStrip.ResumeLayout(false);
            statusStrip.PerformLayout();
            ((ISupportInitialize)(pictureBox_timeSlider)).EndInit();
            panel_timeSlider.ResumeLayout(false);
            panel_timeSlider.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
