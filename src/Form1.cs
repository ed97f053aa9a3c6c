/*
 * Runs a tray-only notifier that polls one game server, read from AppSettings.xml at load, on the
 * form's timer. It reports player changes and outages through the tray icon's balloon, tooltip and
 * icon, with optional sounds. Load and every tick follow the same path: ServerQuery builds a fresh
 * GameServer in the static server field, then NewPlayers compares the player count with the
 * previous poll and rebuilds the balloon text. Failed queries raise TimeOutCount, and TimeOutCheck
 * turns a run of them into a one-time outage notice that the next successful poll clears.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GameServerInfo;
using System.Media;
using ServCheck.Properties;


namespace ServCheck
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Replaced by each ServerQuery call; NewPlayers and ListPlayers read it, so they must run
        /// only after a query.
        /// </summary>
        static GameServer server;
        /// <summary>
        /// -1 marks that no count has been recorded yet, so the first result after startup or after
        /// an outage updates the balloon without a join or leave sound.
        /// </summary>
        public int oldPlayerCount = -1;
        public int newPlayerCount;
        public static xmlSettings.ServerSetting servset;
        public static xmlSettings.SoundSetting soundset;
        public int TimeOutCount;
        /// <summary>
        /// Set once the outage notice is shown, so the notice and down sound appear once per outage
        /// and the next successful poll knows to play the up sound.
        /// </summary>
        public bool TimeOutShown;
        public string ErrorMessage = "";
        /// <summary>
        /// Relative paths resolve against the working directory, so both icon files must exist
        /// there when the form is created.
        /// </summary>
        public Icon onlineIcon = new Icon(@"online.ico");
        public Icon offlineIcon = new Icon(@"offline.ico");



        public Form1()
        {
            InitializeComponent();      

        }
        private void Form1_Load(object sender, EventArgs e)
        {
            xmlSettings oSettings = new xmlSettings();
            servset = oSettings.LoadServerSettings();
            soundset = oSettings.LoadSoundSettings();
            mnuSound.Checked = soundset.PlaySound; //setting the checkmark to show whether sound is on.

            // Timer1 fires every 10 seconds through the message loop, so its first tick cannot run
            // until this handler returns.
            timer1.Enabled = true; //starting pollingtimer
            timer1.Start();

            if (ServerQuery())
            {
                if (NewPlayers())
                {
                    notifyIcon1.ShowBalloonTip(3000);
                }
                TimeOutCount = 0;
                if (TimeOutShown)
                {
                    if (soundset.PlaySound)
                    {
                        PlaySound(soundset.ServerUpSound);
                    }
                }
                TimeOutShown = false;
                notifyIcon1.Icon = onlineIcon;
            }
            else
            {
                TimeOutCount++;
            }
        }

        private void TimeOutCheck()
        {
            // More than three means the fourth consecutive failure triggers the notice, for
            // example counts 1, 2 and 3 stay silent; TimeOutShown keeps later failures from
            // repeating it.
            if (TimeOutCount > 3 && TimeOutShown == false)
            {
                notifyIcon1.BalloonTipTitle = "Server is down.";
                notifyIcon1.BalloonTipText = "The server is not responding.";
                notifyIcon1.ShowBalloonTip(3000);
                if (soundset.PlaySound)
                {
                    PlaySound(soundset.ServerDownSound);
                }
                TimeOutShown = true;
                notifyIcon1.Icon = offlineIcon;
            }
        }
        private bool ServerQuery() //queries server
        {
            try
            {
                string serverip = servset.IP;
                int port = servset.Port;
                GameServerInfo.GameType gamesetting = GameServerInfo.GameType.COD4MW;
                // A new GameServer per poll, so nothing from the previous query carries over.
                server = new GameServer(serverip, port, gamesetting);
                server.DebugMode = false;
            }
            catch
            {
                throw new Exception("Something wrong");   

            }
           
            server.QueryServer(); //updates vars with serverinfo

            return OnlineCheck(server);
        }
        private bool OnlineCheck(GameServer server)
        {
            if (server.IsOnline)
            {
               return true;
            }
            else
            {
                return false;
            }
        }
        private void PlaySound(string soundfile)
        {
            try
            {
                //starts playing sound... 
                SoundPlayer newplayer = new SoundPlayer(soundfile);
                // Play returns without waiting for the sound; a missing or unreadable file lands
                // in the catch, so a bad sound path does not stop polling.
                newplayer.Play();
                ErrorMessage = "";
            }
            catch
            {
                ErrorMessage = "Player joined soundfile error.";
            }
        }
        private bool NewPlayers()
        {
            // Any change in count returns true so the caller shows the balloon; for example old 2,
            // new 3 plays EnterSound, old 3, new 1 plays LeaveSound, and old -1, new 2 plays
            // nothing but still lists the players.
            newPlayerCount = server.Players.Count;

            if (newPlayerCount != oldPlayerCount)
            {
                if (newPlayerCount > oldPlayerCount)
                {
                    if (oldPlayerCount != -1)
                    {
                        if (soundset.PlaySound)
                        {
                            PlaySound(soundset.EnterSound);
                        }
                    }
                }
                else
                {
                    if (oldPlayerCount != -1)
                    {
                        if (soundset.PlaySound)
                        {
                            PlaySound(soundset.LeaveSound);
                        }
                    }
                }

                // Zero players gets a fixed message, since ListPlayers would produce only the
                // "Players: " prefix.
                if (newPlayerCount > 0)
                {
                    ListPlayers();
                }
                else
                {
                    notifyIcon1.BalloonTipTitle = "0 PLAYER(S)";
                    notifyIcon1.BalloonTipText = "No players on right now.";
                    notifyIcon1.Text = notifyIcon1.BalloonTipText;
                }

                oldPlayerCount = newPlayerCount;
                return true;
            }
            else
            {
                return false;
            }
        }
        private void ListPlayers()
        {
            notifyIcon1.BalloonTipText = "Players: ";
            notifyIcon1.Text = "";
            // Example: players named ^1Bob and Al give the title "2 PLAYER(S) ON" and the text
            // "Players: Bob  Al  "; the tooltip shows only the title.
            notifyIcon1.BalloonTipTitle = server.Players.Count.ToString() + " PLAYER(S) ON";

            foreach (Player player in server.Players)
            {
                notifyIcon1.BalloonTipText += DeColorize(player.Name) + "  ";
            }
            notifyIcon1.Text = notifyIcon1.BalloonTipTitle;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            if (ServerQuery())
            {
                if (NewPlayers())
                {
                    notifyIcon1.ShowBalloonTip(3000);
                }
                TimeOutCount = 0;
                if (TimeOutShown)
                {
                    if (soundset.PlaySound)
                    {
                        PlaySound(soundset.ServerUpSound);
                    }
                    // The outage notice replaced the balloon text; set the player list again,
                    // with no join or leave sound.
                    oldPlayerCount = -1;
                    NewPlayers();
                }
                TimeOutShown = false;
                notifyIcon1.Icon = onlineIcon;
            }
            else
            {
                TimeOutCount++;
                TimeOutCheck();
            }
            mnuSound.Checked = soundset.PlaySound; //setting the checkmark to show whether sound is on.
        }

        private void contextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        private void mnuSound_Click(object sender, EventArgs e)
        {
            // Changes only the in-memory soundset; nothing here writes it back to AppSettings.xml.
            if (mnuSound.Checked)
            {
                mnuSound.Checked = false;
                soundset.PlaySound = false;
            }
            else
            {
                mnuSound.Checked = true;
                soundset.PlaySound = true;
            }
            
        }

        private void mnuQuit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Settings frmSettings = new Settings();
            frmSettings.ShowDialog();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            About frmAbout = new About();
            frmAbout.ShowDialog();
        }

        private void notifyIcon1_Click(object sender, EventArgs e)
        {

        }

        private void notifyIcon1_DoubleClick(object sender, EventArgs e)
        {
            // Re-shows the most recent balloon, whether a player list or the outage notice; before
            // any balloon text has been set, nothing happens.
            if (!string.IsNullOrEmpty(notifyIcon1.BalloonTipText))
            {
                notifyIcon1.ShowBalloonTip(3000);
            }
        }

        /// <summary>
        /// Removes the colour codes ^0 to ^9 after normalizing to Unicode form C; for example
        /// "^1Sn^7ake" becomes "Snake". A caret followed by anything but a digit is kept.
        /// </summary>
        private string DeColorize(string Input)
        {
            // if we are unicoded, try and get the uni-strings to conform before we try to decode them
            Input = Input.Normalize();
            // the strings just take out the ^ char and the numbers that follow it
            for (int i = 0; i < 10; i++) Input = Input.Replace("^" + i.ToString(), "");
            return Input;
        }

        
    }
}
