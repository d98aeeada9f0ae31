/*
 * Supplies Int16 codes and labels for the cycle interval unit and for the two policies chosen when
 * a destination file already exists or an error occurs. The Val and Desc classes share member
 * names. The error policy reuses codes 1 to 3 and the same labels as the first three file-exists
 * choices. As a result, IGNORE_FILE, IGNORE_THIS_PROFILE and ABORT_PROCESSING carry the same
 * number in both sets.
 */
using System;

namespace FilesProcessor
{
    /// <summary>
    /// The unit codes are zero-based, unlike the policy codes below, which start at 1, so 0 matches
    /// no policy.
    /// </summary>
    public static class CicleProcessingInterval
    {
        public const Int16 SECONDS = 0;                                       
        public const Int16 MINUTES = 1;                                            
        public const Int16 HOURS = 2;                                            
    }

    public static class IFFileExistsConstVal
    {
        public const Int16 IGNORE_FILE = 1;                                       
        public const Int16 IGNORE_THIS_PROFILE = 2;                               
        public const Int16 ABORT_PROCESSING = 3;                                  
        public const Int16 REPLACE_EXISTING_FILE = 4;                             
        /// <summary>
        /// Codes 5 to 8 are renaming choices. Their labels show the name layout: N or a timestamp
        /// placed before or after the base name, with the extension kept last.
        /// </summary>
        public const Int16 RENAME_FILE_N_FILENAME = 5;                            
        public const Int16 RENAME_FILE_FILENAME_N = 6;                            
        public const Int16 RENAME_FILE_TIMESTAMP_FILENAME = 7;                    
        public const Int16 RENAME_FILE_FILENAME_TIMESTAMP = 8;                    
    }

    public static class IFFileExistsConstDesc
    {
        public const string IGNORE_FILE = "Ignore File";                        
        public const string IGNORE_THIS_PROFILE = "Ignore this Profile";        
        public const string ABORT_PROCESSING = "Abort Processing";                 
        public const string REPLACE_EXISTING_FILE = "Replace Existing File";       
        public const string RENAME_FILE_N_FILENAME = "Rename TO: N-FileName.EXT";     
        public const string RENAME_FILE_FILENAME_N = "Rename TO: FileName-N.EXT"; 
        public const string RENAME_FILE_TIMESTAMP_FILENAME = "Rename TO: TIMESTAMP-FileName.EXT";     
        public const string RENAME_FILE_FILENAME_TIMESTAMP = "Rename TO: FileName-TIMESTAMP.EXT";  
    }

    /// <summary>
    /// Only three choices, with no replace or rename option.
    /// </summary>
    public static class IFErrorOccursConstVal
    {
        public const Int16 IGNORE_FILE = 1;                                       
        public const Int16 IGNORE_THIS_PROFILE = 2;                               
        public const Int16 ABORT_PROCESSING = 3;                                  
    }

    public static class IFErrorOccursConstDesc
    {
        public const string IGNORE_FILE = "Ignore File";                       
        public const string IGNORE_THIS_PROFILE = "Ignore this Profile";                
        public const string ABORT_PROCESSING = "Abort Processing";              
    }
}
