/*
 * Runs the file engine end to end: each test builds folders and profiles with the Engine helpers,
 * runs the engine, and checks the resulting files and the log text. Condition tests go through
 * Matches, which turns one condition into true or false by checking whether a Delete profile
 * removed a file with a chosen write time and contents. The unreadable-folder case drops the
 * process's read-override capabilities through libc, so folder modes apply even when the tests run
 * as root.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Xunit;
using static FilesProcessor.Tests.Engine;

namespace FilesProcessor.Tests
{
    public class ProcessingTests
    {
        /// <summary>
        /// Lists only the files at the top of the folder, not subfolders, sorted ordinally so
        /// assertions compare against a fixed order whatever order the file system returns.
        /// </summary>
        static string[] Names(string dir)
        {
            return Directory.GetFiles(dir).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal).ToArray();
        }

        // Whether a file written at 'written' with 'contents' meets the condition: a Delete
        // profile removes it only then.
        static bool Matches(FileFilterConditions condition, DateTime written, string contents = "data")
        {
            string work = Dir();
            string file = File_(work, "f.txt", contents);
            // The write time is set after the contents, because writing the file would reset it.
            File.SetLastWriteTime(file, written);
            Run(Profile(work, ActionsConstVal.DELETE, "", 1, 1, condition));
            return !File.Exists(file);
        }

        [Fact]
        public void ActiveProfilesTakeEveryPatternWithOrWithoutSubfoldersAndInactiveOnesAreSkipped()
        {
            Ui.Fresh();
            // sub holds d.txt, which only a profile that includes subfolders should reach.
            string work = Dir(), sub = Directory.CreateDirectory(Path.Combine(work, "sub")).FullName;
            string withSubs = Dir(), topOnly = Dir();
            File_(work, "a.txt"); File_(work, "b.log"); File_(work, "c.dat"); File_(sub, "d.txt");
            // With two patterns and subfolders, this profile should copy a.txt, b.log and the
            // nested d.txt flat into withSubs, leaving out c.dat.
            Profile copy = Profile(work, ActionsConstVal.COPY, withSubs);
            copy.FilesFilter = new[] { "*.txt", "*.log" };
            copy.IncludSubDir = true;
            // This profile keeps the all-files pattern and no subfolders, so it should copy only
            // the three top-level files.
            Profile top = Profile(work, ActionsConstVal.COPY, topOnly);
            Profile delete = Profile(work, ActionsConstVal.DELETE);
            // Because this profile is inactive, the work folder should still hold its files after
            // the run.
            delete.active = false;

            string log = Run(copy, top, delete);

            Assert.Equal(new[] { "a.txt", "b.log", "d.txt" }, Names(withSubs));
            Assert.Equal(new[] { "a.txt", "b.log", "c.dat" }, Names(topOnly));
            Assert.Equal(new[] { "a.txt", "b.log", "c.dat" }, Names(work));
            Assert.Contains("MODE: Run as Service -  \"Tests\"", log);
            // The skipped profile's quoted name must not appear anywhere in the log, which shows
            // it was not even started.
            Assert.DoesNotContain("\"P7\"", log);
        }

        [Fact]
        public void DateConditionsCompareTheFileDateWithADateOrTodayPlusOrMinusDays()
        {
            Ui.Fresh();
            DateTime yesterday = DateTime.Now.AddDays(-1);
            // Each Matches call uses a new folder and file, so the checks are independent. The
            // value is a date string, an empty string or a day count, depending on the value type
            // the condition uses.
            Assert.True(Matches(Cond(0, 0, 0, yesterday.ToString("yyyy-MM-dd")), yesterday));
            Assert.False(Matches(Cond(0, 1, 0, yesterday.ToString("yyyy-MM-dd")), yesterday));
            Assert.True(Matches(Cond(0, 2, 1, ""), yesterday));
            Assert.False(Matches(Cond(0, 0, 1, ""), yesterday));
            Assert.True(Matches(Cond(0, 0, 3, "1"), yesterday));
            Assert.True(Matches(Cond(0, 2, 2, "1"), yesterday));
            Assert.False(Matches(Cond(0, 4, 2, "1"), yesterday));
        }

        [Fact]
        public void TimeConditionsCompareOnlyTheTimeOfDay()
        {
            Ui.Fresh();
            // The file is dated three days back, so when a time-only value matches, the date part
            // must have been left out of the comparison.
            DateTime noon = DateTime.Today.AddDays(-3).AddHours(12);
            TimeSpan now = DateTime.Now.TimeOfDay;
            Assert.True(Matches(Cond(1, 0, 4, "12:00:00"), noon));
            Assert.False(Matches(Cond(1, 3, 4, "11:59:59"), noon));
            Assert.True(Matches(Cond(1, 5, 4, "11:59:59"), noon));
            // These three expectations are computed from the clock. The file's 12:00 is compared
            // with now, now plus an hour and now minus an hour, and a match is expected when that
            // hour is 12 or later. At 11:30 only the plus-an-hour check should match; at 13:30 all
            // three should. Near midnight, adding an hour wraps the time of day back to 0.
            Assert.Equal(now.Hours >= 12, Matches(Cond(1, 2, 5, ""), noon));
            Assert.Equal(DateTime.Now.AddHours(1).TimeOfDay.Hours >= 12, Matches(Cond(1, 2, 6, "01:00:00"), noon));
            Assert.Equal(DateTime.Now.AddHours(-1).TimeOfDay.Hours >= 12, Matches(Cond(1, 2, 7, "01:00:00"), noon));
        }

        [Fact]
        public void DateTimeConditionsTakeADateTimeOrNowPlusOrMinusDaysAndTime()
        {
            Ui.Fresh();
            DateTime written = DateTime.Now.AddDays(-2);
            // Dropping the milliseconds makes the file time equal to the seconds-precision string
            // below, so the exact check can match.
            written = written.AddMilliseconds(-written.Millisecond);
            Assert.True(Matches(Cond(2, 0, 8, written.ToString("yyyy-MM-dd HH:mm:ss")), written));
            Assert.True(Matches(Cond(2, 2, 9, ""), written));
            // These values take the form days<>time, and the day part may be empty, as in
            // <>01:00:00.
            Assert.True(Matches(Cond(2, 2, 11, "1<>00:00:00"), written));
            Assert.True(Matches(Cond(2, 2, 11, "<>01:00:00"), written));
            Assert.False(Matches(Cond(2, 2, 11, "2<>01:00:00"), written));
            Assert.False(Matches(Cond(2, 4, 10, "0<>01:00:00"), written));
        }

        [Fact]
        public void SizeConditionsCountInBytesKbMbAndGb()
        {
            Ui.Fresh();
            // 2048 single-byte characters written as UTF-8 make a file of exactly 2048 bytes,
            // which is 2 in units of 1024. Each check compares this one size against a value in a
            // different unit.
            string twoKb = new string('x', 2048);
            Assert.True(Matches(Cond(3, 0, 12, "2048"), DateTime.Now, twoKb));
            Assert.True(Matches(Cond(3, 0, 13, "2"), DateTime.Now, twoKb));
            Assert.True(Matches(Cond(3, 2, 14, "1"), DateTime.Now, twoKb));
            Assert.False(Matches(Cond(3, 5, 15, "1"), DateTime.Now, twoKb));
            Assert.False(Matches(Cond(3, 4, 13, "2"), DateTime.Now, twoKb));
        }

        [Fact]
        public void ContentsConditionsFindTextOrAsciiCodesAnywhereIncludingTheFirstCharacter()
        {
            Ui.Fresh();
            // ABC sits at the very start of the contents, so this match shows that position zero
            // is searched. The def check covers the end of the contents.
            Assert.True(Matches(Cond(4, 6, 16, "ABC"), DateTime.Now, "ABCdef"));
            Assert.False(Matches(Cond(4, 7, 16, "ABC"), DateTime.Now, "ABCdef"));
            Assert.True(Matches(Cond(4, 6, 16, "def"), DateTime.Now, "ABCdef"));
            Assert.True(Matches(Cond(4, 7, 16, "xyz"), DateTime.Now, "ABCdef"));
            // Codes are separated by semicolons: 65;66 is expected to find the opening AB, and 120
            // a character the contents lack.
            Assert.True(Matches(Cond(4, 6, 17, "65;66"), DateTime.Now, "ABCdef"));
            Assert.False(Matches(Cond(4, 6, 17, "120"), DateTime.Now, "ABCdef"));
        }

        [Fact]
        public void EveryActionDoesItsWorkWithRenamePatterns()
        {
            Ui.Fresh();
            // Each call makes abc.txt in a new folder, with an empty dest subfolder whose path
            // replaces DEST in the action value. It then lists the work folder's files followed by
            // dest's files with a dest/ prefix. Names lists files only, so the dest folder itself
            // never appears.
            Func<short, string, string[]> withDest = (action, value) =>
            {
                string work = Dir();
                File_(work, "abc.txt");
                string dest = Directory.CreateDirectory(Path.Combine(work, "dest")).FullName;
                Run(Profile(work, action, value.Replace("DEST", dest)));
                return Names(work).Concat(Names(dest).Select(n => "dest/" + n)).ToArray();
            };
            Assert.Equal(new[] { "abc.txt" }, withDest(ActionsConstVal.NOTHING, ""));
            // Traced from abc.txt, x?*.bak gives xbc.bak: x replaces the first character, ? keeps
            // the second, * keeps the rest of the base name, and the extension becomes .bak.
            // abcd*.bak gives abcd.bak because the literal part already covers the whole base
            // name.
            Assert.Equal(new[] { "xbc.bak" }, withDest(ActionsConstVal.RENAME, "x?*.bak"));
            Assert.Equal(new[] { "abcd.bak" }, withDest(ActionsConstVal.RENAME, "abcd*.bak"));
            Assert.Equal(new[] { "abc.txt", "dest/abc.txt" }, withDest(ActionsConstVal.COPY, "DEST"));
            Assert.Equal(new[] { "abc.txt", "dest/xbc.bak" }, withDest(ActionsConstVal.COPY_RENAME, "DEST<>x?*.bak"));
            // Actions that copy or move and rename take the form folder<>pattern. Here the copy
            // keeps its old name in dest while the original is renamed in place.
            Assert.Equal(new[] { "xbc.old", "dest/abc.txt" }, withDest(ActionsConstVal.COPY_RENAME_ORIGINAL, "DEST<>x?*.old"));
            Assert.Equal(new[] { "dest/abc.txt" }, withDest(ActionsConstVal.MOVE, "DEST"));
            Assert.Equal(new[] { "dest/xbc.bak" }, withDest(ActionsConstVal.MOVE_RENAME, "DEST<>x?*.bak"));
            Assert.Empty(withDest(ActionsConstVal.DELETE, ""));
        }

        [Fact]
        public void DestinationExistsChoicesIgnoreStopReplaceOrRename()
        {
            Ui.Fresh();
            // The first profile copies a.txt onto an existing one; the second copies c.txt, to
            // show whether processing went on.
            Func<short, string[]> copy = ifExists =>
            {
                // The second profile copies c.txt from other with default choices, so c.txt
                // appearing in dest shows that processing reached it.
                string work = Dir(), dest = Dir(), other = Dir();
                File_(work, "a.txt", "new");
                File_(dest, "a.txt", "old");
                File_(other, "c.txt");
                Run(Profile(work, ActionsConstVal.COPY, dest, ifExists), Profile(other, ActionsConstVal.COPY, dest));
                // Each entry pairs a name with its contents, so the result shows whether the old
                // or the new a.txt was kept.
                return Names(dest).Select(n => n + "=" + File.ReadAllText(Path.Combine(dest, n))).ToArray();
            };
            Assert.Equal(new[] { "a.txt=old", "c.txt=data" }, copy(IFFileExistsConstVal.IGNORE_FILE));
            Assert.Equal(new[] { "a.txt=old", "c.txt=data" }, copy(IFFileExistsConstVal.IGNORE_THIS_PROFILE));
            Assert.Equal(new[] { "a.txt=old" }, copy(IFFileExistsConstVal.ABORT_PROCESSING));
            Assert.Equal(new[] { "a.txt=new", "c.txt=data" }, copy(IFFileExistsConstVal.REPLACE_EXISTING_FILE));
            // The rename choices put a counter before or after the base name and keep the
            // extension. The existing a.txt=old stays untouched.
            Assert.Equal(new[] { "1-a.txt=new", "a.txt=old", "c.txt=data" }, copy(IFFileExistsConstVal.RENAME_FILE_N_FILENAME));
            Assert.Equal(new[] { "a-1.txt=new", "a.txt=old", "c.txt=data" }, copy(IFFileExistsConstVal.RENAME_FILE_FILENAME_N));
            // Index 0 is the renamed file because names sort ordinally: digits sort before
            // letters, and the - in a-… sorts before the . in a.txt.
            Assert.Matches(@"^\d{17}-a\.txt=new$", copy(IFFileExistsConstVal.RENAME_FILE_TIMESTAMP_FILENAME)[0]);
            Assert.Matches(@"^a-\d{17}\.txt=new$", copy(IFFileExistsConstVal.RENAME_FILE_FILENAME_TIMESTAMP)[0]);
            // A file that would replace itself, by a rename to its own name or a move to its own
            // folder, is kept.
            string same = Dir();
            File_(same, "a.txt");
            // Renaming with *.* maps a.txt to itself, and the move targets the file's own folder.
            // Even with replace chosen, both runs must leave the original data in place.
            Run(Profile(same, ActionsConstVal.RENAME, "*.*", IFFileExistsConstVal.REPLACE_EXISTING_FILE));
            Run(Profile(same, ActionsConstVal.MOVE, same, IFFileExistsConstVal.REPLACE_EXISTING_FILE));
            Assert.Equal("data", File.ReadAllText(Path.Combine(same, "a.txt")));
        }

        [Fact]
        public void MissingFoldersFollowTheIfErrorOccursChoice()
        {
            Ui.Fresh();
            // missingWork chooses whether the source or the destination folder is absent. The
            // result lists dest's files and adds " logged" when the log contains Invalid. For
            // example, aborting on a missing source expects " logged" with an empty list, because
            // the second profile never ran.
            Func<bool, short, string> run = (missingWork, ifError) =>
            {
                string work = Dir(), dest = Dir(), other = Dir();
                File_(work, "a.txt");
                File_(other, "c.txt");
                Profile failing = missingWork
                    ? Profile(Path.Combine(work, "missing"), ActionsConstVal.COPY, dest, 1, ifError)
                    : Profile(work, ActionsConstVal.COPY, Path.Combine(dest, "missing"), 1, ifError);
                string log = Run(failing, Profile(other, ActionsConstVal.COPY, dest));
                return string.Join(",", Names(dest)) + (log.Contains("Invalid") ? " logged" : "");
            };
            Assert.Equal("c.txt logged", run(true, IFErrorOccursConstVal.IGNORE_THIS_PROFILE));
            Assert.Equal(" logged", run(true, IFErrorOccursConstVal.ABORT_PROCESSING));
            Assert.Equal("c.txt logged", run(false, IFErrorOccursConstVal.IGNORE_FILE));
            Assert.Equal("c.txt logged", run(false, IFErrorOccursConstVal.IGNORE_THIS_PROFILE));
            Assert.Equal(" logged", run(false, IFErrorOccursConstVal.ABORT_PROCESSING));

            // A subfolder that cannot be read is skipped as an error when files are ignored.
            string work2 = Dir(), dest2 = Dir();
            File_(work2, "a.txt");
            // Mode 0 removes every permission from locked, so listing it fails once the read
            // overrides are dropped.
            chmod(Directory.CreateDirectory(Path.Combine(work2, "locked")).FullName, 0);
            Profile withSubs = Profile(work2, ActionsConstVal.COPY, dest2, 1, IFErrorOccursConstVal.IGNORE_FILE);
            withSubs.IncludSubDir = true;
            // The run must happen inside AsOwner, since the folder's mode only blocks reading
            // while the read-override capabilities are off.
            string denied = AsOwner(() => Run(withSubs));
            Assert.Equal(new[] { "a.txt" }, Names(dest2));
            // a.txt from the top folder is still copied, while the locked subfolder only produces
            // an ERROR line.
            Assert.Contains("ERROR", denied);
        }

        [DllImport("libc")]
        static extern int chmod(string path, uint mode);

        // Linux capabilities (capget/capset, version 3): root's rights to pass file modes.
        [StructLayout(LayoutKind.Sequential)]
        struct CapHeader { public uint Version; public int Pid; }
        [StructLayout(LayoutKind.Sequential)]
        struct CapData { public uint Effective, Permitted, Inheritable; }
        [DllImport("libc")]
        static extern int capget(ref CapHeader header, [In, Out] CapData[] data);
        [DllImport("libc")]
        static extern int capset(ref CapHeader header, CapData[] data);

        // Runs 'act' on this thread with folders' modes in force, as for their owner who is not
        // root (CI runs as root, which reads every folder).
        static string AsOwner(Func<string> act)
        {
            // 0x20080522 selects the version 3 layout, which uses two data entries; the first
            // covers capabilities 0 to 31, where both read overrides lie. A Pid of 0 means the
            // calling thread.
            CapHeader header = new CapHeader { Version = 0x20080522 };
            CapData[] data = new CapData[2];
            capget(ref header, data);
            // The current effective set is saved so that finally restores exactly what was in
            // force, even if act throws.
            uint effective = data[0].Effective;
            data[0].Effective &= ~6u; // CAP_DAC_OVERRIDE, CAP_DAC_READ_SEARCH
            // Only the effective set changes. The permitted set still holds both capabilities, and
            // that is what lets the capset in finally raise them again.
            capset(ref header, data);
            try { return act(); }
            finally
            {
                data[0].Effective = effective;
                capset(ref header, data);
            }
        }

        [Fact]
        public void MissingSettingsOrProfilesStopTheEngineWithTheirMessage()
        {
            Ui.Fresh();
            // RunSaved is called before any Save, so the engine finds no settings.
            Assert.Contains("Error Reading Configuration File", RunSaved());
            // Saving with no profiles writes only the count entry with ID 0.
            Save(Settings());
            Assert.Contains("don't have any configured profiles", RunSaved());
            // The window's modes say it in a message box instead.
            Assert.Equal(new[] { "File Processor System don't have any configured profiles" }, Ui.Run(() => new ExecProccess().MainExecManual()));
            Profile inactive = Profile(Dir(), ActionsConstVal.NOTHING);
            inactive.active = false;
            // A lone inactive profile is expected to give a different message from having no
            // profiles at all.
            Save(Settings(), inactive);
            Assert.Contains("don't have any Active profiles", RunSaved());
        }

        [Fact]
        public void TheLogFileIsWrittenOnePerDayWhenChosenAndAnInvalidOneIsReported()
        {
            Ui.Fresh();
            string logs = Dir();
            GlobalConfigStruct settings = Settings();
            settings.WriteToLogFile = true;
            settings.OneLogFilePerDay = true;
            // With one log per day, fps.log is expected to become fps_ followed by today's date in
            // yyyyMMdd, keeping the .log extension, in the same folder.
            settings.LogFilePath = logs + "\\fps.log";
            Save(settings, Profile(Dir(), ActionsConstVal.NOTHING));
            string tmp = RunSaved();
            string daily = Path.Combine(logs, "fps_" + DateTime.Now.ToString("yyyyMMdd") + ".log");
            // The daily file must match the temporary log exactly.
            Assert.Equal(tmp, File.ReadAllText(daily));

            settings.OneLogFilePerDay = false;
            // This log path points into a folder that does not exist.
            settings.LogFilePath = Path.Combine(logs, "missing") + "\\fps.log";
            Save(settings, Profile(Dir(), ActionsConstVal.NOTHING));
            Assert.Contains("Invalid Log File!", RunSaved());
        }
    }
}
