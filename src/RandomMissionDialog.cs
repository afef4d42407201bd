using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace SpaceAlert_MissionCreator {
    /// <summary>
    /// Modal dialog that generates a random mission for the chosen threat score. MainFrame reads
    /// the five result lists after the dialog closes, so they stay empty when it is cancelled.
    /// All times are multiples of the slider's 5 seconds, and no two events share a second.
    /// </summary>
    public class RandomMissionDialog : Form {
        public List<Threat> threats = new List<Threat>();
        public List<int> secondsToDeployDataTransfer = new List<int>();
        public List<int> secondsToDeployIncommingData = new List<int>();
        public List<int> secondsToDeployCommunicationBlackoutShort = new List<int>();
        public List<int> secondsToDeployCommunicationBlackoutLong = new List<int>();

        private MainFrame mainFrame;
        private Random random = new Random();
        private List<int> usedSeconds = new List<int>();
        private string[] zones = new string[] { "Rot", "Weiß", "Blau" };
        private Label label_threatScore;
        private NumericUpDown numericUpDown_threatScore;
        private Button button_create;
        private Button button_cancel;

        public RandomMissionDialog(MainFrame mainFrame) {
            InitializeComponent();
            this.mainFrame = mainFrame;
        }

        /// <summary>
        /// The random mission replaces the one on screen, so the main window is reset first and
        /// its fixed markers keep their seconds.
        /// </summary>
        private void button_create_Click(object sender, EventArgs e) {
            mainFrame.init();

            for (int i = 0; i < mainFrame.dataGridView_missionData.Rows.Count; i++) {
                usedSeconds.Add((int)TimeSpan.ParseExact(mainFrame.dataGridView_missionData[4, i].Value.ToString(), "mm\\:ss", CultureInfo.InvariantCulture).TotalSeconds);
            }

            // A normal threat scores 1 and a serious one 2, as in MainFrame's difficulty count, so
            // the threats add up to exactly the chosen score.
            int score = (int)numericUpDown_threatScore.Value;

            while (score > 0) {
                Threat threat = new Threat();

                threat.externalThreat = random.Next(2) == 0;
                threat.seriousThreat = score >= 2 && random.Next(2) == 0;
                threat.zone = "";

                if (threat.externalThreat) {
                    threat.zone = zones[random.Next(zones.Length)];
                }

                // Phase 1 threats are announced between 00:10 and 02:50 for T+1 to T+4, phase 2
                // threats between 04:10 and 06:20 for T+5 to T+8.
                if (random.Next(2) == 0) {
                    threat.timeTPlus = random.Next(1, 5).ToString();
                    threat.secondsToDeploy = this.getFreeSeconds(10, 170);
                } else {
                    threat.timeTPlus = random.Next(5, 9).ToString();
                    threat.secondsToDeploy = this.getFreeSeconds(250, 380);
                }

                threats.Add(threat);

                if (threat.seriousThreat) {
                    score = score - 2;
                } else {
                    score--;
                }
            }

            this.addEvents(secondsToDeployDataTransfer);
            this.addEvents(secondsToDeployIncommingData);
            this.addEvents(secondsToDeployCommunicationBlackoutShort);
            this.addEvents(secondsToDeployCommunicationBlackoutLong);
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Adds one or two events between 00:10 and 08:50.
        /// </summary>
        private void addEvents(List<int> secondsToDeploy) {
            for (int i = random.Next(1, 3); i > 0; i--) {
                secondsToDeploy.Add(this.getFreeSeconds(10, 530));
            }
        }

        /// <summary>
        /// Picks a free multiple of 5 seconds from the first to the last second, both included.
        /// </summary>
        private int getFreeSeconds(int firstSecond, int lastSecond) {
            int seconds;

            do {
                seconds = random.Next(firstSecond / 5, lastSecond / 5 + 1) * 5;
            } while (usedSeconds.Contains(seconds));

            usedSeconds.Add(seconds);
            return seconds;
        }

        private void InitializeComponent() {
            label_threatScore = new Label();
            numericUpDown_threatScore = new NumericUpDown();
            button_create = new Button();
            button_cancel = new Button();
            ((ISupportInitialize)(numericUpDown_threatScore)).BeginInit();
            SuspendLayout();
            label_threatScore.AutoSize = true;
            label_threatScore.Location = new Point(12, 14);
            label_threatScore.Name = "label_threatScore";
            label_threatScore.Size = new Size(72, 13);
            label_threatScore.TabIndex = 0;
            label_threatScore.Text = "Bedrohungen";
            numericUpDown_threatScore.Location = new Point(97, 12);
            numericUpDown_threatScore.Maximum = 10;
            numericUpDown_threatScore.Minimum = 1;
            numericUpDown_threatScore.Name = "numericUpDown_threatScore";
            numericUpDown_threatScore.Size = new Size(75, 20);
            numericUpDown_threatScore.TabIndex = 1;
            numericUpDown_threatScore.Value = 8;
            button_create.Location = new Point(12, 44);
            button_create.Name = "button_create";
            button_create.Size = new Size(75, 23);
            button_create.TabIndex = 2;
            button_create.Text = "Erstellen";
            button_create.UseVisualStyleBackColor = true;
            button_create.Click += new EventHandler(button_create_Click);
            button_cancel.DialogResult = DialogResult.Cancel;
            button_cancel.Location = new Point(97, 44);
            button_cancel.Name = "button_cancel";
            button_cancel.Size = new Size(75, 23);
            button_cancel.TabIndex = 3;
            button_cancel.Text = "Abbrechen";
            button_cancel.UseVisualStyleBackColor = true;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(184, 79);
            Controls.Add(button_cancel);
            Controls.Add(button_create);
            Controls.Add(numericUpDown_threatScore);
            Controls.Add(label_threatScore);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "RandomMissionDialog";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Zufallsgenerator";
            ((ISupportInitialize)(numericUpDown_threatScore)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
