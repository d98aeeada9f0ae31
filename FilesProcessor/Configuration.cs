/*
 * Holds the global settings record and the shared constant sets for config file names, status
 * codes, event codes, edit modes and command-line switches. GlobalConfigStruct is a serializable
 * value type, so assigning it copies every field. The static classes hold only const members.
 */
using System;
using System.Windows.Forms;

namespace FilesProcessor
{
    //Processing Status
    //1: Ok
    //-1: General Error
    //-100: File General Error
    //-101: File Not Found

    //Conditions
    //0:FileDate
    //1:FileTime
    //2:FileDateTime
    //3:FileSize
    //4:FileContens

    //0:DATE	
    //1:CURDATE	
    //2:CURDATE+
    //3:CURDATE-

    //4:TIME	
    //5:CURTIME	
    //6:CURTIME+	
    //7:CURTIME-

    //8:DATETIME
    //9:CURDATE+CURTIME
    //10:CURDATE+CURTIME+
    //11:CURDATE+CURTIME-

    //12: bytes
    //13: kb
    //14: mb
    //15: gb

    //16: TEXT
    //17: ASCII

    [System.Serializable]
    public struct GlobalConfigStruct
    {
        //Running
        public Int16 RunAtSystemStartup;
        public Boolean StartsMinimized;

        //Auto Log
        public Boolean WriteToLogFile;
        public string LogFilePath;
        public Boolean OneLogFilePerDay;


        public Int16 RunMode;
        public Boolean ExitAfterProcessing;


        /// <summary>
        /// CicleProcessingInterval is an Int16 unit code kept beside the number in
        /// CicleProcessingIntervalVal. The CicleProcessingInterval class in Enums.cs defines 0 =
        /// seconds, 1 = minutes and 2 = hours.
        /// </summary>
        public Boolean CicleProcessing;
        public Int16 CicleProcessingIntervalVal;
        public Int16 CicleProcessingInterval;

    }

    public static class ProgramConst
    {
        /// <summary>
        /// These are bare file names with no directory part, so they resolve against whatever base
        /// path they are combined with, or the current directory.
        /// </summary>
        public const string CONFIGFILE_GLOBAL = "FPSGlb.CFG";
        public const string CONFIGFILE_PROFLES = "FPSPrf.CFG";
        public const string DEFAULT_LOG_FILE = "fps.log";
        public const string TMP_LOG_FILE = "FPSlgtmp.FPT";
        /// <summary>
        /// Line limit for the temporary log file. It is declared int, while the other numeric
        /// constants in this file are Int16.
        /// </summary>
        public const int TMP_LOG_FILE_MAX_LINES = 20000;
        public const string CONFIG_SEPARATOR_CHARS = "<>";
    }

    /// <summary>
    /// OK is positive 1 and every error is negative, with the file errors grouped from -100
    /// downward. A sign test is enough to split success from failure.
    /// </summary>
    public static class ConfigStatusValues
    {
        public const Int16 OK = 1;
        public const Int16 GeneralError = -1;
        public const Int16 FileGeneralError = -100;
        public const Int16 FileNotFound = -101;
        public const Int16 FileFormatError = -102;
    }

    public static class EventsOcurreds
    {
        /// <summary>
        /// NONE is -1, so both real event codes are positive.
        /// </summary>
        public const Int16 NONE = -1;
        public const Int16 ERROR = 1;
        public const Int16 FILEEXISTS = 2;
    }

    public static class EditModes
    {
        /// <summary>
        /// The modes start at 1, so a default Int16 value of 0 matches neither ADD nor EDIT.
        /// </summary>
        public const Int16 ADD = 1;
        public const Int16 EDIT = 2;
    }

    public static class FP_Controler_Args
    {
        /// <summary>
        /// Every switch is upper case and begins with "-".
        /// </summary>
        public const string ADD_STARTUP_ALL_USERS = "-ADD_STARTUP_ALL_USERS";
        public const string DEL_STARTUP_ALL_USERS = "-DEL_STARTUP_ALL_USERS";
        public const string INSTALL_FP_SERVICE = "-INSTALL_FP_SERVICE";
        public const string UNINSTALL_FP_SERVICE = "-UNINSTALL_FP_SERVICE";
        public const string START_FP_SERVICE = "-START_FP_SERVICE";
        public const string STOP_FP_SERVICE = "-STOP_FP_SERVICE";
    }




}
