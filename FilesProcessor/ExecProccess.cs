/*
 * Runs file-processing profiles read from configuration files in the program folder. Each active
 * profile lists files in a working directory by name filters, optionally through its
 * subdirectories, and keeps only the files that pass every condition on last-write date, time,
 * size or contents. It then applies the profile's action to each kept file, following profile-wide
 * rules for name clashes and for errors. MainExec loads the global settings before it builds the
 * log file name and runs the profiles. Every log line goes to a temporary file beside the
 * executable and, when enabled, to a log file. A window reads the temporary file through
 * InitReadTMPFile, ReadNextTMPFile and CloseTMPFile, which share one open reader.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Management;
using System.ServiceProcess;

namespace FilesProcessor
{
    /// <summary>
    /// Holds the state of one engine instance: the loaded settings and profiles, the current run
    /// mode, the log file path and the reader over the temporary log. Each MainExec call assigns
    /// GlobalConf and Profile_List again from the configuration files, so the same instance can run
    /// more than once.
    /// </summary>
    public class ExecProccess
    {
        /// <summary>
        /// Run modes of MainExec that callers outside the window name; 2 runs as a service.
        /// </summary>
        public enum TypeProcessCicles
        {
            /// <summary>
            /// RMode 2 makes the two config readers and TratarAppLog write their problems to the
            /// log instead of opening message boxes.
            /// </summary>
            AUTOMATICO = 2
        }

        /// <summary>
        /// Set once InitReadTMPFile has opened the reader below. ReadNextTMPFile and CloseTMPFile
        /// return at once while it is false.
        /// </summary>
        private bool TMP_LOG_File_is_open;

        private bool _Stop_ManualMode;
        private bool _Stop_AutoStartMode;
        private bool _ExecProccess_Is_Running;

        /// <summary>
        /// The reader and its stream stay open between calls, so ReadNextTMPFile carries on from
        /// the last line already shown. InitReadTMPFile opens the stream with FileShare.ReadWrite,
        /// so WriteTMPFile can still append while it is open.
        /// </summary>
        private StreamReader TMP_LOGFile_Reader;
        private FileStream TMP_LOGFile_Stream;
        
        /// <summary>
        /// Copy of MainExec's RMode. ReadConfigGeral, ReadConfigProfiles and TratarAppLog compare
        /// it with 2 only, so modes 0 and 1 behave the same everywhere except the start-up log
        /// line.
        /// </summary>
        private short _RMode;

        /// <summary>
        /// Filled by ReadConfigGeral. BuildLogFileName and TratarAppLog read WriteToLogFile,
        /// OneLogFilePerDay and LogFilePath from it, so it must be loaded before either of them
        /// runs.
        /// </summary>
        private GlobalConfigStruct GlobalConf;

        /// <summary>
        /// Element 0 is a header, not a profile. Its ID holds either the profile count or a load
        /// status code. The real profiles sit at indexes 1 up to that count, which is why every
        /// loop over this list starts at 1.
        /// </summary>
        List<Profile> Profile_List = new List<Profile>();

        public bool Stop_ManualMode
        {
            get
            {
                return (_Stop_ManualMode);
            }
            set
            {
                _Stop_ManualMode = value;
            }
        }

        public bool Stop_AutoStartMode
        {
            get
            {
                return (_Stop_AutoStartMode);
            }
            set
            {
                _Stop_AutoStartMode = value;
            }
        }

        /// <summary>
        /// MainExecManual and MainExecAutoStart set this to true around their MainExec call. A
        /// direct call to MainExec, as in mode 2, leaves the flag as it is.
        /// </summary>
        public bool ExecProccess_Is_Running 
        {
            get
            {
                return (_ExecProccess_Is_Running);
            }
            set
            {
                _ExecProccess_Is_Running = value;
            }
        }
        /// <summary>
        /// Folder of the executable. Both configuration loads receive it, and the error messages
        /// name FPSGlb.CFG and FPSPrf.CFG inside it.
        /// </summary>
        private string AppPath = Application.StartupPath;
        /// <summary>
        /// Full path of the log file, set by BuildLogFileName and read by WriteLogFile. While it is
        /// empty, every write to the log file reports failure.
        /// </summary>
        private string LogFile = "";
        /// <summary>
        /// Leaves LogFile unchanged when log files are switched off. With one file per day, it
        /// splits LogFilePath at the last backslash and the last dot, then inserts the local date
        /// as yyyyMMdd before the extension. For example, "C:\Logs\fps.log" becomes
        /// "C:\Logs\fps_yyyyMMdd.log". A path with no backslash clears LogFile, so the daily form
        /// needs a folder part.
        /// </summary>
        private void BuildLogFileName()
        {
            string FDir;
            string FName;
            int Pos;
            string FExt;

            if (!GlobalConf.WriteToLogFile)
                return;

            if (GlobalConf.OneLogFilePerDay)
            {
                FDir = "";
                FName = "";
                Pos = 0;

                // Trimmed so spaces around the setting don't end up in the file name. An empty
                // setting returns with LogFile empty.
                LogFile = GlobalConf.LogFilePath.Trim();
                if (LogFile.Length == 0)
                    return;

                Pos = LogFile.LastIndexOf("\\");
                if (Pos >= 0)
                {
                    FDir = LogFile.Substring(0, Pos + 1);
                    FName = LogFile.Substring(Pos + 1, LogFile.Length - (Pos + 1));

                }
                else
                {
                    LogFile = "";
                    return;
                }

                // Only the last dot counts, so "fps.day.log" keeps "fps.day" as the name and "log"
                // as the extension. With no dot at all, FExt stays empty and the result ends in
                // "_yyyyMMdd." with a bare trailing dot.
                FExt = "";
                Pos = FName.LastIndexOf(".");
                if (Pos >= 0)
                {
                    FExt = FName.Substring(Pos + 1, FName.Length - (Pos + 1));

                }
                if (Pos >= 0)
                    FName = FName.Substring(0, Pos);

                DateTime now;
                String y = "";
                String m = "";
                String d = "";
                String s = "";
                // Month and day are padded to two digits, so the daily names sort by date. The
                // date is read once per MainExec, so a run that crosses midnight keeps writing to
                // the earlier day's file.
                now = DateTime.Now;
                y = now.Year.ToString();
                m = now.Month.ToString();
                if (m.Length < 2)
                    m = "0" + m;
                d = now.Day.ToString();
                if (d.Length < 2)
                    d = "0" + d;
                s = y + m + d;
                LogFile = FDir + FName + "_" + s + "." + FExt;
            }
            else
            {
                LogFile = GlobalConf.LogFilePath.Trim();
            }
        }

        /// <summary>
        /// Runs one full pass in mode 0, so configuration problems appear in message boxes. The
        /// running flag brackets the call, and MainExec's boolean result is not passed on.
        /// </summary>
        public void MainExecManual()
        {
            _ExecProccess_Is_Running = true;

            MainExec(0, "");

            _ExecProccess_Is_Running = false;

            return;            
        }

        /// <summary>
        /// Same as MainExecManual but in mode 1. MainExec uses the mode only for the start-up log
        /// line and for the checks against 2, so this run behaves like a manual one apart from that
        /// line.
        /// </summary>
        [System.Reflection.ObfuscationAttribute(Exclude = true, Feature = "-non-public fields")]
        public void MainExecAutoStart()
        {
            _ExecProccess_Is_Running = true;
            
            MainExec(1, "");

            _ExecProccess_Is_Running = false;
            
            return;            
        }

        /// <summary>
        /// Main Execution Process
        /// </summary>
        /// <param name="RMode">
        /// 0: Run Manual
        /// 1: Run Auto Start
        /// 2: Run as Service
        /// </param>
        public bool MainExec(short RMode, string ProgOrigin)
        {
            // _RMode is stored first because ReadConfigGeral, and every TratarAppLog call, check
            // it before deciding whether a message box may open.
            _RMode = RMode;

            // Must run before BuildLogFileName and before the first TratarAppLog, since both read
            // GlobalConf. On failure, the method returns false before the separator line is
            // written.
            if (!ReadConfigGeral()) // Leitura da configuração Geral
                return (false);

            // Montagem do nome de ficheiro de LOG
            BuildLogFileName();

            // Tratamento do Log de Aplicação
            TratarAppLog("BLANK", 0, "----------------------------------------------------------------------------------------------------------------------------");

            TratarAppLog("INFO", 0, "Starting File Processor System Engine");

            // ProgOrigin appears only in the mode-2 line. An RMode other than 0, 1 or 2 writes no
            // mode line, but the run still continues.
            switch (RMode)
            {
                case 2:
                    TratarAppLog("INFO", 0, "MODE: Run as Service -  \"" + ProgOrigin + "\"");
                    break;
                case 1:
                    TratarAppLog("INFO", 0, "MODE: Auto Start");
                    break;
                case 0:
                    TratarAppLog("INFO", 0, "MODE: Manual");
                    break;
            }

            TratarAppLog("INFO", 0, "Reading Profiles Configuration File");
            // Fails when the profiles file can't be read, when it holds no profiles, or when none
            // of its profiles is active. In each of these cases the "Stopped" line is written and
            // nothing is processed.
            if (!ReadConfigProfiles())
            {
                TratarAppLog("INFO", 0, "File Processor System Engine Stopped");
                return (false);
            }

            TratarAppLog("INFO", 0, "Profiles Configuration File is OK");
            TratarAppLog("INFO", 0, "File Processor System Engine Started");

            short P_Count;
            short ctl;
            short PErrorEvent = EventsOcurreds.NONE;

            // The header's ID gives the count here. By this point, ReadConfigProfiles has already
            // confirmed that at least one entry up to that count is active.
            P_Count = Profile_List[0].ID;
            PErrorEvent = EventsOcurreds.NONE;

            for (ctl = 1; ctl <= P_Count; ctl++)
            {
                // Inactive profiles are skipped without writing any log line.
                if (Profile_List[ctl].active)
                {
                    TratarAppLog("INFO", 0, "Starting Session with the Profile: \"" + Profile_List[ctl].Name.ToString() + "\"");
                    PErrorEvent = ProcessProfile(Profile_List[ctl]);
                    // IGNORE_THIS_PROFILE, and any other result, moves on to the next profile.
                    // ABORT_PROCESSING returns false at once, so later profiles don't run and the
                    // "Stopped" line is not written.
                    switch (PErrorEvent)
                    {
                        case IFErrorOccursConstVal.IGNORE_THIS_PROFILE:
                            break;
                        case IFErrorOccursConstVal.ABORT_PROCESSING:
                            return (false);
                    }
                }
            }

            TratarAppLog("INFO", 0, "File Processor System Engine Stopped");

            return (true);
        }



        /// <summary>
        /// Checks the working directory before searching it. A blank or missing directory is logged
        /// and answered with the profile's own error choice, which MainExec then handles like any
        /// other profile result.
        /// </summary>
        private short ProcessProfile(Profile CProfile)
        {
            // Trimmed before the check, so a value made only of spaces counts as blank.
            string wDir = CProfile.WorkDir.Trim();
            if ((wDir.Length == 0) || (!Directory.Exists(wDir)))
            {
                TratarAppLog("ERROR", 0, "Invalid Working Directory: \"" + wDir + "\"");
                return (CProfile.IfErrorOcurrs);
            }

            short RetFunc = EventsOcurreds.NONE;

            DirectoryInfo CurrentFPSDirInfo = new DirectoryInfo(wDir);
            RetFunc = FindFilesToProcess(CurrentFPSDirInfo, CProfile);


            return (RetFunc);
        }


        /// <summary>
        /// Handles one directory for one profile, and calls itself for each subdirectory when
        /// IncludSubDir is set. It returns the value that stopped the profile, taken from either
        /// the error choice or the file-exists choice. It returns EventsOcurreds.NONE when the
        /// directory ran to the end.
        /// </summary>
        private short FindFilesToProcess(DirectoryInfo WorkDirInfo, Profile CProfile)
        {
            bool RetVal = false;
            bool ErrOcur = false;
            short Action_Error = EventsOcurreds.NONE;
            string ErMsg = "";

            short EventOcur = EventsOcurreds.NONE;
            // Each filter is a GetFiles pattern such as "*.txt". Filters are searched one after
            // another, so a file matching two filters is tested again under the second one if the
            // first action left it in place.
            string[] FFilter = CProfile.FilesFilter;
            SearchOption SrchOpt;
            // SrchOpt only decides whether subdirectories are walked further down. GetFiles below
            // always searches just this directory, so each deeper level is reached through the
            // recursion.
            if (CProfile.IncludSubDir)
            {
                SrchOpt = SearchOption.AllDirectories;
            }
            else
            {
                SrchOpt = SearchOption.TopDirectoryOnly;
            }

            short Err_EventAction;
            short DestFileExists_EventAction;

            // Both policies are read once per directory call. IfErrorOcurrs governs search errors
            // and action errors, while IfDestFileExists governs the FILEEXISTS results of name
            // clashes.
            Err_EventAction = CProfile.IfErrorOcurrs;
            DestFileExists_EventAction = CProfile.IfDestFileExists;

            FileInfo[] FIArr = null;

            if (CProfile.IncludSubDir)
            {
                TratarAppLog("INFO", 0, "Searching for files that match all conditions in directory: \"" + WorkDirInfo.FullName + "\" And All Subdirectories ");
            }
            else
            {
                TratarAppLog("INFO", 0, "Searching for files that match all conditions in directory: \"" + WorkDirInfo.FullName + "\"");
            }
            
            // Counts the files whose action reported NONE or 0, in this directory only. Each
            // recursive call logs its own count.
            int Files_Processed = 0;
            foreach (string FF in FFilter)
            {
                try
                {
                    FIArr = WorkDirInfo.GetFiles(FF);
                }
                catch (Exception ex)
                {
                    // A pattern that GetFiles rejects, or a directory that can't be read, stops
                    // the profile when its error choice is abort or ignore-profile. Otherwise the
                    // next filter is tried.
                    TratarAppLog("ERROR", 0, ex.Message);

                    if ((Err_EventAction == IFErrorOccursConstVal.ABORT_PROCESSING) || (Err_EventAction == IFErrorOccursConstVal.IGNORE_THIS_PROFILE))
                    {
                        TratarAppLog("INFO", 0, "0 Files Processed");
                        EventOcur = Err_EventAction;
                        return (EventOcur);
                    }
                    continue;
                }

                // When nothing matches, the loop goes straight on to the next filter.
                if (FIArr.Length > 0)
                {
                    foreach (FileInfo FO in FIArr)
                    {
                        RetVal = false;
                        // ErrOcur is set only when a contents search fails. With an error choice
                        // other than abort or ignore-profile, the file is then skipped, because a
                        // failed search also makes RetVal false.
                        RetVal = TesteFileConditions(FO, CProfile.FCondition, out ErrOcur, out ErMsg);
                        if (ErrOcur)
                        {
                            TratarAppLog("ERROR", 0, ErMsg);
                            if ((Err_EventAction == IFErrorOccursConstVal.ABORT_PROCESSING) || (Err_EventAction == IFErrorOccursConstVal.IGNORE_THIS_PROFILE))
                            {
                                TratarAppLog("INFO", 0, Files_Processed.ToString() + " Files Processed");
                                EventOcur = Err_EventAction;
                                return (EventOcur);
                            }
                        }
                        if (RetVal)
                        {
                            TratarAppLog("INFO", 0, "File \"" + FO.Name + "\" Match All Conditions");
                            ErrOcur = false;
                            ErMsg = "";

                            Action_Error = EventsOcurreds.NONE;
                            // Action_Error, not the returned boolean, decides the next step.
                            MainFilePerformAction(FO, CProfile, out Action_Error, out ErMsg);
                            switch (Action_Error)
                            {
                                // FILEEXISTS carries the clash policy's message. Ignore-file goes
                                // on with the next file, while abort and ignore-profile end this
                                // directory and return the policy value itself.
                                case EventsOcurreds.FILEEXISTS:
                                    TratarAppLog("INFO", 0, ErMsg);
                                    if ((DestFileExists_EventAction != IFFileExistsConstVal.ABORT_PROCESSING) && (DestFileExists_EventAction != IFFileExistsConstVal.IGNORE_THIS_PROFILE))
                                        break; // Próximo

                                    // The count so far is logged here because this path returns
                                    // before the final count line below.
                                    TratarAppLog("INFO", 0, Files_Processed.ToString() + " Files Processed");
                                    if (DestFileExists_EventAction == IFFileExistsConstVal.ABORT_PROCESSING)
                                        EventOcur = IFFileExistsConstVal.ABORT_PROCESSING;
                                    if (DestFileExists_EventAction == IFFileExistsConstVal.IGNORE_THIS_PROFILE)
                                        EventOcur = IFFileExistsConstVal.IGNORE_THIS_PROFILE;
                                    return (EventOcur);

                                // An action error follows the profile's error choice. Abort and
                                // ignore-profile log the choice and return at once; any other
                                // choice logs "Ignore File" and moves on to the next file.
                                case EventsOcurreds.ERROR:
                                    string ErMsgAux = "";

                                    TratarAppLog("ERROR", 0, ErMsg);
                                    ErMsgAux = "Error Occurred: ";
                                    if ((Err_EventAction == IFErrorOccursConstVal.ABORT_PROCESSING) || (Err_EventAction == IFErrorOccursConstVal.IGNORE_THIS_PROFILE))
                                    {
                                        if (Err_EventAction == IFErrorOccursConstVal.ABORT_PROCESSING)
                                            ErMsgAux = ErMsgAux + "Abort Processing";
                                        if (Err_EventAction == IFErrorOccursConstVal.IGNORE_THIS_PROFILE)
                                            ErMsgAux = ErMsgAux + "Ignore This Profile";

                                        TratarAppLog("INFO", 0, ErMsgAux);
                                        TratarAppLog("INFO", 0, Files_Processed.ToString() + " Files Processed");
                                        EventOcur = Err_EventAction;
                                        return (EventOcur);
                                    }

                                    ErMsgAux = ErMsgAux + "Ignore File";
                                    TratarAppLog("INFO", 0, ErMsgAux);

                                    break;
                                // NONE and 0 are separate labels, so the two constants differ,
                                // because C# rejects duplicate case labels. Both are counted as
                                // success.
                                case EventsOcurreds.NONE:
                                case 0:
                                    Files_Processed = Files_Processed + 1;
                                    TratarAppLog("INFO", 0, "File Successfully Processed");
                                    break;

                            }
                        }
                    }
                }
            }
            TratarAppLog("INFO", 0, Files_Processed.ToString() + " Files Processed");

            // Processar Sub-Diretorias
            if (SrchOpt == SearchOption.AllDirectories)
            {
                // Subdirectories are handled after all the files of this directory, depth first. A
                // child's result above zero ends the walk and is passed up unchanged; any other
                // result lets the next sibling run.
                short rv = EventsOcurreds.NONE;
                // Starts as an empty array, so when the listing fails and the error choice lets
                // the walk continue, the loop below simply does nothing.
                DirectoryInfo[] DIArr = new DirectoryInfo[0];
                try
                {
                    DIArr = WorkDirInfo.GetDirectories();
                }
                catch (Exception ex)
                {
                    // A folder that cannot be listed follows the profile's error choice, as in
                    // the file search above.
                    TratarAppLog("ERROR", 0, ex.Message);
                    if ((Err_EventAction == IFErrorOccursConstVal.ABORT_PROCESSING) || (Err_EventAction == IFErrorOccursConstVal.IGNORE_THIS_PROFILE))
                        return (Err_EventAction);
                }

                foreach (DirectoryInfo D in DIArr)
                {
                    rv = EventsOcurreds.NONE;
                    rv = FindFilesToProcess(D, CProfile);
                    if (rv > 0)
                    {
                        return (rv);
                    }
                }
            }

            // EventOcur is still NONE here, since every path that changes it returns at once.
            return (EventOcur);
        }

        /// <summary>
        /// All conditions must hold. The first false result ends the test, while an empty list, or
        /// condition codes not handled here, let the file pass. Only the contents test can report
        /// an error, and that error is copied into ErrOcur and ErMsg.
        /// </summary>
        private bool TesteFileConditions(FileInfo fileToTest, List<FileFilterConditions> FFConditions, out bool ErrOcur, out string ErMsg)
        {
            int CondTotal = FFConditions.Count;
            int i;

            bool TestResult = false;
            ErrOcur = false;
            ErMsg = "";
 
            bool ErrOcur_Aux = false;
            string ErMsg_Aux = "";


            for (i = 0; i < CondTotal; i++)
            {
                switch (FFConditions[i].condition)
                {
                    case ConditionsConstVal.FILE_DATE: // File Last Write Date
                        TestResult = TesteFileDateCondition(fileToTest, FFConditions[i].ConditionOperator, FFConditions[i].ConditionValue, FFConditions[i].ConditionValueType);
                        if (!TestResult)
                            return (false);  // Ainda não passou o próximo teste. Logo sai fora a null terminou o teste.
                        break;
                    case ConditionsConstVal.FILE_TIME: // File Last Write Time
                        TestResult = TesteFileTimeCondition(fileToTest, FFConditions[i].ConditionOperator, FFConditions[i].ConditionValue, FFConditions[i].ConditionValueType);
                        if (!TestResult)
                            return (false);  // Ainda não passou o próximo teste. Logo sai fora a null terminou o teste.
                        break;
                    case ConditionsConstVal.FILE_DATETIME: // File Last Write Date and Time
                        TestResult = TesteFileDateTimeCondition(fileToTest, FFConditions[i].ConditionOperator, FFConditions[i].ConditionValue, FFConditions[i].ConditionValueType);
                        if (!TestResult)
                            return (false);  // Ainda não passou o próximo teste. Logo sai fora a null terminou o teste.
                        break;
                    case ConditionsConstVal.FILE_SIZE: // File Size
                        TestResult = TesteFileSizeCondition(fileToTest, FFConditions[i].ConditionOperator, FFConditions[i].ConditionValue, FFConditions[i].ConditionValueType);
                        if (!TestResult)
                            return (false);  // Ainda não passou o próximo teste. Logo sai fora a null terminou o teste.
                        break;
                    case ConditionsConstVal.FILE_CONTENTS: // File Contents
                        TestResult = TesteFileContentsCondition(fileToTest, FFConditions[i].ConditionOperator, FFConditions[i].ConditionValue, FFConditions[i].ConditionValueType, out ErrOcur_Aux, out ErMsg_Aux);
                        ErrOcur = ErrOcur_Aux;
                        ErMsg = ErMsg_Aux;
                        if (!TestResult)
                            return (false);  // Ainda não passou o próximo teste. Logo sai fora a null terminou o teste.
                        break;
                }
            }
            return (true);
        }

        
        /// <summary>
        /// Compares the date part of the file's last write time against a target date chosen by the
        /// value type. SPECIFIED_DATE is read by position as yyyy?MM?dd, with any characters
        /// allowed at positions 4 and 7. CURDATE_MINUS and CURDATE_PLUS move today by the whole
        /// number of days in ConditionValue. Digits that don't parse make the condition false.
        /// </summary>
        private bool TesteFileDateCondition(FileInfo fileToTest, short ConditionOperator, string ConditionValue, short ConditionValueType)
        {
            // A value type not handled below leaves the target at DateTime.MinValue.
            DateTime DtArm = new DateTime(0);

            int PUM;
            int PDOIS;
            int PTRE;

            bool ret;

            // Rebuilt from year, month and day only, so the time of day never affects any
            // operator.
            DateTime DtFichWriteAux = new DateTime(fileToTest.LastWriteTime.Year, fileToTest.LastWriteTime.Month, fileToTest.LastWriteTime.Day);
            
            switch (ConditionValueType)
            {
                case ConditionsValTypeConstVal.SPECIFIED_DATE: // Date
                    ret = int.TryParse(ConditionValue.Substring(0, 4), out PUM);
                    if (!ret)
                        return (false);
                    ret = int.TryParse(ConditionValue.Substring(5, 2), out PDOIS);
                    if (!ret)
                        return (false);
                    ret = int.TryParse(ConditionValue.Substring(8, 2), out PTRE);
                    if (!ret)
                        return (false);

                    DtArm = new DateTime(PUM, PDOIS, PTRE);

                    break;

                case ConditionsValTypeConstVal.CURDATE:
                    // CURDATE ignores ConditionValue.
                    DtArm = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
                    break;

                case ConditionsValTypeConstVal.CURDATE_MINUS:
                    DtArm = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);

                    // Example: ConditionValue "3" with LESS sets the target to three days before
                    // today. A file written exactly three days ago is equal and fails, while one
                    // written four days ago passes.
                    ret = int.TryParse(ConditionValue, out PUM);
                    if (!ret)
                        return (false);

                    DtArm = DtArm.AddDays(-1 * PUM);
                    break;
                case ConditionsValTypeConstVal.CURDATE_PLUS:
                    DtArm = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);

                    ret = int.TryParse(ConditionValue, out PUM);
                    if (!ret)
                        return (false);

                    DtArm = DtArm.AddDays(1 * PUM);

                    break;
            }

            // An operator outside the six comparisons, such as a contents operator, makes the
            // condition false.
            switch (ConditionOperator)
            {
                case ConditionsOperConstVal.EQUALS: // Igual
                    if (DtFichWriteAux == DtArm)
                        return (true);
                    return (false);
                case ConditionsOperConstVal.NOT_EQUAL: // Diferente de
                    if (DtFichWriteAux != DtArm)
                        return (true);
                    return (false);
                case ConditionsOperConstVal.LESS: // Menor do que
                    if (DtFichWriteAux < DtArm)
                        return (true);
                    return (false);
                case ConditionsOperConstVal.LESS_EQUAL: // Menor ou igual a
                    if (DtFichWriteAux <= DtArm)
                        return (true);
                    return (false);
                case ConditionsOperConstVal.GREATER: // Maior do que
                    if (DtFichWriteAux > DtArm)
                        return (true);
                    return (false);
                case ConditionsOperConstVal.GREATER_EQUAL: // Maior ou igual a
                    if (DtFichWriteAux >= DtArm)
                        return (true);
                    return (false);
            }
            return (false);
        }

        /// <summary>
        /// Compares only the hour, minute and second of the last write time, whatever day the file
        /// was written. SPECIFIED_TIME and both offset types are read by position as hh?mm?ss from
        /// positions 0, 3 and 6.
        /// </summary>
        private bool TesteFileTimeCondition(FileInfo fileToTest, short ConditionOperator, string ConditionValue, short ConditionValueType)
        {
            DateTime DtArm = new DateTime(0);

            int PUM;
            int PDOIS;
            int PTRE;

            bool ret;

            // Year 1000 only carries the time fields, so the date never takes part in a
            // comparison. Milliseconds are dropped by the rebuild.
            DateTime DtFichWriteAux = new DateTime(1000, 1, 1, fileToTest.LastWriteTime.Hour, fileToTest.LastWriteTime.Minute, fileToTest.LastWriteTime.Second);

            switch (ConditionValueType)
            {
                case ConditionsValTypeConstVal.SPECIFIED_TIME: // Hours
                    ret = int.TryParse(ConditionValue.Substring(0, 2), out PUM);
                    if (!ret)
                        return (false);
                    ret = int.TryParse(ConditionValue.Substring(3, 2), out PDOIS);
                    if (!ret)
                        return (false);
                    ret = int.TryParse(ConditionValue.Substring(6, 2), out PTRE);
                    if (!ret)
                        return (false);

                    DtArm = new DateTime(1000, 1, 1, PUM, PDOIS , PTRE);

                    break;

                case ConditionsValTypeConstVal.CURTIME:
                    DtArm = new DateTime(1000, 1, 1, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
                    break;

                // The offset is subtracted as a duration, and afterwards only the time fields are
                // compared, so the result wraps past midnight. For example, at 01:30:00 an offset
                // of "02:00:00" gives a target of 23:30:00.
                case ConditionsValTypeConstVal.CURTIME_MINUS:
                    ret = int.TryParse(ConditionValue.Substring(0, 2), out PUM);
                    if (!ret)
                        return (false);
                    ret = int.TryParse(ConditionValue.Substring(3, 2), out PDOIS);
                    if (!ret)
                        return (false);
                    ret = int.TryParse(ConditionValue.Substring(6, 2), out PTRE);
                    if (!ret)
                        return (false);

                    // The target starts from the current time, on the same dummy date as the file
                    // time.
                    DtArm = new DateTime(1000, 1, 1, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
                    DtArm = DtArm.AddHours(-1 * PUM);
                    DtArm = DtArm.AddMinutes(-1 * PDOIS);
                    DtArm = DtArm.AddSeconds(-1 * PTRE);

                    break;
                case ConditionsValTypeConstVal.CURTIME_PLUS:
                    ret = int.TryParse(ConditionValue.Substring(0, 2), out PUM);
                    if (!ret)
                        return (false);
                    ret = int.TryParse(ConditionValue.Substring(3, 2), out PDOIS);
                    if (!ret)
                        return (false);
                    ret = int.TryParse(ConditionValue.Substring(6, 2), out PTRE);
                    if (!ret)
                        return (false);

                    DtArm = new DateTime(1000, 1, 1, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
                    // Adding past midnight wraps the same way. At 23:00:00, an offset of
                    // "02:00:00" gives 01:00:00, so GREATER then keeps files written after
                    // 01:00:00 on any day.
                    DtArm = DtArm.AddHours(PUM);
                    DtArm = DtArm.AddMinutes(PDOIS);
                    DtArm = DtArm.AddSeconds(PTRE);

                    break;
            }

            // LESS and GREATER compare the hour, then the minute, then the second, which orders
            // times of day correctly. After a wrap, the target is simply an early or late time,
            // not a time on another day.
            switch (ConditionOperator)
            {
                case ConditionsOperConstVal.EQUALS: // Igual
                    if ( (DtFichWriteAux.Hour == DtArm.Hour) && (DtFichWriteAux.Minute == DtArm.Minute) && (DtFichWriteAux.Second == DtArm.Second) )
                        return (true);
                    return (false);
                case ConditionsOperConstVal.NOT_EQUAL: // Diferente de
                    if ((DtFichWriteAux.Hour != DtArm.Hour) || (DtFichWriteAux.Minute != DtArm.Minute) || (DtFichWriteAux.Second != DtArm.Second))
                        return (true);
                    return (false);
                case ConditionsOperConstVal.LESS: // Menor do que
                    if (DtFichWriteAux.Hour < DtArm.Hour)
                        return (true);
                    if (DtFichWriteAux.Hour > DtArm.Hour)
                        return (false);
                    if (DtFichWriteAux.Minute < DtArm.Minute)
                        return (true);
                    if (DtFichWriteAux.Minute > DtArm.Minute)
                        return (false);
                    if (DtFichWriteAux.Second < DtArm.Second)
                        return (true);
                    return (false);
                case ConditionsOperConstVal.LESS_EQUAL: // Menor ou igual a
                    if (DtFichWriteAux.Hour < DtArm.Hour)
                        return (true);
                    if (DtFichWriteAux.Hour > DtArm.Hour)
                        return (false);
                    if (DtFichWriteAux.Minute < DtArm.Minute)
                        return (true);
                    if (DtFichWriteAux.Minute > DtArm.Minute)
                        return (false);
                    if (DtFichWriteAux.Second <= DtArm.Second)
                        return (true);
                    return (false);
                case ConditionsOperConstVal.GREATER: // Maior do que
                    if (DtFichWriteAux.Hour > DtArm.Hour)
                        return (true);
                    if (DtFichWriteAux.Hour < DtArm.Hour)
                        return (false);
                    if (DtFichWriteAux.Minute > DtArm.Minute)
                        return (true);
                    if (DtFichWriteAux.Minute < DtArm.Minute)
                        return (false);
                    if (DtFichWriteAux.Second > DtArm.Second)
                        return (true);
                    return (false);
                case ConditionsOperConstVal.GREATER_EQUAL: // Maior ou igual a
                    if (DtFichWriteAux.Hour > DtArm.Hour)
                        return (true);
                    if (DtFichWriteAux.Hour < DtArm.Hour)
                        return (false);
                    if (DtFichWriteAux.Minute > DtArm.Minute)
                        return (true);
                    if (DtFichWriteAux.Minute < DtArm.Minute)
                        return (false);
                    if (DtFichWriteAux.Second >= DtArm.Second)
                        return (true);
                    return (false);
            }
            return (false);
        }

        /// <summary>
        /// Compares the full last write time, cut to whole seconds, with a target date and time.
        /// SPECIFIED_DATETIME is read by position from offsets 0, 5, 8, 11, 14 and 17, and any
        /// characters may sit between the fields.
        /// </summary>
        private bool TesteFileDateTimeCondition(FileInfo fileToTest, short ConditionOperator, string ConditionValue, short ConditionValueType)
        {
            DateTime DtArm = new DateTime(0);

            int PUM;
            int PDOIS;
            int PTRE;
            int PQUATRO;
            int PCINCO;
            int PSEIS;

            bool ret;

            // Rebuilt without milliseconds, so EQUALS can match a target given to the second.
            DateTime DtFichWriteAux = new DateTime(fileToTest.LastWriteTime.Year, fileToTest.LastWriteTime.Month, fileToTest.LastWriteTime.Day, fileToTest.LastWriteTime.Hour, fileToTest.LastWriteTime.Minute, fileToTest.LastWriteTime.Second);

            switch (ConditionValueType)
            {
                case ConditionsValTypeConstVal.SPECIFIED_DATETIME: // DateTime
                    ret = int.TryParse(ConditionValue.Substring(0, 4), out PUM); // yyyy
                    if (!ret)
                        return (false);
                    ret = int.TryParse(ConditionValue.Substring(5, 2), out PDOIS); // mm
                    if (!ret)
                        return (false);
                    ret = int.TryParse(ConditionValue.Substring(8, 2), out PTRE); // dd
                    if (!ret)
                        return (false);
                    ret = int.TryParse(ConditionValue.Substring(11, 2), out PQUATRO); // hh
                    if (!ret)
                        return (false);
                    ret = int.TryParse(ConditionValue.Substring(14, 2), out PCINCO); // Min
                    if (!ret)
                        return (false);
                    ret = int.TryParse(ConditionValue.Substring(17, 2), out PSEIS); // ss
                    if (!ret)
                        return (false);
                    DtArm = new DateTime(PUM, PDOIS, PTRE, PQUATRO, PCINCO, PSEIS);

                    break;

                case ConditionsValTypeConstVal.CURDATETIME:
                    DtArm = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
                    break;

                // The offset has the form days<>hh:mm:ss. For example, "2<>01:30:00" moves the
                // target back two days, one hour and thirty minutes from now, keeping the seconds
                // and dropping the milliseconds.
                case ConditionsValTypeConstVal.CURDATETIME_MINUS: // Date Time <> Date Time
                    DtArm = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);

                    int q = ConditionValue.IndexOf("<>");
                    String dd = ConditionValue.Substring(0, q);
                    // Exactly eight characters are taken after "<>", so the time part must be
                    // written in full as hh:mm:ss.
                    String hh = ConditionValue.Substring(q + 2, 8);

                    // Only the day part may be empty, in which case it counts as zero. All three
                    // time fields must parse.
                    ret = int.TryParse(dd == "" ? "0" : dd, out PUM); // dd
                    if (!ret)
                        return (false);
                    ret = int.TryParse(hh.Substring(0, 2), out PQUATRO); // hh
                    if (!ret)
                        return (false);
                    ret = int.TryParse(hh.Substring(3, 2), out PCINCO); // Min
                    if (!ret)
                        return (false);
                    ret = int.TryParse(hh.Substring(6, 2), out PSEIS); // ss
                    if (!ret)
                        return (false);

                    DtArm = DtArm.AddDays(-1 * PUM);
                    DtArm = DtArm.AddHours(-1 * PQUATRO);
                    DtArm = DtArm.AddMinutes(-1 * PCINCO);
                    DtArm = DtArm.AddSeconds(-1 * PSEIS);                    
                    
                    break;
                // Same layout as CURDATETIME_MINUS, but the offset moves the target forward from
                // now.
                case ConditionsValTypeConstVal.CURDATETIME_PLUS: // Date Time <> Date Time
                    DtArm = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);

                    int q1 = ConditionValue.IndexOf("<>");
                    String dd1 = ConditionValue.Substring(0, q1);
                    String hh1 = ConditionValue.Substring(q1 + 2, 8);

                    ret = int.TryParse(dd1 == "" ? "0" : dd1, out PUM); // dd
                    if (!ret)
                        return (false);
                    ret = int.TryParse(hh1.Substring(0, 2), out PQUATRO); // hh
                    if (!ret)
                        return (false);
                    ret = int.TryParse(hh1.Substring(3, 2), out PCINCO); // Min
                    if (!ret)
                        return (false);
                    ret = int.TryParse(hh1.Substring(6, 2), out PSEIS); // ss
                    if (!ret)
                        return (false);

                    DtArm = DtArm.AddDays(PUM);
                    DtArm = DtArm.AddHours(PQUATRO);
                    DtArm = DtArm.AddMinutes(PCINCO);
                    DtArm = DtArm.AddSeconds(PSEIS);

                    break;
            }

            switch (ConditionOperator)
            {
                case ConditionsOperConstVal.EQUALS: // Igual
                    if (DtFichWriteAux == DtArm)
                        return (true);
                    return (false);
                case ConditionsOperConstVal.NOT_EQUAL: // Diferente de
                    if (DtFichWriteAux != DtArm)
                        return (true);
                    return (false);
                case ConditionsOperConstVal.LESS: // Menor do que
                    if (DtFichWriteAux < DtArm)
                        return (true);
                    return (false);
                case ConditionsOperConstVal.LESS_EQUAL: // Menor ou igual a
                    if (DtFichWriteAux <= DtArm)
                        return (true);
                    return (false);
                case ConditionsOperConstVal.GREATER: // Maior do que
                    if (DtFichWriteAux > DtArm)
                        return (true);
                    return (false);
                case ConditionsOperConstVal.GREATER_EQUAL: // Maior ou igual a
                    if (DtFichWriteAux >= DtArm)
                        return (true);
                    return (false);
            }
            return (false);
        }

        /// <summary>
        /// Converts ConditionValue to bytes according to the value type, using 1024 per step, and
        /// compares the result with the file length. For example, "5" in KB gives 5120 bytes, so
        /// GREATER keeps files of 5121 bytes or more. A value that doesn't parse makes the
        /// condition false, and a value type not handled here compares against 0.
        /// </summary>
        private bool TesteFileSizeCondition(FileInfo fileToTest, short ConditionOperator, string ConditionValue, short ConditionValueType)
        {
            Int64 Fsize = 0;
            bool ret;
            Int64 CVal = 0;
            Int64 Fsize_aux = fileToTest.Length;

            switch (ConditionValueType)
            {
                case ConditionsValTypeConstVal.BYTES: // Bytes
                    ret = Int64.TryParse(ConditionValue, out Fsize);
                    if (!ret)
                        return (false);
                    CVal = Fsize;
                    break;
                case ConditionsValTypeConstVal.KB: // KB
                    ret = Int64.TryParse(ConditionValue, out Fsize);
                    if (!ret)
                        return (false);
                    CVal = Fsize * 1024;
                    break;
                case ConditionsValTypeConstVal.MB: // MB
                    ret = Int64.TryParse(ConditionValue, out Fsize);
                    if (!ret)
                        return (false);
                    CVal = Fsize * 1024 * 1024;
                    break;
                case ConditionsValTypeConstVal.GB: // GB
                    ret = Int64.TryParse(ConditionValue, out Fsize);
                    if (!ret)
                        return (false);
                    // Largest step: "2" in GB gives 2147483648 bytes, which Int64 holds well
                    // beyond the int range.
                    CVal = Fsize * 1024 * 1024 * 1024;
                    break;
            }

            switch (ConditionOperator)
            {
                case ConditionsOperConstVal.EQUALS: // Igual
                    if (Fsize_aux == CVal)
                        return (true);
                    return (false);
                case ConditionsOperConstVal.NOT_EQUAL: // Diferente de
                    if (Fsize_aux != CVal)
                        return (true);
                    return (false);
                case ConditionsOperConstVal.LESS: // Menor do que
                    if (Fsize_aux < CVal)
                        return (true);
                    return (false);
                case ConditionsOperConstVal.LESS_EQUAL: // Menor ou igual a
                    if (Fsize_aux <= CVal)
                        return (true);
                    return (false);
                case ConditionsOperConstVal.GREATER: // Maior do que
                    if (Fsize_aux > CVal)
                        return (true);
                    return (false);
                case ConditionsOperConstVal.GREATER_EQUAL: // Maior ou igual a
                    if (Fsize_aux >= CVal)
                        return (true);
                    return (false);
            }
            return (false);
        }

        /// <summary>
        /// Builds the search key from ConditionValue, then maps FindInFile's result: zero or more
        /// counts as found, below zero as not found. TEXT uses the value as typed. ASCII takes
        /// codes separated by semicolons, so "72;73" becomes "HI". A code that doesn't parse, or
        /// lies outside 0 to 255, makes the condition false without marking an error.
        /// </summary>
        private bool TesteFileContentsCondition(FileInfo fileToTest, short ConditionOperator, string ConditionValue, short ConditionValueType, out bool CauseError, out string ErrorMessage)
        {
            CauseError = false;
            ErrorMessage = "";

            string PChave = "";
            bool ret;
            int CodAux;

            switch (ConditionValueType)
            {
                case ConditionsValTypeConstVal.TEXT: // As ASCII Characters
                    PChave = ConditionValue;
                    break;
                case ConditionsValTypeConstVal.ASCII: // As list of ASCII Characters ID´s
                    string[] arrVal = ConditionValue.Split(new Char[] { ';' });
                    foreach (string s in arrVal)
                    {
                        ret = int.TryParse(s, out CodAux);
                        if (!ret)
                            return (false);

                        if ((CodAux < 0) || (CodAux > 255))
                            return (false);

                        PChave = PChave + (char)CodAux;
                    }
                    break;
            }

            bool ErrOcurMethod;
            string ErMsgMethod;
            ErrOcurMethod = false;
            ErMsgMethod = "";

            FindInFile FindF = new FindInFile();
            // Only a failure reported through ErrOcurMethod sets CauseError. In that case the
            // condition is false, and FindFilesToProcess applies the profile's error choice.
            long Result = FindF.Find(fileToTest.FullName, PChave, out ErrOcurMethod, out ErMsgMethod);
            if (ErrOcurMethod)
            {
                CauseError = true;
                ErrorMessage = ErMsgMethod;
                return (false);
            }

            // Only FILE_CONTAIN and FILE_NOT_CONTAIN apply here; a comparison operator makes the
            // condition false.
            switch (ConditionOperator)
            {
                case ConditionsOperConstVal.FILE_CONTAIN: // Contains Key
                    if (Result >= 0)
                        return (true);
                    return (false);
                case ConditionsOperConstVal.FILE_NOT_CONTAIN: // Not Contains Key
                    if (Result < 0)
                        return (true);
                    return (false);
            }
            return (false);
        }

        /// <summary>
        /// Dispatches to the action chosen in the profile. Every action follows one contract:
        /// EventOcur NONE means success, and FILEEXISTS means a clash policy stopped the action,
        /// with ErMsg naming the policy. ERROR means failure, with the message in ErMsg. NOTHING,
        /// and any action code not listed, leave NONE, so the caller counts the file as processed.
        /// </summary>
        bool MainFilePerformAction(FileInfo fileFound, Profile CProfile, out short EventOcur, out string ErMsg)
        {
            EventOcur = EventsOcurreds.NONE;
            ErMsg = "";
            bool RetF = false;

            TratarAppLog("INFO", 0, "Applying Action");

            switch (CProfile.Action)
            {
                case ActionsConstVal.NOTHING: // Nenhuma
                    TratarAppLog("INFO", 0, "No Action Performed");
                    // Returns true with NONE, so the file counts as processed even though nothing
                    // changed.
                    return (true);
                case ActionsConstVal.RENAME: // Rename
                    RetF = FilePerformAction_Rename(fileFound, CProfile, out EventOcur, out ErMsg);
                    return (RetF);
                case ActionsConstVal.COPY: // Copy
                    RetF = FilePerformAction_Copy(fileFound, CProfile, out EventOcur, out ErMsg);
                    return (RetF);
                case ActionsConstVal.COPY_RENAME: // Copy + Rename
                    RetF = FilePerformAction_Copy_Rename(fileFound, CProfile, out EventOcur, out ErMsg);
                    return (RetF);
                case ActionsConstVal.COPY_RENAME_ORIGINAL: // Copy + Rename + Original
                    RetF = FilePerformAction_Copy_Rename_Original(fileFound, CProfile, out EventOcur, out ErMsg);
                    return (RetF);
                case ActionsConstVal.MOVE: // Move
                    RetF = FilePerformAction_Move(fileFound, CProfile, out EventOcur, out ErMsg);
                    return (RetF);
                case ActionsConstVal.MOVE_RENAME: // Move + Rename
                    RetF = FilePerformAction_Move_Rename(fileFound, CProfile, out EventOcur, out ErMsg);
                    return (RetF);
                case ActionsConstVal.DELETE: // Delete
                    RetF = FilePerformAction_Delete(fileFound, CProfile, out EventOcur, out ErMsg);
                    return (RetF);
            }

            return (true);
        }

        /// <summary>
        /// Do Copy no file to directory
        /// </summary>
        /// <returns>bool</returns>
        private bool FilePerformAction_Copy(FileInfo fileFound, Profile CProfile, out short EventOcur, out string ErMsg)
        {
            // Copies the file under its own name into the folder in ActionValue, which must
            // already exist. The clash check runs once against the plain name. The renaming
            // policies then loop until they find a free name, so earlier copies lead to 1-, 2-, 3-
            // prefixes and so on.
            EventOcur = EventsOcurreds.NONE;  // Sem erros, faça o q é suposto e depois retorna a acção a fazer em caso de ocorrer evento se esse for o caso
            ErMsg = "";  // Sem Mensagem de Erro. Preenche se necessário acima.

            string NewFileName = "";
            string NewFileNameIde = "";
            string NewFileNamePart = "";
            string NewFileNameExt = "";
            bool Overwrite = false;
            int i = 0;

            // ActionValue here is the destination folder alone. A trailing backslash is added so
            // file names can be appended directly.
            string DestDir = CProfile.ActionValue;
            if (!DestDir.EndsWith("\\"))
                DestDir = DestDir + "\\";

            TratarAppLog("INFO", 0, "Copy File to: \"" + DestDir + fileFound.Name + "\"");

            // Verificar se o directório de destino existe
            bool DirExists = System.IO.Directory.Exists(DestDir);
            if (!DirExists)
            {
                EventOcur = EventsOcurreds.ERROR; // Força a ocorrência de erro
                ErMsg = "Invalid Destination Directory:\" " + DestDir + "\"";
                return (false);  // Termina execução de método.
            }
            // Verificar se o ficheiro existe no directório de destino
            NewFileName = DestDir + fileFound.Name;
            // If this name exists, a renaming policy below picks another one, while replace keeps
            // the name and sets Overwrite.
            if (System.IO.File.Exists(NewFileName))
            {
                TratarAppLog("INFO", 0, "Destination file already exists");
                // Any policy value not handled below keeps the clashing name with Overwrite false,
                // so CopyTo throws and the action ends as ERROR.
                switch (CProfile.IfDestFileExists)  // Se sim, depende do tipo de actuação, verificar valor no INT IfDestFileExists em baixo
                {
                                //1: Ignore File
                                //2: Ignore Profile
                                //3: Abort
                                //4: Replace Old File
                                //5: Create New Name
                                //6: Create New Name With Extension
                                //7: Create New Name and TimeStamp
                                //8: Create New Name With Extension and TimeStamp
                    case IFFileExistsConstVal.ABORT_PROCESSING:  // Abort Process
                            EventOcur = EventsOcurreds.FILEEXISTS;  // Força a ocorrência de evento
                            ErMsg = "Abort Processing";
                            return (false); // Termina execução de método.
                    case IFFileExistsConstVal.IGNORE_FILE: //Ignore File
                        EventOcur = EventsOcurreds.FILEEXISTS;  // Força a ocorrência de evento
                        ErMsg = "Ignore File";
                        return (false);
                    case IFFileExistsConstVal.IGNORE_THIS_PROFILE:  // Ignore Profile
                        EventOcur = EventsOcurreds.FILEEXISTS;  // Força a ocorrência de evento
                        ErMsg = "Ignore This Profile";
                        return (false);
                    case IFFileExistsConstVal.REPLACE_EXISTING_FILE: // Replace Old File
                        Overwrite = true;
                        TratarAppLog("INFO", 0, "Replaces Existing File");
                        break;
                    case IFFileExistsConstVal.RENAME_FILE_N_FILENAME: // Create New Name
                        // Example: with report.txt already present, this tries 1-report.txt, then
                        // 2-report.txt, until a name is free.
                        do
                        {
                            i = i + 1;
                            NewFileNamePart = i.ToString() + "-" + fileFound.Name;
                            NewFileName = DestDir + NewFileNamePart;
                        }
                        while (System.IO.File.Exists(NewFileName));
                        TratarAppLog("INFO", 0, "Copy File With New Name: \"" + NewFileNamePart + "\"");
                        break;
                    case IFFileExistsConstVal.RENAME_FILE_FILENAME_N: // Create New Name With Extension
                        // Extension includes its dot and covers only the part after the last dot.
                        // So report.txt gives report-1.txt, and a.b.txt gives a.b-1.txt.
                        NewFileNameExt = fileFound.Extension;
                        NewFileNameIde = fileFound.Name;
                        NewFileNameIde = NewFileNameIde.Substring(0, NewFileNameIde.Length - NewFileNameExt.Length);
                        do
                        {
                            i = i + 1;
                            NewFileNamePart = NewFileNameIde + "-" + i.ToString() + NewFileNameExt;
                            NewFileName = DestDir + NewFileNamePart;
                        }
                        while (System.IO.File.Exists(NewFileName));
                        TratarAppLog("INFO", 0, "Copy File With New Name: \"" + NewFileNamePart + "\"");
                        break;

                    case IFFileExistsConstVal.RENAME_FILE_TIMESTAMP_FILENAME: // Create New Name With Extension And TimeStamp
                        string tmsp;

                        // With an empty separator the timestamp reads yyyyMMddHHmmssfff, so
                        // report.txt becomes <timestamp>-report.txt. Only if that name exists too
                        // is a counter added, as <timestamp>-1-report.txt.
                        tmsp = BuildTimeStampString(DateTime.Now, "");

                        NewFileNamePart = tmsp + "-" + fileFound.Name;
                        NewFileName = DestDir + NewFileNamePart;

                        i = 0;
                        while (System.IO.File.Exists(NewFileName))
                        {
                            i = i + 1;
                            NewFileNamePart = tmsp + "-" + i.ToString() + "-" + fileFound.Name;
                            NewFileName = DestDir + NewFileNamePart;
                        }

                        TratarAppLog("INFO", 0, "Copy File With New Name: \"" + NewFileNamePart + "\"");

                        break;
                    case IFFileExistsConstVal.RENAME_FILE_FILENAME_TIMESTAMP:
                        // Create New Name With Extension And TimeStamp

                        NewFileNameExt = fileFound.Extension;
                        NewFileNameIde = fileFound.Name;
                        NewFileNameIde = NewFileNameIde.Substring(0, NewFileNameIde.Length - NewFileNameExt.Length);

                        string tmsp2;

                        // The same timestamp, placed before the extension: report-<timestamp>.txt,
                        // then report-<timestamp>-1.txt if that is taken.
                        tmsp2 = BuildTimeStampString(DateTime.Now, "");

                        NewFileNamePart = NewFileNameIde + "-" + tmsp2 + NewFileNameExt;
                        NewFileName = DestDir + NewFileNamePart;

                        i = 0;
                        while (System.IO.File.Exists(NewFileName))
                        {
                            i = i + 1;
                            NewFileNamePart = NewFileNameIde + "-" + tmsp2 + "-" + i.ToString() + NewFileNameExt;
                            NewFileName = DestDir + NewFileNamePart;
                        }

                        TratarAppLog("INFO", 0, "Copy File With New Name: \"" + NewFileNamePart + "\"");

                        break;                    
                }
            }
            

            try
            {
                // Overwrite is true only under the replace policy; without it, CopyTo fails on an
                // existing target. Every exception becomes an ERROR event carrying its message.
                fileFound.CopyTo(NewFileName, Overwrite);
            }
            catch (Exception exc)
            {
                EventOcur = EventsOcurreds.ERROR; // Força a ocorrência de erro.
                ErMsg = exc.Message;
                return (false);  // Termina execução de método.
            }

            return (true); // Sem erros fora do normal por isso o executa max processamento continua.
        }

        /// <summary>
        /// Do Rename File
        /// </summary>
        /// <returns>bool</returns>
        private bool FilePerformAction_Rename(FileInfo fileFound, Profile CProfile, out short EventOcur, out string ErMsg)
        {
            // Renames the file inside its own folder, using the pattern in ActionValue through
            // BuildNewFileName. An empty result, such as for a name that starts with a dot, is
            // reported as ERROR before anything is touched.
            EventOcur = EventsOcurreds.NONE;  // Sem erros, faça o q é suposto e depois retorna a acção a fazer em caso de ocorrer evento se esse for o caso
            ErMsg = "";  // Sem Mensagem de Erro. Preenche se necessário acima.

            string NewFileNamePart = "";
            string NewFileNameIde = "";
            int q = 0;
            string NewFileNameExt = "";
            bool Overwrite = false;
            int i = 0;

            string NewFileName = "";
            // The pattern is applied to the file name alone. The folder comes from the file's own
            // location below.
            string RenamedFileName = BuildNewFileName(fileFound.Name, CProfile.ActionValue);
            if (RenamedFileName.Length == 0)
            {
                EventOcur = EventsOcurreds.ERROR; // Força a ocorrência de erro
                ErMsg = "Invalid New File Name: \"" + fileFound.Name + "\"";
                return (false);
            }

            // DirectoryName keeps the result in the same folder, so only the name changes.
            string DestDir = fileFound.DirectoryName;
            if (!DestDir.EndsWith("\\"))
                DestDir = DestDir + "\\";


            NewFileName = DestDir + RenamedFileName;

            TratarAppLog("INFO", 0, "Rename File to: \"" + NewFileName + "\"");

            // Verificar se o ficheiro existe no directório de destino
            if (System.IO.File.Exists(NewFileName))
            {
                TratarAppLog("INFO", 0, "Destination file already exists");

                switch (CProfile.IfDestFileExists)  // Se sim, depende do tipo de actuação, verificar valor no INT IfDestFileExists em baixo
                {
                                //1: Ignore File
                                //2: Ignore Profile
                                //3: Abort
                                //4: Replace Old File
                                //5: Create New Name
                                //6: Create New Name With Extension
                                //7: Create New Name and TimeStamp
                                //8: Create New Name With Extension and TimeStamp
                    case IFFileExistsConstVal.ABORT_PROCESSING:  // Abort Process
                            EventOcur = EventsOcurreds.FILEEXISTS;  // Força a ocorrência de evento
                            ErMsg = "Abort Processing";
                            return (false); // Termina execução de método.
                    case IFFileExistsConstVal.IGNORE_FILE: // Ignore File
                        EventOcur = EventsOcurreds.FILEEXISTS;  // Força a ocorrência de evento
                        ErMsg = "Ignore File";
                        return (false);
                    case IFFileExistsConstVal.IGNORE_THIS_PROFILE:  // Ignore Profile
                        EventOcur = EventsOcurreds.FILEEXISTS;  // Força a ocorrência de evento
                        ErMsg = "Ignore This Profile";
                        return (false);
                    case IFFileExistsConstVal.REPLACE_EXISTING_FILE: // Replace Old File
                        Overwrite = true;
                        TratarAppLog("INFO", 0, "Replaces Existing File");
                        break;
                    case IFFileExistsConstVal.RENAME_FILE_N_FILENAME: // Create New Name
                        do
                        {
                            i = i + 1;
                            // Example: when the pattern gives new.txt and new.txt exists, this
                            // tries 1-new.txt, 2-new.txt and so on.
                            NewFileNamePart = i.ToString() + "-" + RenamedFileName;
                            NewFileName = DestDir + NewFileNamePart;
                        }
                        while (System.IO.File.Exists(NewFileName));
                        TratarAppLog("INFO", 0, "New File Name: \"" + NewFileNamePart + "\"");
                        break;
                    case IFFileExistsConstVal.RENAME_FILE_FILENAME_N: // Create New Name With Extension

                        // Here the new name is split at its first dot and the dot is added back
                        // explicitly. The copy and move actions use FileInfo.Extension instead.
                        // For example, new.tar.gz gives new-1.tar.gz.
                        q = RenamedFileName.IndexOf(".");
                        NewFileNameIde = RenamedFileName.Substring(0, q);
                        NewFileNameExt = "";
                        if (q >= 0)
                            NewFileNameExt = RenamedFileName.Substring(q + 1, RenamedFileName.Length - (q + 1));

                        do
                        {
                            i = i + 1;
                            NewFileNamePart = NewFileNameIde + "-" + i.ToString() + "." + NewFileNameExt;
                            NewFileName = DestDir + NewFileNamePart;
                        }
                        while (System.IO.File.Exists(NewFileName));
                        TratarAppLog("INFO", 0, "New File Name: \"" + NewFileNamePart + "\"");
                         break;

                    case IFFileExistsConstVal.RENAME_FILE_TIMESTAMP_FILENAME: // Create New Name With Extension And TimeStamp
                        string tmsp;

                        tmsp = BuildTimeStampString(DateTime.Now, "");

                        // The timestamp goes before the renamed name, with a counter only if that
                        // name is taken as well.
                        NewFileNamePart = tmsp + "-" + RenamedFileName;
                        NewFileName = DestDir + NewFileNamePart;

                        i = 0;
                        while (System.IO.File.Exists(NewFileName))
                        {
                            i = i + 1;
                            NewFileNamePart = tmsp + "-" + i.ToString() + "-" + RenamedFileName;
                            NewFileName = DestDir + NewFileNamePart;
                        }

                        TratarAppLog("INFO", 0, "New File Name: \"" + NewFileNamePart + "\"");
                        break;
                    case IFFileExistsConstVal.RENAME_FILE_FILENAME_TIMESTAMP:
                        // Create New Name With Extension And TimeStamp

                        q = RenamedFileName.IndexOf(".");
                        NewFileNameIde = RenamedFileName.Substring(0, q);
                        NewFileNameExt = "";
                        if (q >= 0)
                            NewFileNameExt = RenamedFileName.Substring(q+1, RenamedFileName.Length-(q+1));

                        string tmsp2;

                        tmsp2 = BuildTimeStampString(DateTime.Now, "");

                        NewFileNamePart = NewFileNameIde + "-" + tmsp2 + "." + NewFileNameExt;
                        NewFileName = DestDir + NewFileNamePart;

                        i = 0;
                        while (System.IO.File.Exists(NewFileName))
                        {
                            i = i + 1;
                            NewFileNamePart = NewFileNameIde + "-" + tmsp2 + "-" + i.ToString() + "." + NewFileNameExt;
                            NewFileName = DestDir + NewFileNamePart;
                        }

                        TratarAppLog("INFO", 0, "New File Name: \"" + NewFileNamePart + "\"");
                        break;                    
                }
            }

            try
            {
                // MoveTo cannot overwrite, so the existing target is deleted before the move,
                // unless it is this same file (the same name, or one differing only in case).
                if (Overwrite && String.Compare(Path.GetFullPath(NewFileName), fileFound.FullName, true) != 0)
                    System.IO.File.Delete(NewFileName);
                fileFound.MoveTo(NewFileName);
            }
            catch (Exception exc)
            {
                EventOcur = EventsOcurreds.ERROR; // Força a ocorrência de erro.
                ErMsg = exc.Message;
                return (false);  // Termina execução de método.
            }

            return (true);  // Sem erros fora do normal por isso o executa max processamento continua.
        }


        /// <summary>
        /// Do Copy + Rename no file to directory
        /// </summary>
        /// <returns>bool</returns>
        private bool FilePerformAction_Copy_Rename(FileInfo fileFound, Profile CProfile, out short EventOcur, out string ErMsg)
        {
            // Copies the file into another folder under a new name. ActionValue holds the folder
            // and the pattern joined by "<>". For example, "D:\Out<>*.bak" gives report.txt a copy
            // named D:\Out\report.bak.
            EventOcur = EventsOcurreds.NONE;  // Sem erros, faça o q é suposto e depois retorna a acção a fazer em caso de ocorrer evento se esse for o caso
            ErMsg = "";  // Sem Mensagem de Erro. Preenche se necessário acima.

            string NewFileNamePart = "";
            string NewFileNameIde = "";
            string NewFileNameExt = "";
            int q = 0;
            bool Overwrite = false;
            int i = 0;

            // Everything before the first "<>" is the folder, and everything after it is the
            // pattern. The clash handling below works on the renamed name.
            int p = CProfile.ActionValue.IndexOf("<>");
            string DestDir = CProfile.ActionValue.Substring(0, p);
            string RenamePatern = CProfile.ActionValue.Substring(p+2, CProfile.ActionValue.Length - (p+2));

            string NewFileName = "";
            string RenamedFileName = BuildNewFileName(fileFound.Name, RenamePatern);
            if (RenamedFileName.Length == 0)
            {
                EventOcur = EventsOcurreds.ERROR; // Força a ocorrência de erro
                ErMsg = "Invalid New File Name: \"" + fileFound.Name + "\"";
                return (false);
            }

            if (!DestDir.EndsWith("\\"))
                DestDir = DestDir + "\\";
            TratarAppLog("INFO", 0, "Copy and Rename File to: \"" + DestDir + RenamedFileName + "\"");

            // Verificar se o directório de destino existe
            bool DirExists = System.IO.Directory.Exists(DestDir);
            if (!DirExists)
            {
                EventOcur = EventsOcurreds.ERROR; // Força a ocorrência de erro
                ErMsg = "Invalid Destination Directory:\" " + DestDir + "\"";
                return (false);  // Termina execução de método.
            }
            // Verificar se o ficheiro existe no directório de destino
            NewFileName = DestDir + RenamedFileName;
            if (System.IO.File.Exists(NewFileName))
            {
                TratarAppLog("INFO", 0, "Destination file already exists");

                switch (CProfile.IfDestFileExists)  // Se sim, depende do tipo de actuação, verificar valor no INT IfDestFileExists em baixo
                {
                                //1: Ignore File
                                //2: Ignore Profile
                                //3: Abort
                                //4: Replace Old File
                                //5: Create New Name
                                //6: Create New Name With Extension
                                //7: Create New Name and TimeStamp
                                //8: Create New Name With Extension and TimeStamp
                    case IFFileExistsConstVal.ABORT_PROCESSING:  // Abort Process
                            EventOcur = EventsOcurreds.FILEEXISTS;  // Força a ocorrência de evento
                            ErMsg = "Abort Processing";
                            return (false); // Termina execução de método.
                    case IFFileExistsConstVal.IGNORE_FILE: // Ignore File
                        EventOcur = EventsOcurreds.FILEEXISTS;  // Força a ocorrência de evento
                        ErMsg = "Ignore File";
                        return (false);
                    case IFFileExistsConstVal.IGNORE_THIS_PROFILE:  // Ignore Profile
                        EventOcur = EventsOcurreds.FILEEXISTS;  // Força a ocorrência de evento
                        ErMsg = "Ignore This Profile";
                        return (false);
                    case IFFileExistsConstVal.REPLACE_EXISTING_FILE: // Replace Old File
                        Overwrite = true;
                        TratarAppLog("INFO", 0, "Replaces Existing File");
                        break;
                    case IFFileExistsConstVal.RENAME_FILE_N_FILENAME: // Create New Name
                        do
                        {
                            i = i + 1;
                            NewFileNamePart = i.ToString() + "-" + RenamedFileName;
                            NewFileName = DestDir + NewFileNamePart;
                        }
                        while (System.IO.File.Exists(NewFileName));
                        TratarAppLog("INFO", 0, "Copy File With New Name: \"" + NewFileNamePart + "\"");
                        break;
                    case IFFileExistsConstVal.RENAME_FILE_FILENAME_N: // Create New Name With Extension

                        q = RenamedFileName.IndexOf(".");
                        NewFileNameIde = RenamedFileName.Substring(0, q);
                        NewFileNameExt = "";
                        if (q >= 0)
                            NewFileNameExt = RenamedFileName.Substring(q + 1, RenamedFileName.Length - (q + 1));

                        do
                        {
                            i = i + 1;
                            NewFileNamePart = NewFileNameIde + "-" + i.ToString() + "." + NewFileNameExt;
                            NewFileName = DestDir + NewFileNamePart;
                        }
                        while (System.IO.File.Exists(NewFileName));
                        TratarAppLog("INFO", 0, "Copy File With New Name: \"" + NewFileNamePart + "\"");
                        break;

                    case IFFileExistsConstVal.RENAME_FILE_TIMESTAMP_FILENAME: // Create New Name With Extension And TimeStamp
                        string tmsp;

                        tmsp = BuildTimeStampString(DateTime.Now, "");

                        NewFileNamePart = tmsp + "-" + RenamedFileName;
                        NewFileName = DestDir + NewFileNamePart;

                        i = 0;
                        while (System.IO.File.Exists(NewFileName))
                        {
                            i = i + 1;
                            NewFileNamePart = tmsp + "-" + i.ToString() + "-" + RenamedFileName;
                            NewFileName = DestDir + NewFileNamePart;
                        }

                        TratarAppLog("INFO", 0, "Copy File With New Name: \"" + NewFileNamePart + "\"");
                        break;
                    case IFFileExistsConstVal.RENAME_FILE_FILENAME_TIMESTAMP:
                        // Create New Name With Extension And TimeStamp

                        q = RenamedFileName.IndexOf(".");
                        NewFileNameIde = RenamedFileName.Substring(0, q);
                        NewFileNameExt = "";
                        if (q >= 0)
                            NewFileNameExt = RenamedFileName.Substring(q + 1, RenamedFileName.Length - (q + 1));

                        string tmsp2;

                        tmsp2 = BuildTimeStampString(DateTime.Now, "");

                        NewFileNamePart = NewFileNameIde + "-" + tmsp2 + "." + NewFileNameExt;
                        NewFileName = DestDir + NewFileNamePart;

                        i = 0;
                        while (System.IO.File.Exists(NewFileName))
                        {
                            i = i + 1;
                            NewFileNamePart = NewFileNameIde + "-" + tmsp2 + "-" + i.ToString() + "." + NewFileNameExt;
                            NewFileName = DestDir + NewFileNamePart;
                        }

                        TratarAppLog("INFO", 0, "Copy File With New Name: \"" + NewFileNamePart + "\"");
                        break;
                }
            }


            try
            {
                // The original stays where it is; only the copy gets the new name.
                fileFound.CopyTo(NewFileName, Overwrite);
            }
            catch (Exception exc)
            {
                EventOcur = EventsOcurreds.ERROR; // Força a ocorrência de erro.
                ErMsg = exc.Message;
                return (false);  // Termina execução de método.
            }

            return (true); // Sem erros fora do normal por isso o executa max processamento continua.
        }


        /// <summary>
        /// Do Copy + Rename no file + To Rename Original File to directory
        /// </summary>
        /// <returns>bool</returns>
        private bool FilePerformAction_Copy_Rename_Original(FileInfo fileFound, Profile CProfile, out short EventOcur, out string ErMsg)
        {
            // Copies the file under its own name into the folder from ActionValue, then renames
            // the original in place with the pattern after "<>". Each step has its own clash check
            // and uses the same policy. If the copy succeeds and the rename fails, the copy stays
            // in the destination and the event reports the rename step.
            EventOcur = EventsOcurreds.NONE;  // Sem erros, faça o q é suposto e depois retorna a acção a fazer em caso de ocorrer evento se esse for o caso
            ErMsg = "";  // Sem Mensagem de Erro. Preenche se necessário acima.

            string NewFileName = "";
            string NewFileNameIde = "";
            string NewFileNamePart = "";
            string NewFileNameExt = "";
            bool Overwrite = false;
            int i = 0;

            int p = CProfile.ActionValue.IndexOf("<>");
            string DestDir = CProfile.ActionValue.Substring(0, p);
            string RenamePatern = CProfile.ActionValue.Substring(p + 2, CProfile.ActionValue.Length - (p + 2));

            // The new name for the original is built and checked first, so a pattern that yields
            // no name stops the action before anything is copied.
            string NewOriginalFileName = BuildNewFileName(fileFound.Name, RenamePatern);
            if (NewOriginalFileName.Length == 0)
            {
                EventOcur = EventsOcurreds.ERROR; // Força a ocorrência de erro
                ErMsg = "Invalid New File Name: \"" + fileFound.Name + "\"";
                return (false);
            }

            // Folder of the original, with a trailing backslash, where the renamed original stays.
            string OriginalFileName_FullName = fileFound.DirectoryName;
            if (!OriginalFileName_FullName.EndsWith("\\"))
                OriginalFileName_FullName = OriginalFileName_FullName + "\\";


            if (!DestDir.EndsWith("\\"))
                DestDir = DestDir + "\\";
            // The log names the copy by its original name, since only the original is renamed in
            // this action.
            TratarAppLog("INFO", 0, "Copy File to: \"" + DestDir + fileFound.Name + "\"");

            // Verificar se o directório de destino existe
            bool DirExists = System.IO.Directory.Exists(DestDir);
            if (!DirExists)
            {
                EventOcur = EventsOcurreds.ERROR; // Força a ocorrência de erro
                ErMsg = "Invalid Destination Directory:\" " + DestDir + "\"";
                return (false);  // Termina execução de método.
            }
            // Verificar se o ficheiro existe no directório de destino
            NewFileName = DestDir + fileFound.Name;
            // This check is for the copy; the renamed original gets its own check below.
            if (System.IO.File.Exists(NewFileName))
            {
                TratarAppLog("INFO", 0, "Destination file already exists");

                switch (CProfile.IfDestFileExists)  // Se sim, depende do tipo de actuação, verificar valor no INT IfDestFileExists em baixo
                {
                                //1: Ignore File
                                //2: Ignore Profile
                                //3: Abort
                                //4: Replace Old File
                                //5: Create New Name
                                //6: Create New Name With Extension
                                //7: Create New Name and TimeStamp
                                //8: Create New Name With Extension and TimeStamp
                    case IFFileExistsConstVal.ABORT_PROCESSING:  // Abort Process
                            EventOcur = EventsOcurreds.FILEEXISTS;  // Força a ocorrência de evento
                            ErMsg = "Abort Processing";
                            return (false); // Termina execução de método.
                    case IFFileExistsConstVal.IGNORE_FILE: // Ignore File
                        EventOcur = EventsOcurreds.FILEEXISTS;  // Força a ocorrência de evento
                        ErMsg = "Ignore File";
                        return (false);
                    case IFFileExistsConstVal.IGNORE_THIS_PROFILE:  // Ignore Profile
                        EventOcur = EventsOcurreds.FILEEXISTS;  // Força a ocorrência de evento
                        ErMsg = "Ignore This Profile";
                        return (false);
                    case IFFileExistsConstVal.REPLACE_EXISTING_FILE: // Replace Old File
                        Overwrite = true;
                        TratarAppLog("INFO", 0, "Replaces Existing File");
                        break;
                    case IFFileExistsConstVal.RENAME_FILE_N_FILENAME: // Create New Name
                        do
                        {
                            i = i + 1;
                            NewFileNamePart = i.ToString() + "-" + fileFound.Name;
                            NewFileName = DestDir + NewFileNamePart;
                        }
                        while (System.IO.File.Exists(NewFileName));
                        TratarAppLog("INFO", 0, "Copy File With New Name: \"" + NewFileNamePart + "\"");
                        break;
                    case IFFileExistsConstVal.RENAME_FILE_FILENAME_N: // Create New Name With Extension
                        NewFileNameExt = fileFound.Extension;
                        NewFileNameIde = fileFound.Name;
                        NewFileNameIde = NewFileNameIde.Substring(0, NewFileNameIde.Length - NewFileNameExt.Length);
                        do
                        {
                            i = i + 1;
                            NewFileNamePart = NewFileNameIde + "-" + i.ToString() + NewFileNameExt;
                            NewFileName = DestDir + NewFileNamePart;
                        }
                        while (System.IO.File.Exists(NewFileName));
                        TratarAppLog("INFO", 0, "Copy File With New Name: \"" + NewFileNamePart + "\"");
                        break;

                    case IFFileExistsConstVal.RENAME_FILE_TIMESTAMP_FILENAME: // Create New Name With Extension And TimeStamp
                        string tmsp;

                        tmsp = BuildTimeStampString(DateTime.Now, "");

                        NewFileNamePart = tmsp + "-" + fileFound.Name;
                        NewFileName = DestDir + NewFileNamePart;

                        i = 0;
                        while (System.IO.File.Exists(NewFileName))
                        {
                            i = i + 1;
                            NewFileNamePart = tmsp + "-" + i.ToString() + "-" + fileFound.Name;
                            NewFileName = DestDir + NewFileNamePart;
                        }

                        TratarAppLog("INFO", 0, "Copy File With New Name: \"" + NewFileNamePart + "\"");

                        break;
                    case IFFileExistsConstVal.RENAME_FILE_FILENAME_TIMESTAMP:
                        // Create New Name With Extension And TimeStamp

                        NewFileNameExt = fileFound.Extension;
                        NewFileNameIde = fileFound.Name;
                        NewFileNameIde = NewFileNameIde.Substring(0, NewFileNameIde.Length - NewFileNameExt.Length);

                        string tmsp2;

                        tmsp2 = BuildTimeStampString(DateTime.Now, "");

                        NewFileNamePart = NewFileNameIde + "-" + tmsp2 + NewFileNameExt;
                        NewFileName = DestDir + NewFileNamePart;

                        i = 0;
                        while (System.IO.File.Exists(NewFileName))
                        {
                            i = i + 1;
                            NewFileNamePart = NewFileNameIde + "-" + tmsp2 + "-" + i.ToString() + NewFileNameExt;
                            NewFileName = DestDir + NewFileNamePart;
                        }

                        TratarAppLog("INFO", 0, "Copy File With New Name: \"" + NewFileNamePart + "\"");

                        break;
                }
            }

            try
            {
                // The copy is made before the rename, so it is taken from the original while that
                // still has its old name.
                fileFound.CopyTo(NewFileName, Overwrite);
            }
            catch (Exception exc)
            {
                EventOcur = EventsOcurreds.ERROR; // Força a ocorrência de erro.
                ErMsg = exc.Message;
                return (false);  // Termina execução de método.
            }

            // Do Rename File
            int q = NewOriginalFileName.IndexOf(".");
            // The new original name is split at its first dot here, before the clash check,
            // because the FILENAME_N case below uses these parts.
            NewFileNameIde = NewOriginalFileName.Substring(0, q);
            NewFileNameExt = "";
            if (q >= 0)
                NewFileNameExt = NewOriginalFileName.Substring(q + 1, NewOriginalFileName.Length - (q + 1));
                
            // The name-clash handling starts again here for the rename of the original, so Overwrite
            // and the counter are reset.
            Overwrite = false;
            i = 0;
            TratarAppLog("INFO", 0, "Rename Original File to: \"" + OriginalFileName_FullName + NewOriginalFileName + "\"");

            // Verificar se o ficheiro existe no directório de destino
            string NewOriginalFullName = OriginalFileName_FullName + NewOriginalFileName;
            if (System.IO.File.Exists(NewOriginalFullName))
            {
                TratarAppLog("INFO", 0, "File already exists");

                // Abort, ignore-file and ignore-profile return FILEEXISTS here, while the copy
                // made above already sits in the destination.
                switch (CProfile.IfDestFileExists)  // Se sim, depende do tipo de actuação, verificar valor no INT IfDestFileExists em baixo
                {
                                //1: Ignore File
                                //2: Ignore Profile
                                //3: Abort
                                //4: Replace Old File
                                //5: Create New Name
                                //6: Create New Name With Extension
                                //7: Create New Name and TimeStamp
                                //8: Create New Name With Extension and TimeStamp
                    case IFFileExistsConstVal.ABORT_PROCESSING:  // Abort Process
                        EventOcur = EventsOcurreds.FILEEXISTS;  // Força a ocorrência de evento
                        ErMsg = "Abort Processing";
                        return (false); // Termina execução de método.
                    case IFFileExistsConstVal.IGNORE_FILE: // Ignore File
                        EventOcur = EventsOcurreds.FILEEXISTS;  // Força a ocorrência de evento
                        ErMsg = "Ignore File";
                        return (false);
                    case IFFileExistsConstVal.IGNORE_THIS_PROFILE:  // Ignore Profile
                        EventOcur = EventsOcurreds.FILEEXISTS;  // Força a ocorrência de evento
                        ErMsg = "Ignore This Profile";
                        return (false);
                    case IFFileExistsConstVal.REPLACE_EXISTING_FILE: // Replace Old File
                        Overwrite = true;
                        TratarAppLog("INFO", 0, "Replaces Existing File");
                        break;
                    case IFFileExistsConstVal.RENAME_FILE_N_FILENAME: // Create New Name
                        do
                        {
                            i = i + 1;
                            NewFileNamePart = i.ToString() + "-" + NewOriginalFileName;
                            NewOriginalFullName = OriginalFileName_FullName + NewFileNamePart;
                        }
                        while (System.IO.File.Exists(NewOriginalFullName));
                        TratarAppLog("INFO", 0, "Rename File to: \"" + NewFileNamePart + "\"");
                        break;
                    case IFFileExistsConstVal.RENAME_FILE_FILENAME_N: // Create New Name With Extension
                        do
                        {
                            i = i + 1;
                            NewFileNamePart = NewFileNameIde + "-" + i.ToString() + "." + NewFileNameExt;
                            NewOriginalFullName = OriginalFileName_FullName + NewFileNamePart;
                        }
                        while (System.IO.File.Exists(NewOriginalFullName));
                        TratarAppLog("INFO", 0, "Rename File to: \"" + NewFileNamePart + "\"");
                        break;

                    case IFFileExistsConstVal.RENAME_FILE_TIMESTAMP_FILENAME: // Create New Name With Extension And TimeStamp
                        string tmsp;

                        tmsp = BuildTimeStampString(DateTime.Now, "");

                        NewFileNamePart = tmsp + "-" + NewOriginalFileName;
                        NewOriginalFullName = OriginalFileName_FullName + NewFileNamePart;

                        i = 0;
                        while (System.IO.File.Exists(NewOriginalFullName))
                        {
                            i = i + 1;
                            NewFileNamePart = tmsp + "-" + i.ToString() + "-" + NewOriginalFileName;
                            NewOriginalFullName = OriginalFileName_FullName + NewFileNamePart;
                        }

                        TratarAppLog("INFO", 0, "Rename File to: \"" + NewFileNamePart + "\"");
                        break;

                    case IFFileExistsConstVal.RENAME_FILE_FILENAME_TIMESTAMP:
                        // Create New Name With Extension And TimeStamp
                        
                        q = NewOriginalFileName.IndexOf(".");
                        NewFileNameIde = NewOriginalFileName.Substring(0, q);
                        NewFileNameExt = "";
                        if (q >= 0)
                            NewFileNameExt = NewOriginalFileName.Substring(q + 1, NewOriginalFileName.Length - (q + 1));

                        string tmsp2;

                        tmsp2 = BuildTimeStampString(DateTime.Now, "");

                        NewFileNamePart = NewFileNameIde + "-" + tmsp2 + "." + NewFileNameExt;
                        NewOriginalFullName = OriginalFileName_FullName + NewFileNamePart;

                        i = 0;
                        while (System.IO.File.Exists(NewOriginalFullName))
                        {
                            i = i + 1;
                            NewFileNamePart = NewFileNameIde + "-" + tmsp2 + "-" + i.ToString() + "." + NewFileNameExt;
                            NewOriginalFullName = OriginalFileName_FullName + NewFileNamePart;
                        }

                        TratarAppLog("INFO", 0, "Rename File to: \"" + NewFileNamePart + "\"");
                        break;
                }
            }

            try
            {
                if (Overwrite && String.Compare(Path.GetFullPath(NewOriginalFullName), fileFound.FullName, true) != 0)
                    System.IO.File.Delete(NewOriginalFullName);
                // The original keeps its folder; MoveTo only changes its name here.
                fileFound.MoveTo(NewOriginalFullName);
            }
            catch (Exception exc)
            {
                EventOcur = EventsOcurreds.ERROR; // Força a ocorrência de erro.
                ErMsg = exc.Message;
                return (false);  // Termina execução de método.
            }

            return (true); // Sem erros fora do normal por isso o executa max processamento continua.

        }


        /// <summary>
        /// Do Move no ficheiro para a directoria de destino
        /// </summary>
        /// <returns>bool</returns>
        private bool FilePerformAction_Move(FileInfo fileFound, Profile CProfile, out short EventOcur, out string ErMsg)
        {
            // Moves the file under its own name into the folder in ActionValue, with the same
            // clash policies and new-name forms as FilePerformAction_Copy. The replace policy
            // deletes the existing target first, because MoveTo can't overwrite.
            EventOcur = EventsOcurreds.NONE;  // Sem erros, faça o q é suposto e depois retorna a acção a fazer em caso de ocorrer evento se esse for o caso
            ErMsg = "";  // Sem Mensagem de Erro. Preenche se necessário acima.

            string NewFileNamePart = "";
            string NewFileNameExt = "";
            string NewFileNameIde = "";
            bool Overwrite = false;
            int i = 0;

            string NewFileName = "";

            // ActionValue is the destination folder alone, as for copy.
            string DestDir = CProfile.ActionValue;
            if (!DestDir.EndsWith("\\"))
                DestDir = DestDir + "\\";

            TratarAppLog("INFO", 0, "Move File to: \"" + DestDir + "\"");

            // Verificar se o directório de destino existe
            bool DirExists = System.IO.Directory.Exists(DestDir);
            if (!DirExists)
            {
                EventOcur = EventsOcurreds.ERROR; // Força a ocorrência de erro
                ErMsg = "Invalid Destination Directory:\" " + DestDir + "\"";
                return (false);  // Termina execução de método.
            }
            // Verificar se o ficheiro existe no directório de destino
            NewFileName = DestDir + fileFound.Name;
            if (System.IO.File.Exists(NewFileName))
            {
                TratarAppLog("INFO", 0, "Destination file already exists");
                switch (CProfile.IfDestFileExists)  // Se sim, depende do tipo de actuação, verificar valor no INT IfDestFileExists em baixo
                {
                                //1: Ignore File
                                //2: Ignore Profile
                                //3: Abort
                                //4: Replace Old File
                                //5: Create New Name
                                //6: Create New Name With Extension
                                //7: Create New Name and TimeStamp
                                //8: Create New Name With Extension and TimeStamp
                    case IFFileExistsConstVal.ABORT_PROCESSING:  // Abort Process
                            EventOcur = EventsOcurreds.FILEEXISTS;  // Força a ocorrência de evento
                            ErMsg = "Abort Processing";
                            return (false); // Termina execução de método.
                    case IFFileExistsConstVal.IGNORE_FILE: //Ignore File
                        EventOcur = EventsOcurreds.FILEEXISTS;  // Força a ocorrência de evento
                        ErMsg = "Ignore File";
                        return (false);
                    case IFFileExistsConstVal.IGNORE_THIS_PROFILE:  // Ignore Profile
                        EventOcur = EventsOcurreds.FILEEXISTS;  // Força a ocorrência de evento
                        ErMsg = "Ignore This Profile";
                        return (false);
                    case IFFileExistsConstVal.REPLACE_EXISTING_FILE: // Replace Old File
                        Overwrite = true;
                        TratarAppLog("INFO", 0, "Replaces Existing File");
                        break;
                    case IFFileExistsConstVal.RENAME_FILE_N_FILENAME: // Create New Name
                        do
                        {
                            i = i + 1;
                            NewFileNamePart = i.ToString() + "-" + fileFound.Name;
                            NewFileName = DestDir + NewFileNamePart;
                        }
                        while (System.IO.File.Exists(NewFileName));
                        TratarAppLog("INFO", 0, "New File Name: \"" + NewFileNamePart + "\"");
                        break;
                    case IFFileExistsConstVal.RENAME_FILE_FILENAME_N: // Create New Name With Extension
                        NewFileNameExt = fileFound.Extension;
                        NewFileNameIde = fileFound.Name;
                        NewFileNameIde = NewFileNameIde.Substring(0, NewFileNameIde.Length - NewFileNameExt.Length);
                        do
                        {
                            i = i + 1;
                            NewFileNamePart = NewFileNameIde + "-" + i.ToString() + NewFileNameExt;
                            NewFileName = DestDir + NewFileNamePart;
                        }
                        while (System.IO.File.Exists(NewFileName));
                        TratarAppLog("INFO", 0, "New File Name: \"" + NewFileNamePart + "\"");
                        break;

                    case IFFileExistsConstVal.RENAME_FILE_TIMESTAMP_FILENAME: // Create New Name With Extension And TimeStamp
                        string tmsp;

                        tmsp = BuildTimeStampString(DateTime.Now, "");

                        NewFileNamePart = tmsp + "-" + fileFound.Name;
                        NewFileName = DestDir + NewFileNamePart;

                        i = 0;
                        while (System.IO.File.Exists(NewFileName))
                        {
                            i = i + 1;
                            NewFileNamePart = tmsp + "-" + i.ToString() + "-" + fileFound.Name;
                            NewFileName = DestDir + NewFileNamePart;
                        }

                        TratarAppLog("INFO", 0, "New File Name: \"" + NewFileNamePart + "\"");

                        break;
                    case IFFileExistsConstVal.RENAME_FILE_FILENAME_TIMESTAMP:
                        // Create New Name With Extension And TimeStamp

                        NewFileNameExt = fileFound.Extension;
                        NewFileNameIde = fileFound.Name;
                        NewFileNameIde = NewFileNameIde.Substring(0, NewFileNameIde.Length - NewFileNameExt.Length);

                        string tmsp2;

                        tmsp2 = BuildTimeStampString(DateTime.Now, "");

                        NewFileNamePart = NewFileNameIde + "-" + tmsp2 + NewFileNameExt;
                        NewFileName = DestDir + NewFileNamePart;

                        i = 0;
                        while (System.IO.File.Exists(NewFileName))
                        {
                            i = i + 1;
                            NewFileNamePart = NewFileNameIde + "-" + tmsp2 + "-" + i.ToString() + NewFileNameExt;
                            NewFileName = DestDir + NewFileNamePart;
                        }

                        TratarAppLog("INFO", 0, "New File Name: \"" + NewFileNamePart + "\"");

                        break;                    
                }
            }


            try
            {
                if (Overwrite && String.Compare(Path.GetFullPath(NewFileName), fileFound.FullName, true) != 0)
                    System.IO.File.Delete(NewFileName);
                fileFound.MoveTo(NewFileName);
            }
            catch (Exception exc)
            {
                EventOcur = EventsOcurreds.ERROR; // Força a ocorrência de erro.
                ErMsg = exc.Message;
                return (false);  // Termina execução de método.
            }

            return (true); // Sem erros fora do normal por isso o executa max processamento continua.

        }

        /// <summary>
        /// Do Move + Rename no file to directory
        /// </summary>
        /// <returns>bool</returns>
        private bool FilePerformAction_Move_Rename(FileInfo fileFound, Profile CProfile, out short EventOcur, out string ErMsg)
        {
            // Moves the file to the folder before "<>", under the name that the pattern after it
            // produces. Clash names are split at the first dot, as in FilePerformAction_Rename.
            EventOcur = EventsOcurreds.NONE;  // Sem erros, faça o q é suposto e depois retorna a acção a fazer em caso de ocorrer evento se esse for o caso
            ErMsg = "";  // Sem Mensagem de Erro. Preenche se necessário acima.

            string NewFileNamePart = "";
            string NewFileNameIde = "";
            string NewFileNameExt = "";
            int q = 0;
            bool Overwrite = false;
            int i = 0;

            // Same "<>" layout as copy with rename.
            int p = CProfile.ActionValue.IndexOf("<>");
            string DestDir = CProfile.ActionValue.Substring(0, p);
            string RenamePatern = CProfile.ActionValue.Substring(p + 2, CProfile.ActionValue.Length - (p + 2));

            string NewFileName = "";
            string RenamedFileName = BuildNewFileName(fileFound.Name, RenamePatern);
            if (RenamedFileName.Length == 0)
            {
                EventOcur = EventsOcurreds.ERROR; // Força a ocorrência de erro
                ErMsg = "Invalid New File Name: \"" + fileFound.Name + "\"";
                return (false);
            }

            if (!DestDir.EndsWith("\\"))
                DestDir = DestDir + "\\";
            TratarAppLog("INFO", 0, "Move and Rename File to: \"" + DestDir + RenamedFileName + "\"");

            // Verificar se o directório de destino existe
            bool DirExists = System.IO.Directory.Exists(DestDir);
            if (!DirExists)
            {
                EventOcur = EventsOcurreds.ERROR; // Força a ocorrência de erro
                ErMsg = "Invalid Destination Directory:\" " + DestDir + "\"";
                return (false);  // Termina execução de método.
            }
            // Verificar se o ficheiro existe no directório de destino
            NewFileName = DestDir + RenamedFileName;
            if (System.IO.File.Exists(NewFileName))
            {
                TratarAppLog("INFO", 0, "Destination file already exists");

                switch (CProfile.IfDestFileExists)  // Se sim, depende do tipo de actuação, verificar valor no INT IfDestFileExists em baixo
                {
                                //1: Ignore File
                                //2: Ignore Profile
                                //3: Abort
                                //4: Replace Old File
                                //5: Create New Name
                                //6: Create New Name With Extension
                                //7: Create New Name and TimeStamp
                                //8: Create New Name With Extension and TimeStamp
                    case IFFileExistsConstVal.ABORT_PROCESSING:  // Abort Process
                            EventOcur = EventsOcurreds.FILEEXISTS;  // Força a ocorrência de evento
                            ErMsg = "Abort Processing";
                            return (false); // Termina execução de método.
                    case IFFileExistsConstVal.IGNORE_FILE: // Ignore File
                        EventOcur = EventsOcurreds.FILEEXISTS;  // Força a ocorrência de evento
                        ErMsg = "Ignore File";
                        return (false);
                    case IFFileExistsConstVal.IGNORE_THIS_PROFILE:  // Ignore Profile
                        EventOcur = EventsOcurreds.FILEEXISTS;  // Força a ocorrência de evento
                        ErMsg = "Ignore This Profile";
                        return (false);
                    case IFFileExistsConstVal.REPLACE_EXISTING_FILE: // Replace Old File
                        Overwrite = true;
                        TratarAppLog("INFO", 0, "Replaces Existing File");
                        break;
                    case IFFileExistsConstVal.RENAME_FILE_N_FILENAME: // Create New Name
                        do
                        {
                            i = i + 1;
                            NewFileNamePart = i.ToString() + "-" + RenamedFileName;
                            NewFileName = DestDir + NewFileNamePart;
                        }
                        while (System.IO.File.Exists(NewFileName));
                        TratarAppLog("INFO", 0, "New File Name: \"" + NewFileNamePart + "\"");
                        break;
                    case IFFileExistsConstVal.RENAME_FILE_FILENAME_N: // Create New Name With Extension

                        q = RenamedFileName.IndexOf(".");
                        NewFileNameIde = RenamedFileName.Substring(0, q);
                        NewFileNameExt = "";
                        if (q >= 0)
                            NewFileNameExt = RenamedFileName.Substring(q + 1, RenamedFileName.Length - (q + 1));

                        do
                        {
                            i = i + 1;
                            NewFileNamePart = NewFileNameIde + "-" + i.ToString() + "." + NewFileNameExt;
                            NewFileName = DestDir + NewFileNamePart;
                        }
                        while (System.IO.File.Exists(NewFileName));
                        TratarAppLog("INFO", 0, "New File Name: \"" + NewFileNamePart + "\"");
                        break;

                    case IFFileExistsConstVal.RENAME_FILE_TIMESTAMP_FILENAME: // Create New Name With Extension And TimeStamp
                        string tmsp;

                        tmsp = BuildTimeStampString(DateTime.Now, "");

                        NewFileNamePart = tmsp + "-" + RenamedFileName;
                        NewFileName = DestDir + NewFileNamePart;

                        i = 0;
                        while (System.IO.File.Exists(NewFileName))
                        {
                            i = i + 1;
                            NewFileNamePart = tmsp + "-" + i.ToString() + "-" + RenamedFileName;
                            NewFileName = DestDir + NewFileNamePart;
                        }

                        TratarAppLog("INFO", 0, "New File Name: \"" + NewFileNamePart + "\"");
                        break;
                    case IFFileExistsConstVal.RENAME_FILE_FILENAME_TIMESTAMP:
                        // Create New Name With Extension And TimeStamp

                        q = RenamedFileName.IndexOf(".");
                        NewFileNameIde = RenamedFileName.Substring(0, q);
                        NewFileNameExt = "";
                        if (q >= 0)
                            NewFileNameExt = RenamedFileName.Substring(q + 1, RenamedFileName.Length - (q + 1));

                        string tmsp2;

                        tmsp2 = BuildTimeStampString(DateTime.Now, "");

                        NewFileNamePart = NewFileNameIde + "-" + tmsp2 + "." + NewFileNameExt;
                        NewFileName = DestDir + NewFileNamePart;

                        i = 0;
                        while (System.IO.File.Exists(NewFileName))
                        {
                            i = i + 1;
                            NewFileNamePart = NewFileNameIde + "-" + tmsp2 + "-" + i.ToString() + "." + NewFileNameExt;
                            NewFileName = DestDir + NewFileNamePart;
                        }

                        TratarAppLog("INFO", 0, "New File Name: \"" + NewFileNamePart + "\"");
                        break;
                }
            }


            try
            {
                if (Overwrite && String.Compare(Path.GetFullPath(NewFileName), fileFound.FullName, true) != 0)
                    System.IO.File.Delete(NewFileName);
                fileFound.MoveTo(NewFileName);
            }
            catch (Exception exc)
            {
                EventOcur = EventsOcurreds.ERROR; // Força a ocorrência de erro.
                ErMsg = exc.Message;
                return (false);  // Termina execução de método.
            }

            return (true); // Sem erros fora do normal por isso o executa max processamento continua.
        }


        /// <summary>
        /// Do Delete do file no directory source
        /// </summary>
        /// <returns>bool</returns>
        private bool FilePerformAction_Delete(FileInfo fileFound, Profile CProfile, out short EventOcur, out string ErMsg)
        {
            // Deletes the found file. The clash policy plays no part here, and any exception
            // becomes an ERROR event carrying its message.
            EventOcur = EventsOcurreds.NONE;  // Sem erros, faça o q é suposto e depois retorna a acção a fazer em caso de ocorrer evento se esse for o caso
            ErMsg = "";  // Sem Mensagem de Erro. Preenche se necessário acima.

            TratarAppLog("INFO", 0, "Delete File");

            try
            {
                fileFound.Delete();
            }
            catch (Exception exc)
            {
                EventOcur = EventsOcurreds.ERROR; // Força a ocorrência de erro.
                ErMsg = exc.Message;
                return (false);  // Termina execução de método.
            }

            return (true); // Sem erros fora do normal por isso o executa max processamento continua.
        }


        /// <summary>
        /// Do build File name pattern
        /// </summary>
        /// <returns>string</returns>
        private string BuildNewFileName(string OldFileName, string Patern)
        {
            // Splits both the old name and the pattern at their first dot, and maps each half
            // separately through AuxBuilStringPatern; an empty pattern half keeps the old half.
            // For example, report.txt with new_*.log gives new_rt.log, because "*" copies from
            // position 4 of "report". README with pattern * gives "README.", with a bare dot. An
            // empty old name part returns an empty string.
            string s = "";
            string NewIde = "";
            int p = 0;

            p = OldFileName.IndexOf(".");
            string OldIde = (p >= 0) ? OldFileName.Substring(0, p) : OldFileName;
            string OldExt = "";
            if (p >= 0)
                OldExt = OldFileName.Substring(p + 1, OldFileName.Length - (p + 1));

            p = Patern.IndexOf(".");
            string PatIde = (p >= 0) ? Patern.Substring(0, p) : Patern;
            string PatExt = "";
            if (p >= 0)
                PatExt = Patern.Substring(p + 1, Patern.Length - (p + 1));

            if (OldIde.Length == 0)
            {
                s = "";
                return ("");
            }
            if (PatIde.Length == 0)
            {
                s = OldIde;
            }
            else
            {
                s = AuxBuilStringPatern(OldIde, PatIde);
            }

            string NewExt = "";
            if (OldExt.Length == 0)
            {
                NewExt = "";
            }
            else if (PatExt.Length == 0)
            {
                NewExt = OldExt;
            }
            else
            {
                NewExt = AuxBuilStringPatern(OldExt, PatExt);
            }

            s = s + "." + NewExt;

            return (s);
        }

        /// <summary>
        /// Do aux para Build file name pattern
        /// </summary>
        /// <returns>string</returns>
        private string AuxBuilStringPatern(string Str, string Patern)
        {
            // Characters in the pattern are kept as they are. "?" copies the character at the same
            // position, or nothing once past the end of the source. "*" copies the rest of the
            // source from that position, or nothing once past its end, and ends the pattern. For
            // example, "ab?*" applied to "xyzw" gives "abzw".
            string s = "";
            string c = "";
            for (int i = 0; i < Patern.Length; i++)
            {
                c = Patern.Substring(i, 1);
                switch (c) 
                {
                    case "?": 
                        if (i >= Str.Length)
                            continue;
                        c = Str.Substring(i, 1);
                        s = s + c;
                        continue;
                    case "*":
                        if (i < Str.Length)
                            s = s + Str.Substring(i, Str.Length - i);
                        return (s);
                }
                s = s + c;
            }
            return (s);
        }


        /// <summary>
        /// Do build TimeStamp string
        /// </summary>
        /// <returns>string</returns>
        private string BuildTimeStampString(DateTime Dt, string Separator)
        {
            // Pads each part to a fixed width and the milliseconds to three digits, so names built
            // from it sort in time order. With an empty Separator and a four-digit year, the
            // result is 17 digits: yyyyMMddHHmmssfff.
            String Dt1, Dt2, Dt3, Dt4, Dt5, Dt6, Dt7, Dt8;

            Dt1 = Dt.Year.ToString(); // yyyy
            Dt2 = Dt.Month.ToString(); // mm
            if (Dt2.Length < 2)
                Dt2 = "0" + Dt2;
            Dt3 = Dt.Day.ToString(); // dd
            if (Dt3.Length < 2)
                Dt3 = "0" + Dt3;
            Dt4 = Dt.Hour.ToString(); // hh
            if (Dt4.Length < 2)
                Dt4 = "0" + Dt4;
            Dt5 = Dt.Minute.ToString(); // Min
            if (Dt5.Length < 2)
                Dt5 = "0" + Dt5;
            Dt6 = Dt.Second.ToString(); // ss
            if (Dt6.Length < 2)
                Dt6 = "0" + Dt6;
            // Milliseconds are padded to three digits, so 7 ms becomes "007".
            Dt7 = Dt.Millisecond.ToString();
            while (Dt7.Length < 3)
                Dt7 = "0" + Dt7;

            Dt8 = Dt1 + Separator + Dt2 + Separator + Dt3 + Separator + Dt4 + Separator + Dt5 + Separator + Dt6 + Separator + Dt7;

            return (Dt8);
        }


        /// <summary>
        /// Loads GlobalConf from the program folder. LoadGlobalConfig signals failure by returning
        /// "-1" as LogFilePath. The error then goes to the log in mode 2, or to a message box
        /// otherwise, and MainExec stops.
        /// </summary>
        private bool ReadConfigGeral()
        {

            ConfFunctions CF = new ConfFunctions();

            GlobalConf = CF.LoadGlobalConfig(AppPath);
            if (GlobalConf.LogFilePath.ToString() == "-1")
            {
                string fpath = AppPath;
                if (!fpath.EndsWith("\\"))
                    fpath = fpath + "\\"; ;
                
                string fpath2 = fpath + "FPSGlb.CFG";
                if (_RMode == 2)
                {
                    // In mode 2 the start line is written here, because MainExec writes its own
                    // only after this check has succeeded.
                    TratarAppLog("INFO", 0, "Starting File Processor System Engine");
                    TratarAppLog("ERROR", 0, "Error Reading Configuration File \"" + fpath2 + "\"");
                }
                else
                {
                    MessageBox.Show("Error Reading Configuration File !" + (char)13 + fpath2, "File Processor System", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                }

                return (false);
            }

            return (true);
        }

        /// <summary>
        /// Loads Profile_List and first reads the header's ID as a status. A general or format
        /// error, or zero or FileNotFound meaning no profiles, each end with a message and with ID
        /// reset to 0. Otherwise ID is the profile count, and at least one entry from 1 to that
        /// count must be active.
        /// </summary>
        private bool ReadConfigProfiles()
        {

            ConfFunctions CF = new ConfFunctions();

            Int16 PCount;
            Int16 ctl;
            bool Active_Profiles_Exist;     


            Profile_List = CF.LoadProfiles(AppPath);
            switch (Profile_List[0].ID)
            {
                case ConfigStatusValues.FileGeneralError:
                case ConfigStatusValues.FileFormatError:
                    string fpath = AppPath;
                    if (!fpath.EndsWith("\\"))
                        fpath = fpath + "\\";
                    string fpath2 = fpath + "FPSPrf.CFG";

                    if (_RMode == 2)
                    {
                        TratarAppLog("ERROR", 0, "Error Reading Profiles Configuration File \"" + fpath2 + "\"");
                    }
                    else
                    {
                        MessageBox.Show("Error Reading Profiles Configuration File !" + (char)13 + fpath2, "File Processor System", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                    }

                    // Resetting ID to 0 leaves a header that reads as an empty list to any later
                    // loop.
                    Profile_List[0].ID = 0;

                    return (false);
                default:
                    // Zero and FileNotFound both mean there is nothing to run. The line goes to
                    // the log in every mode, and the box appears only outside mode 2.
                    if ((Profile_List[0].ID == 0) || (Profile_List[0].ID == ConfigStatusValues.FileNotFound)) // Não tem perfis configurados
                    {
                        if (_RMode != 2)
                        {
                            MessageBox.Show("File Processor System don't have any configured profiles", "File Processor System", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                        }
                        TratarAppLog("INFO", 0, "File Processor System don't have any configured profiles");
                        Profile_List[0].ID = 0;
                        return (false);
                    }
                    break;
            }


            PCount = Profile_List[0].ID;
            Active_Profiles_Exist = false;
            // Stops at the first active entry. MainExec skips the inactive ones again when it runs
            // the profiles.
            for (ctl = 1; ctl <= PCount; ctl++)
            {
                if (Profile_List[ctl].active)
                {
                    Active_Profiles_Exist = true;
                    break;
                }
            }

            if (!Active_Profiles_Exist)
            {
                if (_RMode != 2)
                {
                    MessageBox.Show("File Processor System don't have any Active profiles", "File Processor System", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                }
                TratarAppLog("INFO", 0, "File Processor System don't have any Active profiles");
                return (false);
            }

            return (true);
        }


        
        /// <summary>
        /// Tratar LOG para:
        /// 1 - Ficheiro temporário (FPSlgtmp.FPT)
        /// 2 - LOG File
        /// </summary>
        /// <param name="MsgType">Tipo de mensagem a escrever</param>
        /// <param name="MsgID">ID da Mensagem</param>
        /// <param name="MsgText">Texto da mensagem a escrever</param>
        [System.Reflection.ObfuscationAttribute(Exclude = true, Feature = "-non-public methods")]
        public void TratarAppLog(string MsgType, Int16 MsgID, string MsgText)
        {
            // Every message goes to the temporary file first, so the live view sees it even when
            // the log file is off or failing. When the log file write fails, an error line naming
            // LogFile goes to the temporary file only. Outside mode 2 a warning box is also shown,
            // once for each failed message.
            string LogLine;

            // Gerar a string de Log
            LogLine = GerarLinhaLog(MsgType, MsgID, MsgText);


            // Escrever em ficheiro temporário
            WriteTMPFile(LogLine);

            // Escrever em Ficheiro de Logs:
            if (GlobalConf.WriteToLogFile)
            {
                bool writerOK = WriteLogFile(LogLine);
                if (!writerOK)
                {
                    string LogFileAux = LogFile;


                    // This line goes only to the temporary file. Passing it through TratarAppLog
                    // would try the failing log file again.
                    LogLine = GerarLinhaLog("ERROR", 0, "Invalid Log File! \"" + LogFileAux + "\"");
                    WriteTMPFile(LogLine);

                    if (_RMode != 2)
                    {
                        MessageBox.Show("Invalid Log File!" + (char)13 + LogFileAux, "File Processor System", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                    }
                }

                return;
            }
            return;
        }

        /// <summary>
        /// Prepara a string correspondente ao log
        /// </summary>
        /// <param name="MsgType">Tipo de mensagem a escrever</param>
        /// <param name="MsgID">ID da Mensagem</param>
        /// <param name="MsgText">Texto da mensagem a escrever</param>
        [System.Reflection.ObfuscationAttribute(Exclude = true, Feature = "-non-public methods")]
        public string GerarLinhaLog(string MsgType, Int16 MsgID, string MsgText)
        {
            // Builds "yyyy-MM-dd <time> >> TYPE: text", with the time in the current culture's
            // long time format. A BLANK type returns the text alone, which MainExec uses for its
            // separator line.
            string p1 = "", p2 = "", p3 = "";
            string LogLine = "";

            if (MsgType != "BLANK")
            {
                String y = "", m = "", d = "", s="";

                y = DateTime.Now.Year.ToString();
                m = DateTime.Now.Month.ToString();
                d = DateTime.Now.Day.ToString();
                if (m.Length < 2)
                    m = "0" + m;
                if (d.Length < 2)
                    d = "0" + d;
                s = y + "-" + m + "-" + d;

                p3 = DateTime.Now.ToLongTimeString();

                p1 = s + " " + p3;
                p1 = p1 + " >> " + MsgType + ": ";

                p2 = p1 + MsgText;
            }
            else
                p2 = MsgText;

            LogLine = p2;

            return (LogLine);
        }

        /// <summary>
        /// Escreve uma nova linha no ficheiro FPSlgtmp.FPT que serve para
        /// leitura e apresentação de LOG em tempo de execução.
        /// </summary>
        /// <param name="LogLineStr">Texto da linha a escrever</param>
        [System.Reflection.ObfuscationAttribute(Exclude = true, Feature = "-non-public methods")]
        public void WriteTMPFile(string LogLineStr)
        {
            // The temporary file always lives in the executable's folder, apart from the
            // configured log file. It is the same file that InitReadTMPFile trims and reads.
            string Path = Application.StartupPath;

            if (!Path.EndsWith("\\"))
                Path = Path + "\\";

            string LogFileTMP = Path + "FPSlgtmp.FPT";

            // Escrever em ficheiro Temporario de Logs ("FPSlgtmp.FPT")
            bool TryAgain = true;

            // The append is retried every second for as long as an IOException occurs, or the
            // file is read-only while InitReadTMPFile reads it, with no upper limit. Any other
            // exception goes to the caller. The writer is closed even when a write fails, so its
            // own handle does not keep the next try out.
            while (TryAgain)
            {
                try
                {
                    using (StreamWriter LogTMPFile = File.AppendText(LogFileTMP))
                    {
                        LogTMPFile.WriteLine(LogLineStr);
                        LogTMPFile.Flush();
                        LogTMPFile.Close();
                    }

                    TryAgain = false;
                }
                catch (IOException)
                {
                    System.Threading.Thread.Sleep(1000);
                    continue;
                }
                catch (UnauthorizedAccessException)
                {
                    if ((File.GetAttributes(LogFileTMP) & FileAttributes.ReadOnly) == 0)
                        throw;
                    System.Threading.Thread.Sleep(1000);
                    continue;
                }
                break;
            }
        }


        /// <summary>
        /// Escreve uma nova linha no ficheiro de Log
        /// Retorna true ou false consoante o resultado
        /// </summary>
        /// <param name="LogLineStr">Texto da linha a escrever</param>
        [System.Reflection.ObfuscationAttribute(Exclude = true, Feature = "-non-public methods")]
        public bool WriteLogFile(string LogLineStr) 
        {
            string LogFile_aux = LogFile;

            if (LogFile_aux.Length == 0)
                return (false);

            // A missing folder returns false before any write is tried. AppendText creates the
            // file itself when it doesn't exist yet.
            string LogPath = Path.GetDirectoryName(LogFile_aux);
            bool dirExists = Directory.Exists(LogPath);
            if (!dirExists)
                return (false);


            bool TryAgain = true;
            // This uses the same one-second retry on an IOException as WriteTMPFile. It returns
            // false only when the log file name is empty or its folder does not exist, and those
            // checks happen before any write is tried.
            while (TryAgain)
            {
                try
                {
                    using (StreamWriter LogFile1 = File.AppendText(LogFile_aux))
                    {
                        LogFile1.WriteLine(LogLineStr);
                        LogFile1.Flush();
                        LogFile1.Close();
                    }

                    TryAgain = false;
                }
                catch (IOException)
                {
                    System.Threading.Thread.Sleep(1000);
                    continue;
                }
                break;
            }
            return (true);
        }


        /// <summary>
        /// Lê o ficheiro .FPT de Log das operações do FPS
        /// </summary>
        /// <param name="LView_Log">ListView onde mostrar o ficheiro de Log</param>
        /// <param name="AutoScroll">Efectua AutoScroll no controlo de ListView</param>
        /// <returns>
        /// True se OK
        /// False se erro
        /// </returns>
        public bool InitReadTMPFile(ListView LView_Log, bool AutoScroll)
        {
            // Loads the whole temporary log into the list view and leaves a reader open at its end
            // for ReadNextTMPFile. Returns false for a null view or a missing file; otherwise it
            // returns true.
            if (LView_Log == null)
            {
                return (false);
            }


            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            string Path = Application.StartupPath;
            Int64 Total = 0;

            Int64 i;
            Int64 j;
            string[] arr;
            string[] arr2;

            if (!Path.EndsWith("\\"))
                Path = Path + "\\";

            string LogFileTMP = Path + "FPSlgtmp.FPT";
            FileInfo Finfo = new FileInfo(LogFileTMP);
            if (!Finfo.Exists)
            {
                return (false);
            }

            // Remover linhas a partir das ultimas 20000 que estão no ficheiro
            Finfo.IsReadOnly = true;

            // The file was just set to read-only, so WriteTMPFile's writers wait in their retry
            // loop while it is read and trimmed. Both paths below clear the flag again.
            arr = new string[0];

            int TotalLinhas = 0;
            bool TryAgain = true;
            // ReadAllLines is retried every second for as long as it raises an IOException.
            while (TryAgain)
            {
                try
                {
                    arr = File.ReadAllLines(LogFileTMP);
                    TotalLinhas = arr.Length;

                    TryAgain = false;

                }
                catch (IOException)
                {
                    System.Threading.Thread.Sleep(1000);
                    continue;
                }
                break;
            }


            // Keeps only the newest TMP_LOG_FILE_MAX_LINES lines. With that limit at N and N + 5
            // lines in the file, indexes 5 to N + 4 are copied and the first five lines are
            // dropped before the file is rewritten.
            if (TotalLinhas > ProgramConst.TMP_LOG_FILE_MAX_LINES)
            {
                arr2 = new string[ProgramConst.TMP_LOG_FILE_MAX_LINES];
                j = 0;
                for (i = (TotalLinhas - ProgramConst.TMP_LOG_FILE_MAX_LINES); i <= (TotalLinhas - 1); i++)
                {
                    arr2[j] = arr[i];
                    j = j + 1;
                }
                // Read-only is cleared first because the file can't be rewritten while it is
                // read-only.
                Finfo.IsReadOnly = false;
                File.WriteAllLines(LogFileTMP, arr2);
            }


            Finfo.IsReadOnly = false;
            string linha = "";
            // The stream is opened for reading with FileShare.ReadWrite and kept in the fields, so
            // WriteTMPFile can append meanwhile and ReadNextTMPFile later reads only the new
            // lines.
            TMP_LOGFile_Stream = new FileStream(LogFileTMP, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            TMP_LOG_File_is_open = true;
            TMP_LOGFile_Reader = new StreamReader(TMP_LOGFile_Stream);

            // Reads to the current end of the file. The reader keeps its position there for
            // ReadNextTMPFile.
            while ((linha = TMP_LOGFile_Reader.ReadLine()) != null)
            {
                LView_Log.Items.Add(linha);
                Total++;
            }

            // Selecting the last item and scrolling to it keeps the newest line in view.
            if (AutoScroll && LView_Log.Items.Count > 0)
            {
                LView_Log.Items[LView_Log.Items.Count - 1].EnsureVisible();
                LView_Log.Items[LView_Log.Items.Count - 1].Selected = true;
            }

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            return (true);
        }

        /// <summary>
        /// Lê a continuação do ficheiro .FPT de Log das operações do FPS
        /// </summary>
        /// <param name="LView_Log">ListView onde mostrar o ficheiro de Log</param>
        /// <param name="AutoScroll">Efectua AutoScroll no controlo de ListView</param>
        public void ReadNextTMPFile(ListView LView_Log, bool AutoScroll)
        {
            // Reads whatever was appended since the last read, using the reader that
            // InitReadTMPFile left open. Calls made before that, or with a null view, do nothing.
            // The lines are added to the items already in the view.
            if (LView_Log == null)
                return;

            if (!TMP_LOG_File_is_open)
                return;

            string linha = "";

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            while ((linha = TMP_LOGFile_Reader.ReadLine()) != null)
            {
                LView_Log.Items.Add(linha);
            }

            if (AutoScroll && LView_Log.Items.Count > 0)
            {
                LView_Log.Items[LView_Log.Items.Count - 1].EnsureVisible();
                LView_Log.Items[LView_Log.Items.Count - 1].Selected = true;
            }

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

            return;
        }

        /// <summary>
        /// Método para fechar o ficheiro .FPT de Log das operações do FPS aberto anteriormente
        /// </summary>
        public void CloseTMPFile()
        {
            // Closes the reader and its stream. The open flag is left set, so ReadNextTMPFile must
            // not be called again until InitReadTMPFile has reopened the reader.
            if (!TMP_LOG_File_is_open)
                return;

            TMP_LOGFile_Reader.Close();
            TMP_LOGFile_Stream.Close();
            TMP_LOGFile_Reader.Dispose();
            TMP_LOGFile_Stream.Dispose();

            return;
        }

    }
}
