/*
 * Tests drive Form1, Settings and About by reflection against a StandIn UDP server on 127.0.0.1.
 * That server rereads players.txt on every request. A test simulates joins, leaves and outages by
 * rewriting that file, or by closing and reopening the server, between direct calls to
 * timer1_Tick. Parallel runs are turned off because the tests share a lot of process-wide state:
 * the current directory, one UDP port, Application.OpenForms and Form1's static settings.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using GameServerStandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ServCheck.Tests
{
    /// <summary>
    /// Each test runs in a fresh copy of the program's working files, with AppSettings.xml
    /// pointed at a game server stand-in on this machine. The handlers are called as the
    /// program's events call them; no test waits on the timer or on a modal window.
    /// </summary>
    public class JobTests : IDisposable
    {
        /// <summary>
        /// The saved-settings test also binds Port + 1 for a second server.
        /// </summary>
        const int Port = 28961;
        /// <summary>
        /// Captured at field initialisation, before the constructor moves the working directory, so
        /// that Dispose can put it back.
        /// </summary>
        readonly string startDirectory = Environment.CurrentDirectory;
        readonly string playersFile;
        StandIn server;

        public JobTests()
        {
            string output = AppDomain.CurrentDomain.BaseDirectory;
            Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            // Only files whose names end this way are copied from the build output.
            foreach (string file in Directory.GetFiles(output))
                if (file.EndsWith("AppSettings.xml") || file.EndsWith(".ico") || file.EndsWith(".wav"))
                    File.Copy(file, Path.GetFileName(file));
            // Only the server entry is rewritten, pointing polls at the local server. The sound
            // entries stay as the build's file gives them, and one test checks that NewPlayer.wav
            // survives a save.
            new xmlSettings().SaveServerSettings(new xmlSettings.ServerSetting { IP = "127.0.0.1", Port = Port });
            playersFile = Path.GetFullPath("players.txt");
            // Empty, so the server reports no players until a test writes names.
            File.WriteAllText(playersFile, "");
            // StandIn binds the port in its constructor, so the socket is ready before any poll.
            server = new StandIn(Port, playersFile);
        }

        public void Dispose()
        {
            // Closing the socket frees the port for the next test's constructor and ends the
            // serving thread.
            server.Dispose();
            Environment.CurrentDirectory = startDirectory;
        }

        static object Get(object target, string field)
        {
            // A renamed or missing field makes GetField return null, and GetValue then throws
            // NullReferenceException.
            return target.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        static void Call(object target, string handler)
        {
            // Handlers get a null sender, as the tests expect. An exception inside the handler
            // arrives wrapped in TargetInvocationException.
            target.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// The window opened last: under Mono, each balloon the tray icon shows is one.
        /// </summary>
        static Form Newest()
        {
            return Application.OpenForms[Application.OpenForms.Count - 1];
        }

        Form1 Start(params string[] players)
        {
            // Written before Form1_Load, because the load handler makes the first poll and must
            // already see these names.
            File.WriteAllLines(playersFile, players);
            Form1 form = new Form1();
            // The form is never shown; calling its Load handler runs the startup without a message
            // loop.
            Call(form, "Form1_Load");
            return form;
        }

        [Fact]
        public void StartShowsPlayersWithoutColourCodes()
        {
            // A caret followed by a digit is stripped, but "^x" stays, so "^1Foo^7Bar^x" shows as
            // "FooBar^x". Each name is followed by two spaces.
            using (Form1 form = Start("^1Foo^7Bar^x", "Baz"))
            {
                NotifyIcon icon = (NotifyIcon)Get(form, "notifyIcon1");
                Assert.Equal("2 PLAYER(S) ON", icon.BalloonTipTitle);
                Assert.Equal("Players: FooBar^x  Baz  ", icon.BalloonTipText);
                Assert.Equal("2 PLAYER(S) ON", icon.Text);
                Assert.Same(form.onlineIcon, icon.Icon);
            }
        }

        [Fact]
        public void PollFollowsJoinsAndLeaves()
        {
            using (Form1 form = Start("Foo"))
            {
                NotifyIcon icon = (NotifyIcon)Get(form, "notifyIcon1");
                File.WriteAllLines(playersFile, new[] { "Foo", "Bar" });
                Call(form, "timer1_Tick");
                Assert.Equal("2 PLAYER(S) ON", icon.BalloonTipTitle);
                Assert.Equal("Players: Foo  Bar  ", icon.BalloonTipText);

                // The same count with another player is no change: no new balloon.
                Form shown = Newest();
                File.WriteAllLines(playersFile, new[] { "Foo", "Qux" });
                Call(form, "timer1_Tick");
                Assert.Same(shown, Newest());
                // The text still lists Bar, so the text changes only when the count does.
                Assert.Equal("Players: Foo  Bar  ", icon.BalloonTipText);

                File.WriteAllLines(playersFile, new[] { "Qux" });
                Call(form, "timer1_Tick");
                Assert.Equal("1 PLAYER(S) ON", icon.BalloonTipTitle);

                File.WriteAllText(playersFile, "");
                Call(form, "timer1_Tick");
                // With zero players the title drops "ON", and the tooltip shows the text instead
                // of the count.
                Assert.Equal("0 PLAYER(S)", icon.BalloonTipTitle);
                Assert.Equal("No players on right now.", icon.BalloonTipText);
                Assert.Equal("No players on right now.", icon.Text);
            }
        }

        [Fact]
        public void FourthFailedPollTellsOutageOnceAndGoodPollEndsIt()
        {
            // With no server listening, every poll fails, and a failed poll can wait up to the
            // client's 2000 ms receive timeout.
            server.Dispose();
            // The failed poll at start counts as the first.
            using (Form1 form = Start("Foo"))
            {
                NotifyIcon icon = (NotifyIcon)Get(form, "notifyIcon1");
                // The second and third failures stay below the outage threshold.
                Call(form, "timer1_Tick");
                Call(form, "timer1_Tick");
                Assert.NotEqual("Server is down.", icon.BalloonTipTitle);

                Call(form, "timer1_Tick");
                Assert.Equal("Server is down.", icon.BalloonTipTitle);
                Assert.Equal("The server is not responding.", icon.BalloonTipText);
                Assert.Same(form.offlineIcon, icon.Icon);

                // Marks the balloon so the next assertion shows whether a fifth failure sets a new
                // one; it does not, so the outage is told only once.
                icon.BalloonTipTitle = "shown";
                Call(form, "timer1_Tick");
                Assert.Equal("shown", icon.BalloonTipTitle);

                // Rebinds the same port with the same file, which still names Foo. One good poll
                // is enough to return to the online icon.
                server = new StandIn(Port, playersFile);
                Call(form, "timer1_Tick");
                Assert.Equal("1 PLAYER(S) ON", icon.BalloonTipTitle);
                Assert.Same(form.onlineIcon, icon.Icon);
            }
        }

        [Fact]
        public void SoundMenuTogglesCheckmarkAndSetting()
        {
            using (Form1 form = Start())
            {
                ToolStripMenuItem menu = (ToolStripMenuItem)Get(form, "mnuSound");
                // Sound starts on, as in the build's settings, so the first click turns it off.
                // The flag lives in a static, so it stays changed into later tests.
                Call(form, "mnuSound_Click");
                Assert.False(menu.Checked);
                Assert.False(Form1.soundset.PlaySound);
                Call(form, "mnuSound_Click");
                Assert.True(menu.Checked);
                Assert.True(Form1.soundset.PlaySound);
            }
        }

        [Fact]
        public void SavedSettingsAreWrittenAndUsedFromTheNextPoll()
        {
            string otherPlayers = Path.GetFullPath("other.txt");
            File.WriteAllLines(otherPlayers, new[] { "Bar", "Baz" });
            // The second server answers with Bar and Baz, so names from it prove that the next
            // poll used the saved port.
            using (StandIn other = new StandIn(Port + 1, otherPlayers))
            using (Form1 form = Start("Foo"))
            using (Settings settings = new Settings())
            {
                // Show raises Load, which fills the fields from the file.
                settings.Show();
                TextBox port = (TextBox)Get(settings, "txtPort");
                Assert.Equal(Port.ToString(), port.Text);
                ((TextBox)Get(settings, "txtIP")).Text = "localhost";
                port.Text = (Port + 1).ToString();
                ((CheckBox)Get(settings, "chkSound")).Checked = false;
                Call(settings, "btnSave_Click");
                // Close on a form shown without a dialog owner also hides it.
                Assert.False(settings.Visible);

                xmlSettings file = new xmlSettings();
                Assert.Equal("localhost", file.LoadServerSettings().IP);
                Assert.Equal(Port + 1, file.LoadServerSettings().Port);
                Assert.False(file.LoadSoundSettings().PlaySound);
                // Sound fields the test left alone are saved as they were loaded.
                Assert.Equal("NewPlayer.wav", file.LoadSoundSettings().EnterSound);

                Call(form, "timer1_Tick");
                NotifyIcon icon = (NotifyIcon)Get(form, "notifyIcon1");
                Assert.Equal("Players: Bar  Baz  ", icon.BalloonTipText);
                // The same tick brings the menu check into line with the saved sound flag.
                Assert.False(((ToolStripMenuItem)Get(form, "mnuSound")).Checked);
            }
        }

        [Fact]
        public void SettingsRefuseABadPortAndSaveNothing()
        {
            string before = File.ReadAllText("AppSettings.xml");
            using (Settings settings = new Settings())
            using (Timer closer = new Timer { Interval = 300 })
            {
                settings.Show();
                ((TextBox)Get(settings, "txtPort")).Text = "";
                ((CheckBox)Get(settings, "chkSound")).Checked = false;
                // The message box runs its own message loop, where this timer closes it.
                bool told = false;
                // The first open window other than the dialog is taken to be the message box.
                closer.Tick += delegate
                {
                    foreach (Form open in Application.OpenForms)
                        if (open != settings)
                        {
                            told = true;
                            open.Close();
                            break;
                        }
                };
                closer.Start();
                // This call blocks inside MessageBox.Show until the timer closes the box; without
                // the timer the test would hang.
                Call(settings, "btnSave_Click");
                Assert.True(told);
                // The early return skips Close, so the dialog stays open.
                Assert.True(settings.Visible);
            }
            // Checked after disposal; the file must be byte-for-byte the same, with the unchecked
            // sound box not written.
            Assert.Equal(before, File.ReadAllText("AppSettings.xml"));
        }

        [Fact]
        public void AboutShowsNameAndVersion()
        {
            using (About about = new About())
            {
                Assert.Equal("ServCheck", ((Label)Get(about, "lblName")).Text);
                // Both values come from the test assembly's reference to ServCheck's build.
                Assert.Equal("Version 1.0.0.0", ((Label)Get(about, "lblVersion")).Text);
            }
        }

        [Fact]
        public void DoubleClickShowsTheLastBalloonOnceThereIsOne()
        {
            using (Form1 form = new Form1())
            {
                // Before Form1_Load there is no balloon yet, so a double-click opens nothing.
                int open = Application.OpenForms.Count;
                Call(form, "notifyIcon1_DoubleClick");
                Assert.Equal(open, Application.OpenForms.Count);
                Call(form, "Form1_Load");
                Form shown = Newest();
                Call(form, "notifyIcon1_DoubleClick");
                // A new window opens, carrying the last balloon's text.
                Assert.NotSame(shown, Newest());
                Assert.Equal("No players on right now.", Newest().Text);
            }
        }

        [Fact]
        public void QuitClosesTheProgram()
        {
            // Shown so that Quit has a real, open window to close.
            Form1 form = Start();
            form.Show();
            Call(form, "mnuQuit_Click");
            Assert.True(form.IsDisposed);
            // Takes the quit message that Exit posts, so that it ends no later test's loop.
            Application.DoEvents();
        }
    }
}
