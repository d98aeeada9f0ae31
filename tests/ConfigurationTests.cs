/*
 * Drives FrmMainConfigure by setting its controls and calling its click handlers through Ui, then
 * checks what was stored by reading it back with ConfFunctions or the registry and by opening a
 * new form. Each test begins with Ui.Fresh. The tests read Ui.Run's result as the texts of the
 * messages raised during the action, so an empty result means it passed validation. Settings for
 * running as a service and for all-users startup are carried out by the separate controller
 * program, so that test polls for their effects and cleans up in finally.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using static FilesProcessor.Tests.Engine;

namespace FilesProcessor.Tests
{
    public class ConfigurationTests
    {
        const string RunKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Run";

        /// <summary>
        /// Show raises the form's Load, so the controls hold the configuration saved so far before
        /// the test reads them.
        /// </summary>
        static FrmMainConfigure Open()
        {
            FrmMainConfigure conf = new FrmMainConfigure();
            conf.Show();
            return conf;
        }

        static T C<T>(Form f, string name) where T : Control { return Ui.Ctl<T>(f, name); }

        /// <summary>
        /// Turns each row into a tick mark and a name, taking the second column when there is one.
        /// A ticked row whose second column is "A" becomes "+A" and an unticked one becomes "-A".
        /// </summary>
        static string[] Rows(ListView list)
        {
            return list.Items.Cast<ListViewItem>().Select(i => (i.Checked ? "+" : "-") + (i.SubItems.Count > 1 ? i.SubItems[1].Text : i.Text)).ToArray();
        }

        [Fact]
        public void GeneralSettingsAreSavedByOkShownAgainAndRefusedWhenInvalid()
        {
            Ui.Fresh();
            string logs = Dir();
            FrmMainConfigure conf = Open();
            Assert.False(C<CheckBox>(conf, "CHK_UseLogFile").Checked);
            Assert.Equal("", C<TextBox>(conf, "TXT_LogFile").Text);

            C<CheckBox>(conf, "CHK_UseLogFile").Checked = true;
            C<CheckBox>(conf, "CHK_OneLogFilePerDay").Checked = true;
            C<CheckBox>(conf, "CHK_StartMinimized").Checked = true;
            C<ComboBox>(conf, "CBO_RunMode").SelectedValue = "1";
            // Four log paths must each be refused with exactly one message: empty, a bare file
            // name, a folder ending in a backslash, and a file in a missing folder.
            foreach (string bad in new[] { "", "fps.log", logs + "\\", logs + "\\missing\\fps.log" })
            {
                C<TextBox>(conf, "TXT_LogFile").Text = bad;
                Assert.Single(Ui.Run(() => Ui.Click(conf, "BT_OK_Click")));
            }
            C<TextBox>(conf, "TXT_LogFile").Text = logs + "\\fps.log";
            // Zero, a negative number and non-numeric text must all give the same interval
            // message.
            foreach (string bad in new[] { "0", "-5", "ab" })
            {
                C<TextBox>(conf, "Txt_ProcessingInterval").Text = bad;
                Assert.Equal(new[] { "Invalid Cycle Processing Interval" }, Ui.Run(() => Ui.Click(conf, "BT_OK_Click")));
            }
            C<TextBox>(conf, "Txt_ProcessingInterval").Text = "5";
            C<ComboBox>(conf, "Cbo_ProcessingInterval").SelectedIndex = CicleProcessingInterval.SECONDS;
            Assert.Empty(Ui.Run(() => Ui.Click(conf, "BT_OK_Click")));

            GlobalConfigStruct saved = new ConfFunctions().LoadGlobalConfig(Application.StartupPath);
            Assert.True(saved.WriteToLogFile && saved.OneLogFilePerDay && saved.StartsMinimized && saved.CicleProcessing);
            Assert.Equal(logs + "\\fps.log", saved.LogFilePath);
            // RunMode 1 comes from the combo value "1", the interval value is 5, and the unit
            // saved for SECONDS is 0.
            Assert.Equal(new short[] { 1, 5, 0 }, new[] { saved.RunMode, saved.CicleProcessingIntervalVal, saved.CicleProcessingInterval });

            conf = Open();
            Assert.Equal(logs + "\\fps.log", C<TextBox>(conf, "TXT_LogFile").Text);
            Assert.Equal("1", C<ComboBox>(conf, "CBO_RunMode").SelectedValue);
            Assert.Equal("5", C<TextBox>(conf, "Txt_ProcessingInterval").Text);
            // A third form is opened after OK, which proves the exit-after-processing choice was
            // both saved and shown again.
            C<RadioButton>(conf, "RB_ExitAfterProcessing").Checked = true;
            Ui.Click(conf, "BT_OK_Click");
            Assert.True(Open().Controls.Find("RB_ExitAfterProcessing", true).Cast<RadioButton>().Single().Checked);

        }

        [Fact]
        public void RunAtStartupForTheCurrentUserIsWrittenShownAndRemoved()
        {
            Ui.Fresh();
            FrmMainConfigure conf = Open();
            C<CheckBox>(conf, "CHK_RunAtStartup").Checked = true;
            C<RadioButton>(conf, "RB_SysStartup_CurUser").Checked = true;
            Ui.Click(conf, "BT_OK_Click");
            // For the current user, OK writes a Run value named "File Processor System" whose data
            // is the executable's path.
            Assert.Equal(Application.ExecutablePath, Registry.CurrentUser.OpenSubKey(RunKey).GetValue("File Processor System"));

            conf = Open();
            Assert.True(C<CheckBox>(conf, "CHK_RunAtStartup").Checked);
            Assert.True(C<RadioButton>(conf, "RB_SysStartup_CurUser").Checked);
            C<CheckBox>(conf, "CHK_RunAtStartup").Checked = false;
            Ui.Click(conf, "BT_OK_Click");
            // Unticking startup and pressing OK removes the value again instead of leaving it
            // empty.
            Assert.Null(Registry.CurrentUser.OpenSubKey(RunKey).GetValue("File Processor System"));
        }

        // Fills the profile dialog that Add or Edit opened and presses OK.
        static Action<Form> ProfileDialog(string name, string workDir)
        {
            // The returned handler fills the profile dialog that Add or Edit opened. A null
            // workDir keeps the directory that an edited profile already has.
            return f =>
            {
                C<TextBox>(f, "TXT_Description").Text = name;
                if (workDir != null) C<TextBox>(f, "TXT_WorkDir").Text = workDir;
                C<ComboBox>(f, "CBO_Action").SelectedValue = ActionsConstVal.NOTHING.ToString();
                Ui.Click(f, "BT_OK_Click");
            };
        }

        [Fact]
        public void ProfilesAreAddedEditedMovedDeletedAndTickedKeepingTheHeaderCount()
        {
            Ui.Fresh();
            string work = Dir();
            FrmMainConfigure conf = Open();
            // Tab index 2 holds the profile list.
            C<TabControl>(conf, "tabControl1").SelectedIndex = 2;
            ListView list = C<ListView>(conf, "LViewProfiles");
            foreach (string name in new[] { "A", "B", "C" })
                Ui.Run(() => Ui.Click(conf, "BT_Add_Click"), "OK", ProfileDialog(name, work));
            // New profiles are appended in order and come in ticked.
            Assert.Equal(new[] { "+A", "+B", "+C" }, Rows(list));

            list.Items[1].Selected = true;
            Assert.Empty(Ui.Run(() => Ui.Click(conf, "BT_Edit_Click"), "OK", ProfileDialog("B2", null)));
            Assert.Equal(new[] { "+A", "+B2", "+C" }, Rows(list));
            list.Items[2].Selected = true;
            Ui.Click(conf, "BT_Up_Click");
            Assert.Equal(new[] { "+A", "+C", "+B2" }, Rows(list));
            list.Items[0].Selected = true;
            Ui.Click(conf, "BT_Down_Click");
            Assert.Equal(new[] { "+C", "+A", "+B2" }, Rows(list));
            list.Items[2].Selected = true;
            // Down on the last row and Up on the first change nothing. The delete below removes A
            // from C, A, B2, which confirms that.
            Ui.Click(conf, "BT_Down_Click");
            list.Items[0].Selected = true;
            Ui.Click(conf, "BT_Up_Click");
            list.Items[1].Selected = true;
            // Delete asks for confirmation, and the answer Yes removes the selected row.
            Assert.Equal(new[] { "Delete Profile?" }, Ui.Run(() => Ui.Click(conf, "BT_Delete_Click"), "Yes"));
            Assert.Equal(new[] { "+C", "+B2" }, Rows(list));

            list.Items[0].Checked = false;
            Ui.Click(conf, "BT_OK_Click");
            var saved = new ConfFunctions().LoadProfiles(Application.StartupPath);
            // The first loaded entry is a header whose ID holds the profile count, 2 here. The
            // profiles follow it in list order.
            Assert.Equal(2, saved[0].ID);
            Assert.Equal(new[] { "C", "B2" }, saved.Skip(1).Select(p => p.Name).ToArray());
            // Only the ticked row is stored as active, and reopening the form shows C unticked
            // again.
            Assert.Equal(new[] { false, true }, saved.Skip(1).Select(p => p.active).ToArray());
            Assert.Equal(new[] { "-C", "+B2" }, Rows(C<ListView>(Open(), "LViewProfiles")));
        }
        [Fact]
        public void RunAsServiceAndAllUsersStartupGoThroughTheController()
        {
            Ui.Fresh();
            string values = Path.Combine(Ui.Registry, "LocalMachine", "software", "microsoft", "windows", "currentversion", "run", "values.xml");
            FrmMainConfigure conf = Open();
            C<ComboBox>(conf, "CBO_RunMode").SelectedValue = "2";
            C<CheckBox>(conf, "CHK_RunAtStartup").Checked = true;
            C<RadioButton>(conf, "RB_SysStartup_AllUsers").Checked = true;
            // Choosing service mode together with all-users startup raises exactly one
            // admin-rights question. Answering Yes hands the work to the controller.
            Assert.Equal(new[] { Msg_Text.NEED_ADMIN_RIGHTS_CONTINUE }, Ui.Run(() => Ui.Click(conf, "BT_OK_Click"), "Yes"));
            try
            {
                // The controller creates one service record and writes the executable's path into
                // the all-users Run values. The test polls until both are seen.
                Assert.True(Ui.Wait(() => Ui.Services().Length == 1 && File.Exists(values) && File.ReadAllText(values).Contains(Application.ExecutablePath), 20));
                conf = Open();
                Assert.Equal("2", C<ComboBox>(conf, "CBO_RunMode").SelectedValue);
                // Switching back to RunMode "0" must leave no service record.
                C<ComboBox>(conf, "CBO_RunMode").SelectedValue = "0";
                Ui.Run(() => Ui.Click(conf, "BT_OK_Click"), "Yes");
                Assert.True(Ui.Wait(() => Ui.Services().Length == 0, 20));
            }
            finally
            {
                // Cleanup calls the controller directly with its fixed first switch, so a failed
                // assertion leaves no startup value or service behind.
                Ui.Controller("-RSEZ", "-DEL_STARTUP_ALL_USERS", "File Processor System");
                if (Ui.Services().Length > 0) Ui.Controller("-RSEZ", "-UNINSTALL_FP_SERVICE");
            }
        }
    }
}
