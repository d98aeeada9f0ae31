/*
 * Tests drive FrmMain the way a user would, clicking its handlers through Ui, with settings
 * written by the Engine helpers (Save, Settings, Profile, Dir). Each test counts engine cycles by
 * reading the temporary log in the program folder. Every test begins with Ui.Fresh, so
 * configuration files and a log left by an earlier test cannot change the counts. The window's
 * timers only fire while messages are pumped, which is why every wait goes through Ui.Wait rather
 * than a plain sleep.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static FilesProcessor.Tests.Engine;

namespace FilesProcessor.Tests
{
    public class WindowTests
    {
        /// <summary>
        /// Returns an empty string when no cycle has written the log yet, so Runs yields 0 instead
        /// of throwing.
        /// </summary>
        static string TmpLog()
        {
            string log = Path.Combine(Application.StartupPath, ProgramConst.TMP_LOG_FILE);
            return File.Exists(log) ? File.ReadAllText(log) : "";
        }

        static int Runs()
        {
            // Counts the lines that carry the engine's stop message; a log holding three such
            // lines gives 3.
            return TmpLog().Split('\n').Count(l => l.Contains("File Processor System Engine Stopped"));
        }

        /// <summary>
        /// The tests below show what the modes mean: run mode 0 is logged as "MODE: Manual" and run
        /// mode 1 as "MODE: Auto Start", each with a one-second cycle.
        /// </summary>
        static GlobalConfigStruct EverySecond(short runMode)
        {
            GlobalConfigStruct settings = Settings();
            settings.RunMode = runMode;
            settings.CicleProcessingInterval = CicleProcessingInterval.SECONDS;
            settings.CicleProcessingIntervalVal = 1;
            return settings;
        }

        [Fact]
        public void StartRunsACycleAtOnceThenEveryIntervalUntilStop()
        {
            Ui.Fresh();
            string work = Dir();
            Save(EverySecond(0), Profile(work, ActionsConstVal.NOTHING));
            FrmMain main = new FrmMain();
            main.Show();
            Ui.Click(main, "TB_Start_Click");
            Assert.True(Ui.Wait(() => Runs() >= 1, 5));
            Assert.Contains("MODE: Manual", TmpLog());
            Assert.True(Ui.Wait(() => Runs() >= 3, 10));
            Ui.Click(main, "TB_Stop_Click");
            // The one-second pause lets a cycle already under way finish. The three seconds that
            // follow would add about three runs if Stop had not taken effect.
            Ui.Wait(() => false, 1);
            int stopped = Runs();
            Ui.Wait(() => false, 3);
            Assert.Equal(stopped, Runs());

            // Cycles on the ten-minute fallback for a zero interval keep it after the
            // configuration dialog closes.
            GlobalConfigStruct zero = EverySecond(0);
            zero.CicleProcessingIntervalVal = 0;
            Save(zero, Profile(work, ActionsConstVal.NOTHING));
            Ui.Click(main, "TB_Start_Click");
            // A zero interval still runs its first cycle at once on Start.
            Assert.True(Ui.Wait(() => Runs() > stopped, 5));
            Ui.Wait(() => false, 1);
            // Closes the configuration dialog unchanged. The tick then re-arms the timer, and the
            // interval must still be 600000 ms, which is 600 s × 1000.
            Ui.Run(() => Ui.Click(main, "TB_Config_Click"), "OK", dialog => dialog.Close());
            Ui.Click(main, "Timer_ExecManual_Tick");
            Assert.Equal(600000, ((Timer)typeof(FrmMain).GetField("Timer_ExecManual", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main)).Interval);
            Ui.Click(main, "TB_Stop_Click");
            main.Close();
        }

        [Fact]
        public void AutoStartRunsCyclesFromLoadAndExitAfterProcessingRunsOneToItsEnd()
        {
            Ui.Fresh();
            Save(EverySecond(1), Profile(Dir(), ActionsConstVal.NOTHING));
            FrmMain main = new FrmMain();
            main.Show();
            // Only Show is called with run mode 1, so the cycles must come from the window's own
            // load.
            Assert.True(Ui.Wait(() => Runs() >= 2, 10));
            Assert.Contains("MODE: Auto Start", TmpLog());
            Ui.Click(main, "TB_Stop_Click");
            main.Close();

            string work = Dir();
            File_(work, "a.txt");
            GlobalConfigStruct once = EverySecond(1);
            once.ExitAfterProcessing = true;
            Save(once, Profile(work, ActionsConstVal.DELETE));
            // With the old log deleted, Runs counts only this window's cycles, which must come to
            // exactly 1.
            File.Delete(Path.Combine(Application.StartupPath, ProgramConst.TMP_LOG_FILE));
            // As Program.Main runs it: the window's exit ends this loop and leaves nothing pending
            // for the next test; the guard ends it if the window stays.
            FrmMain exiting = new FrmMain();
            bool stayed = false;
            Timer guard = new Timer { Interval = 10000, Enabled = true };
            guard.Tick += delegate { stayed = true; exiting.Close(); };
            Application.Run(exiting);
            guard.Dispose();
            Assert.False(stayed);
            // The DELETE action removing a.txt proves that the single cycle ran to its end.
            Assert.False(File.Exists(Path.Combine(work, "a.txt")));
            Assert.Equal(1, Runs());
        }

        [Fact]
        public void TheLogListRefreshesFollowsTheFileAndShowsDetailsWithPreviousAndNext()
        {
            Ui.Fresh();
            Save(Settings(), Profile(Dir(), ActionsConstVal.NOTHING));
            // One saved cycle writes the log lines that the list is compared against.
            RunSaved();
            string[] lines = File.ReadAllLines(Path.Combine(Application.StartupPath, ProgramConst.TMP_LOG_FILE));
            FrmMain main = new FrmMain();
            main.Show();
            ListView list = Ui.Ctl<ListView>(main, "LV_Log");

            Ui.Click(main, "TB_Log_Refresh_Click");
            Assert.Equal(lines, list.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray());
            // After a refresh the last line is selected, so the newest entry is in view.
            Assert.True(list.Items[lines.Length - 1].Selected);

            ToolStripButton autoRefresh = (ToolStripButton)Ui.Ctl<ToolStrip>(main, "ToolBar_Log").Items["TB_Log_AutoRefresh"];
            autoRefresh.Checked = true;
            Ui.Click(main, "TB_Log_AutoRefresh_Click");
            // Runs another cycle directly, appending to the log; the auto-refresh must show the
            // new lines within 8 seconds.
            new ExecProccess().MainExec((short)ExecProccess.TypeProcessCicles.AUTOMATICO, "Tests");
            Assert.True(Ui.Wait(() => list.Items.Count > lines.Length, 8));
            Assert.True(list.Items[list.Items.Count - 1].Selected);

            // Starting from item 1, Next moves to item 2 and two Prevs move to item 0, which gives
            // the expected order lines[1], lines[2], lines[0].
            list.Items[1].Selected = true;
            string[] shown = new string[3];
            Ui.Run(() => Ui.Click(main, "TB_Log_Lupa_Click"), "OK", detail =>
            {
                TextBox text = Ui.Ctl<TextBox>(detail, "TXT_LogText");
                shown[0] = text.Text;
                Ui.Click(detail, "But_Next_Click");
                shown[1] = text.Text;
                Ui.Click(detail, "But_Prev_Click");
                Ui.Click(detail, "But_Prev_Click");
                shown[2] = text.Text;
                detail.Close();
            });
            Assert.Equal(new[] { lines[1], lines[2], lines[0] }, shown);
            main.Close();

            // Auto Refresh ticking before the first run shows the log once a run writes it.
            File.Delete(Path.Combine(Application.StartupPath, ProgramConst.TMP_LOG_FILE));
            main = new FrmMain();
            main.Show();
            // The first tick meets no log file and must not fail. The tick after RunSaved must
            // fill the list.
            Ui.Click(main, "Timer_UpdateLog_Tick");
            RunSaved();
            Ui.Click(main, "Timer_UpdateLog_Tick");
            Assert.NotEmpty(Ui.Ctl<ListView>(main, "LV_Log").Items);
            main.Close();
        }
    }
}
