/*
 * Collects the fixed English texts the program shows. Msg_Text holds form captions, validation
 * errors, tips, labels and prompts, and LogMessages holds the entry-type tags, separators and
 * phrases for the log. Every member is a const string, so each use is compiled in as a literal. A
 * change takes effect only after whatever references it is rebuilt.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;
using System.Management;


namespace FilesProcessor
{
    //Text used in Messages
    public static class Msg_Text
    {
        //Application Text
        public const string APP_NAME = "File Processor System";

        //Forms
        public const string FORMS_TEXT = "File Processor System";
        
        //MessageBox
        public const string DIALOG_BOX_TEXT = "File Processor System";

        /// <summary>
        /// Validation messages for the global settings: the log file name, its directory and the
        /// cycle interval.
        /// </summary>
        public const string INVALID_LOGFILE = "Invalid Log File Name";
        public const string LOGFILE_DIR_NOT_FOUND = "Log File Directory Not Found";
        public const string INVALID_CYCLEPROCESSING_INTERVAL = "Invalid Cycle Processing Interval";
        public const string QUESTION_CONTINUE = "Continue ?";



        //Forms
        public const string FRM_CONFIGURATION = "Configuration";
        public const string FRM_EDIT_PROFILE = "Edit Profile";
        public const string FRM_EDIT_CONDITION = "Edit Condition";
        public const string FRM_EDIT_FILENAME_PATTERN = "File Name Pattern";

        //EditProfile
        public const string INVALID_PROFILE_DESC = "Invalid Profile Description !";
        /// <summary>
        /// Working-directory errors are split into an unusable value and a directory that does not
        /// exist.
        /// </summary>
        public const string INVALID_WORK_DIR = "Invalid Working Directory !";
        public const string INVALID_WORK_DIR_NOT_FOUND = "Working Directory not found !";
        public const string INVALID_FILENAME_PATTERN = "Invalid File Name Pattern";

        /// <summary>
        /// Confirmation questions asked before deleting a profile, a file name pattern or a
        /// condition.
        /// </summary>
        public const string DEL_PROFILE = "Delete Profile?";
        public const string DEL_FILETYPE = "Delete File Name Pattern?";
        public const string DEL_CONTION = "Delete Condition?";
        public const string INVALID_CONDITION = "Invalid Condition !";



        //Condition Values
        public const string INVALID_NDAYS = "Invalid number of days !";
        public const string INVALID_NDAYS_TIME = "Invalid number of days or time !";
        public const string INVALID_FILE_SIZE = "Invalid file size !";
        public const string INVALID_TEXT = "Invalid Text !";
        public const string INVALID_ASCII = "Invalid ASCII Code !";

        /// <summary>
        /// One tip per kind of value entry, following the date, days, time, date-time, size, text
        /// and ASCII groups of the condition value types.
        /// </summary>
        public const string TIP_INDICATE_DATE = "Indicate Date";
        public const string TIP_INDICATE_NDAYS = "Indicate Number of days";
        public const string TIP_INDICATE_TIME = "Indicate Time";
        public const string TIP_INDICATE_DATETIME = "Indicate Date and Time";
        public const string TIP_INDICATE_NDAYSANDTIME = "Indicate Number of days and Number of Hours:Minutes:Seconds";
        public const string TIP_INDICATE_SIZE = "Indicate Size";
        public const string TIP_INDICATE_TXT = "Indicate Text";
        /// <summary>
        /// The example 13;10 shows the expected format: decimal codes joined by semicolons.
        /// </summary>
        public const string TIP_INDICATE_ASCCII = "Indicate ASCII Code(s) separated by \";\". Exemple: 13;10 = Carriage Return Line Feed.";

        /// <summary>
        /// Plain words and unit names. HOURS_MINUTES_SECONDS gives the layout that
        /// TIP_INDICATE_NDAYSANDTIME asks for.
        /// </summary>
        public const string AND = "And";
        public const string DAYS = "Days";
        public const string HOURS = "Hours";
        public const string MINUTES = "Minutes";
        public const string SECONDS = "Seconds";
        public const string HOURS_MINUTES_SECONDS = "Hours:Minutes:Seconds";


        //EditConfiguration
        public const string INVALID_ACTION = "Invalid Action !";
        public const string INVALID_ACTION_FILENAME = "Invalid File Name !";
        public const string INVALID_DESTINATION_DIR = "Invalid Destination Directory !";
        public const string INVALID_DESTINATION_DIR_NOT_FOUND = "Destination Directory not found !";
        /// <summary>
        /// The escaped quotes make the option name appear in quotation marks in the shown text.
        /// </summary>
        public const string INVALID_IF_ERROR_OCURRS = "Invalid \"If Error Ocurrs\" Option !";
        public const string INVALID_IF_DEST_FILE_EXISTS = "Invalid \"If Destination File Exists\" Option !";

        
        /// <summary>
        /// Read and write errors for the global and profiles configuration files, whose names
        /// ProgramConst holds.
        /// </summary>
        public const string ERROR_READING_GLOBAL_CONF_FILE = "Error Reading Configuration File !";
        public const string ERROR_WRITING_GLOBAL_CONF_FILE = "Error Writing Configuration File !";
        public const string ERROR_WRITING_PROFILES_CONF_FILE = "Error Writing Profiles Configuration File !";
        public const string ERROR_READING_PROFILES_CONF_FILE = "Error Reading Profiles Configuration File !";

        //Licence
        public const string ERROR_SAVING_LICENCE = "Error Saving Licence!";
        public const string ERROR_LOADING_LICENCE = "Error Loading Licence!";
        public const string MSG_LICENCE_THANK_YOU_REG = "Thank you for Registering. Please restart this program to apply registration";


        public const string NEED_ADMIN_RIGHTS_CONTINUE = "File Processor System Needs Admin Rights. Continue ?";
        

    }



    //Messages used in LOG File
    public static class LogMessages
    {


        /// <summary>
        /// Fixed dash line for separating one session from the next.
        /// </summary>
        public const string LOG_SESSION_SEPARATOR = "----------------------------------------------------------------------------------------------------------------------------";
        public const string MSG_AND = "And";
        /// <summary>
        /// LOG_SEPARATOR "&gt;&gt;" and MSG_ACTION_SEPARATOR "=&gt;" differ, so the two kinds of
        /// break read differently in the log.
        /// </summary>
        public const string LOG_SEPARATOR = ">>";


        /// <summary>
        /// Entry-type tags. BLANK is a third kind beside INFO and ERROR.
        /// </summary>
        public const string MSGTYPE_BLANK = "BLANK";
        public const string MSGTYPE_INFO = "INFO";
        public const string MSGTYPE_ERROR = "ERROR";


        /// <summary>
        /// Separate info texts for a run with no profiles at all and for one whose profiles exist
        /// but none is active.
        /// </summary>
        public const string MSG_INFO_APP_DONT_HAVE_PROFILES = "File Processor System don't have any configured profiles";
        public const string MSG_INFO_APP_DONT_HAVE_ACTIVE_PROFILES = "File Processor System don't have any Active profiles";

        /// <summary>
        /// Log counterparts of the Msg_Text reading errors, without the trailing " !", as is
        /// MSG_ERROR_READING_GLOBAL_CONF_FILE at the end.
        /// </summary>
        public const string MSG_ERROR_READING_PROFILES_CONF_FILE = "Error Reading Profiles Configuration File";
        public const string MSG_INVALID_LOG_FILE = "Invalid Log File!";

        /// <summary>
        /// Mode labels. Only the service label ends in " - ", so more text is joined directly after
        /// it.
        /// </summary>
        public const string MSG_APP_ENGINE_MODE_RUN_AS_SERVICE = "MODE: Run as Service - ";
        public const string MSG_APP_ENGINE_MODE_MANUAL = "MODE: Manual";
        public const string MSG_APP_ENGINE_MODE_AUTOSTART = "MODE: Auto Start";


        /// <summary>
        /// Engine lifecycle entries, in start, started and stopped order.
        /// </summary>
        public const string MSG_STARTING_APP_ENGINE = "Starting File Processor System Engine";
        public const string MSG_STARTING_APP_ENGINE_STARTED = "File Processor System Engine Started";     
        public const string MSG_APP_ENGINE_STOPPED = "File Processor System Engine Stopped"; 

        /// <summary>
        /// MSG_STARTING_SES_WITH_THE_PROFILE ends with a colon, as do several entries below, so a
        /// value such as a profile name or a path follows it.
        /// </summary>
        public const string MSG_READING_PROFILES_CONF_FILE = "Reading Profiles Configuration File";
        public const string MSG_PROFILES_CONF_FILE_OK = "Profiles Configuration File is OK";
        public const string MSG_STARTING_SES_WITH_THE_PROFILE = "Starting Session with the Profile:";

        
        public const string MSG_PROCESSING_ABORTED = "Processing Aborted";


        public const string MSG_INVALID_WORKDIR = "Invalid Working Directory:";
        public const string MSG_INVALID_DESTDIR = "Invalid Destination Directory:";
        public const string MSG_FILE_EXISTS = "File already exists";
        public const string MSG_DEST_FILE_EXISTS = "Destination file already exists";
        /// <summary>
        /// MSG_ALL_SUBDIRS keeps a trailing space, so the next word can be joined without adding
        /// one.
        /// </summary>
        public const string MSG_SEARCHING_FILES_MATCH_ALLCONDITIONS_IN_DIR = "Searching for files that match all conditions in directory:";
        public const string MSG_ALL_SUBDIRS = "All Subdirectories ";
        public const string MSG_FILE = "File";
        public const string MSG_MATCH_ALLCONDITIONS = "Match All Conditions";
        

        /// <summary>
        /// One text per action code in ActionsConstVal, with MSG_NO_ACTION_PERFORMED standing for
        /// NOTHING. Texts ending in a colon take the target path or name, while MSG_DELETE_FILE
        /// takes none.
        /// </summary>
        public const string MSG_APPLYING_ACTION = "Applying Action";
        public const string MSG_NO_ACTION_PERFORMED = "No Action Performed";
        public const string MSG_ACTION_SEPARATOR = "=>";
        public const string MSG_COPY_FILE_TO = "Copy File to:";
        public const string MSG_RENAME_FILE_TO = "Rename File to:";
        public const string MSG_COPY_RENAME_FILE_TO = "Copy and Rename File to:";
        public const string MSG_RENAME_ORIGINAL_FILE_TO = "Rename Original File to:";
        public const string MSG_MOVE_FILE_TO = "Move File to:";
        public const string MSG_MOVE_RENAME_FILE_TO = "Move and Rename File to:";
        public const string MSG_DELETE_FILE = "Delete File";

        /// <summary>
        /// The rename layouts have no text of their own. The two entries ending in a colon carry
        /// the new name instead.
        /// </summary>
        public const string MSG_ABORT_PROCESSING = "Abort Processing";
        public const string MSG_IGNORE_FILE = "Ignore File";
        public const string MSG_IGNORE_THIS_PROFILE = "Ignore This Profile";
        public const string MSG_ACTION_REPLACE_EXISTING_FILE = "Replaces Existing File";
        public const string MSG_ACTION_COPY_FILE_WITH_NEW_NAME_TO = "Copy File With New Name:";
        public const string MSG_NEW_FILE_NAME = "New File Name:";

        public const string MSG_FILE_SUCCESSFULLY_PROCESSED = "File Successfully Processed";


        /// <summary>
        /// The text holds no count, so any number has to be joined to it.
        /// </summary>
        public const string MSG_N_FILES_PROCESSED = "Files Processed";


        public const string MSG_ERROR_OCCURRED = "Error Occurred";

        public const string MSG_ERROR_READING_GLOBAL_CONF_FILE = "Error Reading Configuration File";

    }


   


    
}
