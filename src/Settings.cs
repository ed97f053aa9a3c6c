/*
 * Loads the saved server and sound settings into the dialog's fields when it opens, and on Save
 * writes the edited values back through xmlSettings and copies them into Form1's static servset
 * and soundset. Save checks only the port. If the port does not parse, nothing is written and the
 * dialog stays open. Cancel closes the dialog through its DialogResult and saves nothing.
 */
using System;
using System.Windows.Forms;

namespace ServCheck
{
    public partial class Settings : Form
    {
        /// <summary>
        /// One xmlSettings object serves both the load and the save.
        /// </summary>
        xmlSettings oSettings = new xmlSettings();

        public Settings()
        {
            InitializeComponent();
        }

        private void Settings_Load(object sender, EventArgs e)
        {
            xmlSettings.ServerSetting servset = oSettings.LoadServerSettings();
            xmlSettings.SoundSetting soundset = oSettings.LoadSoundSettings();
            txtIP.Text = servset.IP;
            txtPort.Text = servset.Port.ToString();
            chkSound.Checked = soundset.PlaySound;
            txtEnterSound.Text = soundset.EnterSound;
            txtLeaveSound.Text = soundset.LeaveSound;
            txtServerDownSound.Text = soundset.ServerDownSound;
            txtServerUpSound.Text = soundset.ServerUpSound;
        }

        /// <summary>
        /// Saves to AppSettings.xml and hands the values to the running program, which uses them
        /// from its next poll.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            xmlSettings.ServerSetting servset;
            servset.IP = txtIP.Text;
            // The UInt16 range is exactly 0 to 65535. So "28961" passes, while "", "-1" and
            // "65536" all fail and are refused.
            if (!UInt16.TryParse(txtPort.Text, out servset.Port))
            {
                MessageBox.Show("The port must be a whole number from 0 to 65535.", "Settings");
                return;
            }
            xmlSettings.SoundSetting soundset;
            soundset.PlaySound = chkSound.Checked;
            soundset.EnterSound = txtEnterSound.Text;
            soundset.LeaveSound = txtLeaveSound.Text;
            soundset.ServerDownSound = txtServerDownSound.Text;
            soundset.ServerUpSound = txtServerUpSound.Text;

            // Both files are written before Form1's statics change, so a save that throws leaves
            // the running program on its old values.
            oSettings.SaveServerSettings(servset);
            oSettings.SaveSoundSettings(soundset);
            Form1.servset = servset;
            Form1.soundset = soundset;
            Close();
        }
    }
}
