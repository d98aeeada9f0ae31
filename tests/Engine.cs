/*
 * Test helpers that build settings and profiles, save them to the startup folder through
 * ConfFunctions, and run ExecProccess.MainExec once in its automatic mode, returning the temporary
 * log. Run is Save followed by RunSaved. RunSaved on its own runs whatever is already saved, so
 * tests can also cover missing or hand-made settings. Dir and File_ make throwaway folders and
 * files under the temp path for the profiles to work on.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace FilesProcessor.Tests
{
    // Writes settings as the configuration dialog does and runs the engine as the service does.
    static class Engine
    {
        public static GlobalConfigStruct Settings()
        {
            // These are the defaults every test starts from. Tests change fields such as RunMode
            // or the log choices on the returned value before saving it.
            return new GlobalConfigStruct { LogFilePath = "", CicleProcessing = true, CicleProcessingIntervalVal = 10, CicleProcessingInterval = 1 };
        }

        public static void Save(GlobalConfigStruct settings, params Profile[] profiles)
        {
            ConfFunctions cf = new ConfFunctions();
            cf.SaveGlobalConfig(Application.StartupPath, settings);
            // The saved list has an extra first entry whose ID holds the number of profiles,
            // followed by the profiles themselves. For example, Save(s, a, b) writes three
            // entries, the first with ID 2, and Save(s) writes only that entry with ID 0.
            List<Profile> list = new List<Profile> { new Profile { ID = (short)profiles.Length } };
            list.AddRange(profiles);
            cf.SaveProfiles(Application.StartupPath, list);
        }

        // Runs the engine once in service mode; returns the lines it wrote to FPSlgtmp.FPT.
        public static string Run(params Profile[] profiles)
        {
            Save(Settings(), profiles);
            return RunSaved();
        }

        public static string RunSaved()
        {
            string log = Path.Combine(Application.StartupPath, ProgramConst.TMP_LOG_FILE);
            // Deleting the log first makes the returned text cover this run only. File.Delete does
            // nothing when the file is absent.
            File.Delete(log);
            new ExecProccess().MainExec((short)ExecProccess.TypeProcessCicles.AUTOMATICO, "Tests");
            // An engine that wrote no log yields an empty string instead of an exception.
            return File.Exists(log) ? File.ReadAllText(log) : "";
        }

        public static Profile Profile(string workDir, short action, string actionValue = "", short ifExists = 1, short ifError = 1, params FileFilterConditions[] conditions)
        {
            // Every profile gets ID 1 and the all-files pattern. Its name is P followed by the
            // action number, so a test can look for a given profile's name in the log.
            return new Profile
            {
                ID = 1, Name = "P" + action, WorkDir = workDir, FilesFilter = new[] { "*.*" },
                FCondition = new List<FileFilterConditions>(conditions), Action = action, ActionValue = actionValue,
                IfDestFileExists = ifExists, IfErrorOcurrs = ifError, active = true
            };
        }

        public static FileFilterConditions Cond(short condition, short op, short type, string value)
        {
            return new FileFilterConditions { condition = condition, ConditionOperator = op, ConditionValueType = type, ConditionValue = value };
        }

        public static string Dir()
        {
            // A GUID without dashes gives each call its own folder, so no two tests share files.
            string dir = Path.Combine(Path.GetTempPath(), "fps-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        public static string File_(string dir, string name, string contents = "data")
        {
            string path = Path.Combine(dir, name);
            File.WriteAllText(path, contents);
            return path;
        }
    }
}
