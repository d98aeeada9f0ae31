/*
 * Defines the Int16 codes and display labels for file conditions: which file property is tested
 * (ConditionsConstVal), which comparison is applied (ConditionsOperConstVal) and what kind of
 * value it is compared with (ConditionsValTypeConstVal). Each Val class has a Desc twin with the
 * same member names, so a code and its label are reached by one name. For example,
 * ConditionsConstVal.FILE_SIZE is 3 and ConditionsConstDesc.FILE_SIZE is "File Size". Within each
 * class the codes run from 0 without gaps, so they could serve as zero-based positions in an
 * ordered list of the labels.
 */
using System;

namespace FilesProcessor
{
    /// <summary>
    /// Property codes 0 to 4 follow the Conditions table in Configuration.cs. Codes 0 to 2 are the
    /// date and time properties, and 3 and 4 are size and contents.
    /// </summary>
    public static class ConditionsConstVal
    {
        public const Int16 FILE_DATE = 0;                                       //FILEDATE
        public const Int16 FILE_TIME = 1;                                       //FILETIME
        public const Int16 FILE_DATETIME = 2;                                   //FILEDATETIME
        public const Int16 FILE_SIZE = 3;                                       //FILESIZE
        public const Int16 FILE_CONTENTS = 4;                                   //FILECONTENS
    }

    /// <summary>
    /// Labels keyed by the same names as ConditionsConstVal. Editing a label here changes no code
    /// value.
    /// </summary>
    public static class ConditionsConstDesc
    {
        public const string FILE_DATE = "File Date";                              //FILEDATE
        public const string FILE_TIME = "File Time";                              //FILETIME
        public const string FILE_DATETIME = "File Date Time";                     //FILEDATETIME
        public const string FILE_SIZE = "File Size";                              //FILESIZE
        public const string FILE_CONTENTS = "File Contens";                       //FILECONTENS
    }

    /// <summary>
    /// Comparison codes 0 to 7: codes 0 to 5 are ordering comparisons, and 6 and 7 are contains
    /// tests.
    /// </summary>
    public static class ConditionsOperConstVal
    {
        public const Int16 EQUALS = 0;                                          //EQUAL
        public const Int16 NOT_EQUAL = 1;                                       //NOTEQUAL
        public const Int16 LESS = 2;                                            //LESS
        public const Int16 LESS_EQUAL = 3;                                      //LESSEQUAL
        public const Int16 GREATER = 4;                                         //GREATER
        public const Int16 GREATER_EQUAL = 5;                                   //GREATEREQUAL
        public const Int16 FILE_CONTAIN = 6;                                    //FILECONTAIN
        public const Int16 FILE_NOT_CONTAIN = 7;                                //FILENOTCONTAIN
    }

    /// <summary>
    /// Each label is a verb phrase, so it reads between a property label and a value, as in "File
    /// Size" "is less than" followed by a size.
    /// </summary>
    public static class ConditionsOperConstDesc
    {

        public const string EQUALS = "is equal to";                                     //EQUAL
        public const string NOT_EQUAL = "is not equal to";                              //NOTEQUAL
        public const string LESS = "is less than";                                      //LESS
        public const string LESS_EQUAL = "is less than or equal to";                    //LESSEQUAL
        public const string GREATER = "is greater than";                                //GREATER
        public const string GREATER_EQUAL = "is greater than or equal to";              //GREATEREQUAL
        public const string FILE_CONTAIN = "contain";                                   //FILECONTAIN
        public const string FILE_NOT_CONTAIN = "does not contain";                      //FILENOTCONTAIN
    }

    /// <summary>
    /// Value-type codes 0 to 17 fall into the five groups of the Configuration.cs table: 0-3 date,
    /// 4-7 time, 8-11 date and time, 12-15 size units and 16-17 text. Inside each of the three date
    /// and time groups the order is specified value, current value, current plus, current minus.
    /// The group start plus 0 to 3 therefore picks the variant; for example, CURTIME_MINUS is 4 + 3
    /// = 7.
    /// </summary>
    public static class ConditionsValTypeConstVal
    {
        public const Int16 SPECIFIED_DATE = 0;                                 //DATE
        public const Int16 CURDATE = 1;                                        //CURDATE
        public const Int16 CURDATE_PLUS = 2;                                   //CURDATE+
        public const Int16 CURDATE_MINUS = 3;                                  //CURDATE-
        public const Int16 SPECIFIED_TIME = 4;                                 //TIME
        public const Int16 CURTIME = 5;                                        //CURTIME
        public const Int16 CURTIME_PLUS = 6;                                   //CURTIME+
        public const Int16 CURTIME_MINUS = 7;                                  //CURTIME-
        public const Int16 SPECIFIED_DATETIME = 8;                             //DATETIME
        public const Int16 CURDATETIME = 9;                                    //CURDATE+CURTIME
        public const Int16 CURDATETIME_PLUS = 10;                              //CURDATE+CURTIME+
        public const Int16 CURDATETIME_MINUS = 11;                             //CURDATE+CURTIME-
        /// <summary>
        /// Size units in increasing order, from bytes at 12 to GB at 15. The codes are sequence
        /// numbers, not the unit multipliers.
        /// </summary>
        public const Int16 BYTES = 12;                                         //BYTES
        public const Int16 KB = 13;                                            //KB
        public const Int16 MB = 14;                                            //MB
        public const Int16 GB = 15;                                            //GB
        /// <summary>
        /// The two forms of a contents value. The ASCII tip in MsgStrings.cs asks for numeric codes
        /// separated by ";".
        /// </summary>
        public const Int16 TEXT = 16;                                          //TEXT
        public const Int16 ASCII = 17;                                         //ASCII
    }

    /// <summary>
    /// The plus and minus labels end in the sign, so an amount such as a number of days can follow
    /// the label.
    /// </summary>
    public static class ConditionsValTypeConstDesc
    {
        public const string SPECIFIED_DATE = "Date";                                           //DATE
        public const string CURDATE = "Current Date";                                          //CURDATE
        public const string CURDATE_PLUS = "Current Date +";                                   //CURDATE+
        public const string CURDATE_MINUS = "Current Date -";                                  //CURDATE-
        public const string SPECIFIED_TIME = "Time";                                           //TIME
        public const string CURTIME = "Current Time";                                          //CURTIME
        public const string CURTIME_PLUS = "Current Time +";                                   //CURTIME+
        public const string CURTIME_MINUS = "Current Time -";                                  //CURTIME-
        public const string SPECIFIED_DATETIME = "Date Time";                                  //DATETIME
        public const string CURDATETIME = "Current Date Time";                                 //CURDATE+CURTIME
        public const string CURDATETIME_PLUS = "Current Date Time +";                          //CURDATE+CURTIME+
        public const string CURDATETIME_MINUS = "Current Date Time -";                         //CURDATE+CURTIME-
        public const string BYTES = "Bytes";                                                   //BYTES
        public const string KB = "KB";                                                         //KB
        public const string MB = "MB";                                                         //MB
        public const string GB = "GB";                                                         //GB
        public const string TEXT = "Text";                                                     //TEXT
        public const string ASCII = "ASCII";                                                   //ASCII
    }
}
