using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace SpaceAlert_MissionCreator.Tests {
    /// <summary>
    /// Drives the real main window as a user would: picks the inputs, presses its buttons and
    /// answers each dialog that a button opens while it is up.
    /// </summary>
    public abstract class MainFrameDriver : IDisposable {
        protected static readonly string[] markerTimes = new string[] { "00:00", "03:00", "03:40", "04:00", "06:30", "07:10", "07:30", "09:00", "09:40", "10:00" };
        protected MainFrame mainFrame = new MainFrame();

        protected MainFrameDriver() {
            mainFrame.Show();
        }

        public void Dispose() {
            mainFrame.Dispose();
        }

        protected static T control<T>(Control parent, string name) where T : Control {
            return (T)parent.Controls.Find(name, true)[0];
        }

        protected T control<T>(string name) where T : Control {
            return control<T>(mainFrame, name);
        }

        protected string[][] rows() {
            return mainFrame.dataGridView_missionData.Rows.Cast<DataGridViewRow>().Select(row => row.Cells.Cast<DataGridViewCell>().Select(cell => (string)cell.Value).ToArray()).ToArray();
        }

        protected string[] times() {
            return rows().Select(row => row[4]).ToArray();
        }

        /// <summary>
        /// Moves the slider to a step and raises its Scroll event, as dragging it does.
        /// </summary>
        protected void scroll(int step) {
            TrackBar trackBar = control<TrackBar>("trackBar_timer");

            trackBar.Value = step;
            typeof(TrackBar).GetMethod("OnScroll", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(trackBar, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Fills the inputs and presses "Hinzufügen". The tick is set only where the box is enabled,
        /// as a user can set it.
        /// </summary>
        protected void add(string eventType, int step, bool unconfirmed = false, string zone = "Rot", string minute = "1") {
            control<ComboBox>("comboBox_eventType").SelectedItem = eventType;
            control<ComboBox>("comboBox_zone").SelectedItem = zone;
            control<ComboBox>("comboBox_minute").SelectedItem = minute;

            if (control<CheckBox>("checkBox_unconfirmed").Enabled) {
                control<CheckBox>("checkBox_unconfirmed").Checked = unconfirmed;
            }

            this.scroll(step);
            control<Button>("button_add").PerformClick();
        }

        protected int timeLineColorAt(int seconds) {
            PictureBox pictureBox = control<PictureBox>("pictureBox_timeSlider");

            return ((Bitmap)pictureBox.Image).GetPixel(seconds * pictureBox.Width / 600, pictureBox.Height / 2).ToArgb();
        }

        /// <summary>
        /// Presses a button of the main window and answers, in turn, each dialog that opens
        /// meanwhile. A timer of the window's own message loop does the answering, since the
        /// dialogs are modal.
        /// </summary>
        protected void press(string buttonName, params Action<Form>[] answers) {
            Queue<Action<Form>> unanswered = new Queue<Action<Form>>(answers);
            List<Form> answered = new List<Form>();
            Timer timer = new Timer();

            timer.Interval = 200;
            timer.Tick += (sender, e) => {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(form => !(form is MainFrame) && form.Visible && !answered.Contains(form));

                if (dialog != null && unanswered.Count > 0) {
                    answered.Add(dialog);
                    unanswered.Dequeue()(dialog);
                }
            };
            timer.Start();
            control<Button>(buttonName).PerformClick();
            timer.Dispose();
            Assert.Empty(unanswered);
        }

        protected static Action<Form> clickButton(string text) {
            return dialog => dialog.Controls.OfType<Button>().First(button => button.Text == text).PerformClick();
        }

        /// <summary>
        /// Types a path into a file dialog's name box and presses its "Save" or "Open" button.
        /// </summary>
        protected static Action<Form> typeFileName(string path, string buttonText) {
            return dialog => {
                dialog.Controls.OfType<ComboBox>().First(comboBox => comboBox.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                clickButton(buttonText)(dialog);
            };
        }

        protected static string tempFile(string extension) {
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString() + extension);
        }
    }
}
