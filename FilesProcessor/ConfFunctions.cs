/*
 * Reads and writes the program's profile list and global settings as BinaryFormatter files in a
 * caller-supplied directory, under fixed file names. Reads pass through ConfigTypeBinder, which
 * rejects any type outside a short allow-list before an object is built. Load failures come back
 * in-band rather than as exceptions: LoadProfiles returns a one-element list whose ID holds a
 * ConfigStatusValues code, and LoadGlobalConfig sets LogFilePath to "-1". The save methods return
 * a status code and show a message box when writing fails.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using System.Reflection;

namespace FilesProcessor
{
    
    /// <summary>
    /// One filter condition of a profile; it is written to disk inside Profile.FCondition, so it
    /// must stay serializable and its field types must pass ConfigTypeBinder.
    /// </summary>
    [Serializable]
    public class FileFilterConditions
    {
        public Int16 condition;
        public Int16 ConditionOperator;
        public Int16 ConditionValueType;
        public string ConditionValue;

        /// <summary>
        /// Copies all four fields from OldFFCond, which must not be null; the string is shared by
        /// reference.
        /// </summary>
        public void Copy(FileFilterConditions OldFFCond)
        {
            this.condition=OldFFCond.condition;
            this.ConditionOperator=OldFFCond.ConditionOperator;
            this.ConditionValueType=OldFFCond.ConditionValueType;
            this.ConditionValue=OldFFCond.ConditionValue;
        }
    }

    
    /// <summary>
    /// A stored profile; every field type here (Int16, string, string[], List of
    /// FileFilterConditions, Boolean) is one that ConfigTypeBinder.IsAllowed accepts, so a new
    /// field of another type would make saved files unreadable.
    /// </summary>
    [Serializable]
    public class Profile
    {
        public Int16 ID;
        public string Name;        
        public string WorkDir;      
        public Boolean IncludSubDir;
        public string[] FilesFilter;
        public List<FileFilterConditions> FCondition;
        public Int16 Action;
        public string ActionValue;
        public Int16 IfErrorOcurrs;
        public Int16 IfDestFileExists;
        public Boolean active;

        /// <summary>
        /// FCondition is rebuilt with new condition objects, but FilesFilter is the same array
        /// object, so editing its elements changes both profiles; a null OldProfile.FCondition
        /// throws a NullReferenceException.
        /// </summary>
        public void Copy(Profile OldProfile)
        {
            this.ID = OldProfile.ID;
            this.Name = OldProfile.Name;
            this.WorkDir = OldProfile.WorkDir;
            this.IncludSubDir = OldProfile.IncludSubDir;
            this.FilesFilter = OldProfile.FilesFilter;

            int count = OldProfile.FCondition.Count;
            this.FCondition = new List<FileFilterConditions>();
            // Runs count times, so a source with zero conditions yields an empty list rather than
            // null.
            for (int Nc=0;Nc<=count-1;Nc++)
            {                
                this.FCondition.Add(new FileFilterConditions());
                this.FCondition[Nc].condition= OldProfile.FCondition[Nc].condition;
                this.FCondition[Nc].ConditionOperator=OldProfile.FCondition[Nc].ConditionOperator;
                this.FCondition[Nc].ConditionValue=OldProfile.FCondition[Nc].ConditionValue;
                this.FCondition[Nc].ConditionValueType=OldProfile.FCondition[Nc].ConditionValueType;
            }
            this.Action = OldProfile.Action;
            this.ActionValue=OldProfile.ActionValue;
            this.IfErrorOcurrs=OldProfile.IfErrorOcurrs;
            this.IfDestFileExists=OldProfile.IfDestFileExists;
            this.active=OldProfile.active;
        }

    }

    // Restricts the types that may be read back from the configuration files
    public class ConfigTypeBinder : System.Runtime.Serialization.SerializationBinder
    {
        /// <summary>
        /// Tries the assembly-qualified name first, then looks the bare type name up in the
        /// executing assembly, so a type recorded under another assembly name can still bind if
        /// this assembly defines it.
        /// </summary>
        public override Type BindToType(string assemblyName, string typeName)
        {
            Type FoundType = Type.GetType(typeName + ", " + assemblyName, false);
            if (FoundType == null)
            {
                FoundType = Assembly.GetExecutingAssembly().GetType(typeName, false);
            }
            if (FoundType == null || !IsAllowed(FoundType))
            {
                // LoadProfiles turns this exception into FileFormatError.
                throw new System.Runtime.Serialization.SerializationException("Type not allowed in configuration file: " + typeName);
            }
            return FoundType;
        }

        /// <summary>
        /// Checks recursively: List&lt;Profile&gt; passes because List&lt;&gt; is allowed and
        /// Profile comes from this assembly, string[] passes through its element type, and
        /// Dictionary&lt;string,int&gt; fails because its generic definition is not List&lt;&gt;.
        /// </summary>
        private static bool IsAllowed(Type T)
        {
            if (T.IsArray)
            {
                return IsAllowed(T.GetElementType());
            }
            if (T.IsGenericType)
            {
                if (T.GetGenericTypeDefinition() != typeof(List<>))
                {
                    return false;
                }
                foreach (Type Arg in T.GetGenericArguments())
                {
                    if (!IsAllowed(Arg))
                    {
                        return false;
                    }
                }
                return true;
            }
            if (T.IsPrimitive || T.IsEnum || T == typeof(string) || T == typeof(decimal) || T == typeof(DateTime))
            {
                return true;
            }
            // Any type defined in the executing assembly is accepted.
            return T.Assembly == Assembly.GetExecutingAssembly();
        }
    }

    public class ConfFunctions
    {
        public List<Profile> LoadProfiles(string CfgProfPath)
        {
            // Appends a backslash so the file name joins cleanly; "Cfg" becomes "Cfg\FPSPrf.CFG",
            // and "Cfg\" is left unchanged.
            if (!CfgProfPath.EndsWith(@"\"))
            {
                CfgProfPath += @"\";
            }
            string PROFILE_CONFIG_FILE = CfgProfPath + "FPSPrf.CFG";

            List<Profile> LstProf = new List<Profile>();

            System.IO.Stream stream = null;

            try
            {
                stream = System.IO.File.OpenRead(PROFILE_CONFIG_FILE);

                BinaryFormatter bf = new BinaryFormatter();
                bf.Binder = new ConfigTypeBinder();
                // A file holding some other root type passes the binder but fails this cast, and
                // the InvalidCastException lands in the general catch.
                LstProf = (List<Profile>)bf.Deserialize(stream);

                stream.Close();
            }
            catch (System.IO.FileNotFoundException)
            {
                // On any failure the result holds one default Profile whose ID carries the status,
                // so callers must check the first ID; a file that stored an empty list loads as an
                // empty list.
                LstProf.Add(new Profile());
                LstProf[0].ID = ConfigStatusValues.FileNotFound;
            }
            catch (System.Runtime.Serialization.SerializationException)
            {
                LstProf.Add(new Profile());
                LstProf[0].ID = ConfigStatusValues.FileFormatError;
            }
            catch (Exception)
            {
                LstProf.Add(new Profile());
                LstProf[0].ID = ConfigStatusValues.FileGeneralError;
            }
            finally
            {
                // After a successful Close, CanRead is false, so the stream is closed here only
                // when an exception cut the try block short.
                if (stream != null && stream.CanRead)
                {
                    stream.Close();
                }
            }
            return LstProf;
        }

        /// <summary>
        /// File.Create overwrites any existing file; no binder is set because a binder only affects
        /// reading.
        /// </summary>
        public Int16 SaveProfiles(string CfgProfPath, List<Profile> MPrfm)
        {
            if (!CfgProfPath.EndsWith(@"\"))
            {
                CfgProfPath += @"\";
            }
            string PROFILE_CONFIG_FILE = CfgProfPath + "FPSPrf.CFG";
                            
            Int16 Ret = ConfigStatusValues.OK;
            System.IO.Stream stream = null;
            BinaryFormatter bf = new BinaryFormatter();
            try
            {                
                stream = System.IO.File.Create(PROFILE_CONFIG_FILE);
                bf.Serialize(stream, MPrfm);
                stream.Close();                
            }
            catch (Exception SrlzEx)
            {
                Console.WriteLine("Catching exception" + SrlzEx.GetType());
                MessageBox.Show("Error Writing Profiles Configuration File !" + '\r' + PROFILE_CONFIG_FILE, "File Processor System", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The message box has already reported the failure; the caller only receives
                // GeneralError.
                Ret = ConfigStatusValues.GeneralError;
            }
            finally
            {
                if (stream != null && stream.CanRead)
                {
                    stream.Close();
                }
            }
            return Ret;
        }

        /// <summary>
        /// Same write pattern as SaveProfiles, for the global settings file.
        /// </summary>
        public Int16 SaveGlobalConfig(string GlbCfg_File_Path, GlobalConfigStruct GConf)
        {
            if (!GlbCfg_File_Path.EndsWith(@"\"))
            {
                GlbCfg_File_Path += @"\";
            }
            string GLOBAL_CONFIG_FILE = GlbCfg_File_Path + "FPSGlb.CFG";
            
            Int16 Ret = ConfigStatusValues.OK;
            BinaryFormatter bf = new BinaryFormatter();

            System.IO.Stream stream = null;
            try
            {                
                stream = System.IO.File.Create(GLOBAL_CONFIG_FILE);
                bf.Serialize(stream, GConf);
                stream.Close();                
            }
            catch (Exception SrlzEx)
            {
                Console.WriteLine("Catching exception" + SrlzEx.GetType());
                MessageBox.Show("Error Writing Configuration File !" + '\r' + GLOBAL_CONFIG_FILE, "File Processor System", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Ret = ConfigStatusValues.GeneralError;
            }
            finally
            {
                if (stream != null && stream.CanRead)
                {
                    stream.Close();
                }
            }
            return Ret;
        }

        public GlobalConfigStruct LoadGlobalConfig(string GlbCfg_File_Path)
        {
            if (!GlbCfg_File_Path.EndsWith(@"\"))
            {
                GlbCfg_File_Path += @"\";
            }
            string GLOBAL_CONFIG_FILE = GlbCfg_File_Path + "FPSGlb.CFG";

            System.IO.Stream stream = null; 

            // This default-constructed value is what the caller gets back if reading fails.
            GlobalConfigStruct GlCfg = new GlobalConfigStruct();
            try
            {
                stream = System.IO.File.OpenRead(GLOBAL_CONFIG_FILE);

                BinaryFormatter bf = new BinaryFormatter();
                bf.Binder = new ConfigTypeBinder();
                // The binder rules match LoadProfiles, so this type's fields must also be allowed
                // types.
                GlCfg = (GlobalConfigStruct)(bf.Deserialize(stream));
                
                stream.Close();
            }
            catch (Exception Ex)
            {
                Console.WriteLine("Catching exception" + Ex.GetType());
                // Every kind of failure, whether the file is missing, the format is wrong or a
                // type is refused, is signalled only by this "-1" marker.
                GlCfg.LogFilePath = "-1";
            }
            finally
            {
                if (stream != null && stream.CanRead)
                {
                    stream.Close();
                }
            }
            return GlCfg;
          
        }
    }
}
