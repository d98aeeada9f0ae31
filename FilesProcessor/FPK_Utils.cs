/*
 * Keeps licence and trial state in one file, FPSlk.CFG, inside a "File Processor System" folder
 * under the user's application data folder. The file holds a BinaryFormatter-serialized regStruct
 * whose fields each pass through Encr2. VericicarTrial reads the first-use date, writes a file
 * holding only the processor id and date on the first run, and reports the days used or -1.
 * SaveLicK rewrites the file with name, key, processor id and today's date. loadLicK accepts the
 * file only when its processor id matches this machine and its key equals FPK.gk of the stored
 * name.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System.Management;
using System.Windows.Forms;

namespace FilesProcessor
{
    internal class FPK_Utils
    {
        /// <summary>
        /// Sentinel values returned by LerDataPrimeiroUso: the first means no licence file could be
        /// read, and the second means the stored date does not parse.
        /// </summary>
        private System.DateTime MY_DATE_EMPTY = new System.DateTime(1999, 7, 4);
        private System.DateTime MY_DATE_BAD = new System.DateTime(1999, 7, 23);

        /// <summary>
        /// Função que gira o ficheiro de registo na estrutura regStruct
        /// </summary>
        private bool SaveRegFile(regStruct Rgs)
        {
            string SavePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            //Create Directory
            string wkDir = System.IO.Path.Combine(SavePath, "File Processor System");
            // The folder is created only here; LoadRegFile does not create it and returns its
            // failure marker when the folder is absent.
            if (!Directory.Exists(wkDir))
                Directory.CreateDirectory(wkDir);

            SavePath = wkDir;
            if (!SavePath.EndsWith(@"\"))
                SavePath += @"\";
            SavePath += FPK.LConst.LFILE;

            BinaryFormatter bFormatter = new BinaryFormatter();
            Stream stream = null;
            try
            {
                // File.Create replaces any existing file, so each save overwrites every field, and
                // any exception during create or serialize returns false.
                stream = System.IO.File.Create(SavePath);
                bFormatter.Serialize(stream, Rgs);
                stream.Close();
            }
            catch (Exception)
            {
                return false;
            }
            return true;

        }

        /// <summary>
        /// Any failure, whether the file is missing or the stream does not deserialize, leaves a
        /// default struct with Cpi set to "-1". loadLicK and LerDataPrimeiroUso test for that
        /// marker first.
        /// </summary>
        private regStruct LoadRegFile()
        {
            string SavePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            SavePath = System.IO.Path.Combine(SavePath, "File Processor System");
            if (!SavePath.EndsWith(@"\"))
                SavePath += @"\";
            SavePath += FPK.LConst.LFILE;
            Stream stream = null;
            regStruct Rgs = new regStruct();
            try
            {
                stream = File.OpenRead(SavePath);
                BinaryFormatter bFormatter = new BinaryFormatter();
                Rgs = (regStruct)bFormatter.Deserialize(stream);
                stream.Close();

            }
            catch (Exception)
            {
                Rgs.Cpi = "-1";

            }
            finally
            {
                if (stream != null)
                    if (stream.CanRead)
                        stream.Close();
            }
            return Rgs;
        }


        /// <summary>
        /// Shifts every character code by one random amount and stores that amount as the first
        /// character, so Desncr2 can undo it; codes past 255 wrap by subtracting 255. For "A" with
        /// shift 10 the result is char 10 followed by 'K'. Each call draws a new shift, so the same
        /// text encodes differently, and stored values are compared only after decoding.
        /// </summary>
        public string Encr2(string Texto)
        {
            if (Texto == "")
            {
                return "";
            }

            System.Random rndI = new System.Random();
            // Next(1, 230) returns 1 to 229, so the shift runs from 2 to 230.
            int DeltaSHift = rndI.Next(1, 230) + 1;  //não pode dar 0
            string CharEscolhido = ((char)DeltaSHift).ToString();
            string Temp;
            int wkInt, Resultint;
            Temp = Texto;

            string Resultado = "";
            foreach (char i in Temp)
            {
                wkInt = i;
                Resultint = wkInt + DeltaSHift;
                if (Resultint > 255)
                {
                    Resultint = Resultint - 255;
                }
                Resultado = Resultado + (char)Resultint;

            }
            Resultado = CharEscolhido + Resultado;

            return Resultado;
        }
        /// <summary>
        /// Reads the shift from the first character and subtracts it from each later character,
        /// adding 255 back when the result falls below zero. A code of 250 shifted by 10 is stored
        /// as 5 and decodes back to 250.
        /// </summary>
        public string Desncr2(string Texto)
        {
            if (Texto == "")
            {
                return "";
            }
            string Resultado = "";

            string Temp = Texto;
            char PryChar = Temp[0];
            int PrychrI = (int)PryChar;
            int Resultint;

            int contador = 0;
            foreach (char i in Temp)
            {
                contador++;
                if (contador > 1)
                {
                    Resultint = ((int)i);
                    Resultint = Resultint - PrychrI;
                    if (Resultint < 0)
                    {
                        Resultint = Resultint + 255;
                    }
                    Resultado = Resultado + ((char)Resultint);
                }
            }

            return Resultado;
        }

        /// <summary>
        /// Adds 2 to every character code, capping at 255, with no stored shift. 'A' becomes 'C',
        /// while codes 254 and 255 both become 255.
        /// </summary>
        public string Encr(string StrIn)
        {
            string RET = "";
            int TMP;
            char D;
            char D1;


            foreach (var Dig in StrIn)
            {
                D1 = Dig;
                TMP = ((int)D1);
                TMP = TMP + 2;
                if (TMP > 255)
                {
                    TMP = 255;

                }
                D = (char)TMP;
                RET = RET + D;
            }
            return RET;
        }

        /// <summary>
        /// Returns the registered name when every check passes, and an empty string otherwise. The
        /// file must load, hold a non-empty key, carry this machine's processor id, and store a key
        /// that FPK.gk derives again from the stored name. A file written only by
        /// GuardarDataPrimeiroUso has an empty key and stops at the second check.
        /// </summary>
        public string loadLicK()
        {
            string LoadedkRegName;
            string LoadedkLicCode;
            regStruct R = LoadRegFile();


            //Valida se existe ficheiro de licença
            if (R.Cpi == "-1")
            {
                return string.Empty;
            }
            //Valida se a Licença esta en branco
            if (R.rk.Length == 0)
            {
                return string.Empty;
            }
            string wkBuildCPUID = GetCpuID();
            string wkloadedCPIID = R.Cpi;
            wkloadedCPIID = Desncr2(wkloadedCPIID);

            //Valida se a licença pertence a o CPU onde a aplicação esta a correr
            if (wkBuildCPUID != wkloadedCPIID)
            {
                return string.Empty;
            }

            LoadedkRegName = Desncr2(R.rnm);
            if (LoadedkRegName.Length < 1)
            {
                return string.Empty;
            }
            LoadedkLicCode = Desncr2(R.rk);
            //Valida se a chave que foi lida do ficheiro é a mesma que foi gerada através do nome
            FPK SKK = new FPK();
            string ChavePEG = SKK.gk(LoadedkRegName);
            if (LoadedkLicCode != ChavePEG)
            {
                return string.Empty;
            }


            return LoadedkRegName;
        }



        /// <summary>
        /// Função que valida se a aplicação esta em modo Trial
        /// </summary>
        public double VericicarTrial()
        {
            System.DateTime vrData;
            double wkTotalDias = 0;
            // Returns 0 on first use after recording today's date. Returns -1 when the stored date
            // is unreadable, more than APP_UNREG_NDAYS old, or in the future. Otherwise returns
            // the fractional days elapsed, for example 2.5 a day and a half after first use. Once
            // SaveLicK has run, the stored date is the registration date.
            vrData = LerDataPrimeiroUso();
            if (vrData == MY_DATE_EMPTY)
            {
                //Primeiro uso, guardar data
                GuardarDataPrimeiroUso();
                wkTotalDias = 0;

            }
            else
            {
                if (vrData == MY_DATE_BAD)
                {

                    wkTotalDias = -1;
                }
                else
                {
                    // The stored date is at midnight, so the span also counts the time of day; a
                    // negative span means the clock reads earlier than the stored date.
                    wkTotalDias = (System.DateTime.Now - vrData).TotalDays;
                    if (wkTotalDias > FPK.LConst.APP_UNREG_NDAYS || wkTotalDias < 0)
                    {
                        wkTotalDias = -1;
                    }
                }
            }
            return wkTotalDias;

        }

        /// <summary>
        /// Expects the decoded d1u in the yyyy-MM-dd layout, reading the year from positions 0 to
        /// 3, the month from 5 and 6, and the day from 8 and 9. A missing file gives MY_DATE_EMPTY.
        /// Text that is too short, not numeric, or out of range in any part gives MY_DATE_BAD.
        /// </summary>
        private System.DateTime LerDataPrimeiroUso()
        {
            regStruct R;
            R = LoadRegFile();
            int wkdiaI, wkMesI, wkAnoI;
            bool Tryano;
            if (R.Cpi == "-1")
            {
                return MY_DATE_EMPTY;
            }
            string wkdadtaStr;
            wkdadtaStr = Desncr2(R.d1u);
            if (wkdadtaStr.Length < 10)
            {
                return MY_DATE_BAD;
            }
            Tryano = Int32.TryParse(wkdadtaStr.Substring(0, 4), out wkAnoI);
            if (Tryano == false)
            {
                return MY_DATE_BAD;
            }
            Tryano = Int32.TryParse(wkdadtaStr.Substring(5, 2), out wkMesI);
            if (Tryano == false)
            {
                return MY_DATE_BAD;
            }
            Tryano = Int32.TryParse(wkdadtaStr.Substring(8, 2), out wkdiaI);
            if (Tryano == false)
            {
                return MY_DATE_BAD;
            }
            if (wkAnoI < 2000 || wkAnoI > 3000)
            {
                return MY_DATE_BAD;
            }
            if (wkMesI < 1 || wkMesI > 12)
            {
                return MY_DATE_BAD;
            }
            if (wkdiaI < 1 || wkdiaI > 31)
            {
                return MY_DATE_BAD;
            }
            return new System.DateTime(wkAnoI, wkMesI, wkdiaI);
        }

        /// <summary>
        /// Writes the trial record: an empty name and key, which Encr2 leaves empty, plus the
        /// encoded processor id and today's date. VericicarTrial ignores this method's result and
        /// reports 0 days either way.
        /// </summary>
        private bool GuardarDataPrimeiroUso()
        {

            string UserName = "";
            //Encriptografar dados

            string LicenceCode = "";
            string wkDEFLtCPI = GetCpuID();
            wkDEFLtCPI = Encr2(wkDEFLtCPI);

            string LtMonth;
            string LtDay;
            string UserDateLStr;
            regStruct R;
            //Valores primeira actualização
            LtMonth = (System.DateTime.Now.Month).ToString();
            LtDay = (System.DateTime.Now.Day).ToString();
            // Month and day are zero-padded to two digits so the date keeps the fixed offsets that
            // LerDataPrimeiroUso reads.
            if (LtMonth.Length < 2) { LtMonth = "0" + LtMonth; }
            if (LtDay.Length < 2) { LtDay = "0" + LtDay; }
            UserDateLStr = (System.DateTime.Now.Year.ToString()) + "-" + LtMonth + "-" + LtDay;
            UserDateLStr = Encr2(UserDateLStr);


            //Guardar ficheiro
            R = new regStruct();
            R.rnm = UserName;
            R.Cpi = wkDEFLtCPI;
            R.rk = LicenceCode;
            R.d1u = UserDateLStr;
            return SaveRegFile(R);
        }

        /// <summary>
        /// Encodes the name, key, processor id and today's date and overwrites the licence file. It
        /// does not check the key; loadLicK does that on its next read. On a failed save it shows
        /// an error box and returns false.
        /// </summary>
        public bool SaveLicK(string UserName, string chave)
        {
            //Obter parametros para o ficheiro de registo
            string wkDEFLtCPI = GetCpuID();

            //Encriptografar dados
            UserName = Encr2(UserName);
            wkDEFLtCPI = Encr2(wkDEFLtCPI);
            chave = Encr2(chave);


            string LtMonth;
            string LtDay;
            string UserDateLStr;
            regStruct R;
            bool wkGegReg;

            //Valores primeira actualização
            LtMonth = (System.DateTime.Now.Month).ToString();
            LtDay = (System.DateTime.Now.Day).ToString();
            if (LtMonth.Length < 2) { LtMonth = "0" + LtMonth; }
            if (LtDay.Length < 2) { LtDay = "0" + LtDay; }
            // Uses the same layout as the trial record, so registering also replaces the stored
            // first-use date.
            UserDateLStr = (System.DateTime.Now.Year.ToString()) + "-" + LtMonth + "-" + LtDay;
            UserDateLStr = Encr2(UserDateLStr);


            //Guardar ficheiro
            R = new regStruct();
            R.rnm = UserName;
            R.Cpi = wkDEFLtCPI;
            R.rk = chave;
            R.d1u = UserDateLStr;
            wkGegReg = SaveRegFile(R);

            if (!wkGegReg)
            {
                MessageBox.Show("Error Saving Licence!", "File Processor System", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }


        /// <summary>
        /// Função que retorna o CPU ID do processador
        /// </summary>
        /// <returns>Requer System.Management</returns>
        private string GetCpuID()
        {
            // Returns the ProcessorId of the first Win32_Processor instance WMI enumerates, or an
            // empty string when none is returned. The break stops after one processor, so on a
            // machine with several only the first is used.
            string cpuInfo = string.Empty;
            ManagementClass mc = new ManagementClass("Win32_Processor");
            ManagementObjectCollection moc = mc.GetInstances();

            foreach (ManagementObject mo in moc)
            {
                if (cpuInfo == string.Empty)
                {
                    cpuInfo = mo.Properties["ProcessorId"].Value.ToString();
                    break;
                }
            }
            return cpuInfo;
        }
    }

    /// <summary>
    /// Static properties give every part of the program one shared registered name and one shared
    /// count of days used.
    /// </summary>
    public static class GlobalVarFPK
    {
        private static string _RegNmeLic;
        private static double _NDiasUso;

        public static string RegNmeLic
        {
            get { return _RegNmeLic; }
            set { _RegNmeLic = value; }
        }

        public static double RegNDiasUso
        {
            get { return _NDiasUso; }
            set { _NDiasUso = value; }
        }
    }
}
