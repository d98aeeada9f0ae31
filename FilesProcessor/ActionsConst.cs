using System;

namespace FilesProcessor
{
    /// <summary>
    /// Action codes; each value must match the entry with the same name in ActionsConstDesc.
    /// </summary>
    public static class ActionsConstVal
    {
        /// <summary>
        /// Zero performs no file change and logs MSG_NO_ACTION_PERFORMED.
        /// </summary>
        public const Int16 NOTHING = 0;                                       //Nothing
        public const Int16 RENAME = 1;                                        //Rename
        public const Int16 COPY = 2;                                          //Copy
        public const Int16 COPY_RENAME = 3;                                   //Copy and rename
        /// <summary>
        /// Copies the file and then renames the source file itself, not the copy.
        /// </summary>
        public const Int16 COPY_RENAME_ORIGINAL = 4;                          //Copy and Rename Original File
        public const Int16 MOVE = 5;                                          //Move
        public const Int16 MOVE_RENAME = 6;                                   //Move and Rename
        /// <summary>
        /// Delete needs no destination directory.
        /// </summary>
        public const Int16 DELETE = 7;                                        //Delete
    }

    /// <summary>
    /// Display text for each action, matched to ActionsConstVal by name.
    /// </summary>
    public static class ActionsConstDesc
    {


        /// <summary>
        /// The trailing comments repeat the name, not the value.
        /// </summary>
        public const string NOTHING = "Nothing";                                        //Nothing
        public const string RENAME = "Rename";                                         //Rename
        public const string COPY = "Copy";                                             //Copy
        public const string COPY_RENAME = "Copy And Rename";                           //Copy and rename
        public const string COPY_RENAME_ORIGINAL = "Copy And Rename Original File";    //Copy and Rename Original File
        public const string MOVE = "Move";                                             //Move
        public const string MOVE_RENAME = "Move And Rename";                           //Move and Rename
        public const string DELETE = "Delete";                                         //Delete


    }
}
