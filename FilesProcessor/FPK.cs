/*
 * Turns a registration name into a licence key made of five five-character groups joined by
 * hyphens. gk folds the name's character codes into one int and spells that int out as a long
 * string of digits. It then cuts five two-digit numbers from the start of that string.
 * Gerar_5Letras turns each number from 0 to 99 into a letter-digit-letter-digit-letter group. The
 * key depends only on the name, so the same name always gives the same key.
 */
using System;

namespace FilesProcessor
{
    internal class FPK
    {
        public string gk(string InputStr)
        {
            if (InputStr.Length == 0)
            {
                return "";
            }
            string Rsz = "RSEZ";
            string S_RetorK = "";


            char[] CharList;
            int wk = 0;
            int wkr1 = 0;
            int wklin = 0, wkC = 0;

            int wkChaveInt = 0;
            string wkChveStr = "";

            bool Escolha = true;

            CharList = InputStr.ToCharArray();
            // The first and last character codes are taken before the prefix is added, so they
            // come from the name itself. For the name "A" both are 65, and their sum wkr1 is 130.
            wklin = CharList[0];
            wkC = CharList[CharList.Length - 1];
            wkr1 = wklin + wkC;


            InputStr = Rsz + InputStr;


            // Characters alternate between being scaled by the last code and by the first code,
            // with integer division by 10. Each scaled value is added to the running total, and
            // the whole total is then multiplied by wkr1, so earlier characters are multiplied
            // more times.
            foreach (char S in InputStr)
            {
                wk = Convert.ToInt32(S);

                if (Escolha)
                {
                    wk = wk * wkC / 10;
                    Escolha = false;
                }
                else
                {
                    wk = wk * wklin / 10;
                    Escolha = true;
                }
                wkChaveInt = ((wkChaveInt + wk) * wkr1);
            }

            wkChveStr = wkChaveInt.ToString();
            Escolha = true;
            string wkstr = "";
            foreach (char S in wkChveStr)
            {

                // Convert.ToInt32 on a char gives its character code, not its digit value, so the
                // digit '7' adds "55". Each code is followed in turn by 1999 times the last code
                // or 2002 times the first code; for the name "A" these are "129935" and "130130".
                wk = Convert.ToInt32(S);

                if (Escolha)
                {

                    wkstr = wkstr + Convert.ToString(wk) + Convert.ToString(1999 * wkC);
                    Escolha = false;
                }
                else
                {

                    wkstr = wkstr + Convert.ToString(wk) + Convert.ToString(2002 * wklin);
                    Escolha = true;
                }
            }
            S_RetorK = wkstr;

            wk = 0;
            // wkr1 is reused as the chunk width of 2. The string is padded with 1, 2, 3 and so on
            // until it holds at least ten characters, because five two-character chunks are read
            // from it.
            wkr1 = 2;
            if (S_RetorK.Length / wkr1 < 5)
            {
                while (S_RetorK.Length / wkr1 < 5)
                {
                    wk += 1;
                    S_RetorK = S_RetorK + Convert.ToString(wk);
                }
            }

            int w1 = Convert.ToInt16(S_RetorK.Substring(0, wkr1));
            int w2 = Convert.ToInt16(S_RetorK.Substring(wkr1, wkr1));
            // The offset wkr1 * wkr1 is 4, so the five chunks start at 0, 2, 4, 6 and 8, and each
            // is a number from 0 to 99.
            int w3 = Convert.ToInt16(S_RetorK.Substring(wkr1 * wkr1, wkr1));
            int w4 = Convert.ToInt16(S_RetorK.Substring(wkr1 * 3, wkr1));
            int w5 = Convert.ToInt16(S_RetorK.Substring(wkr1 * 4, wkr1));
            string f1 = Gerar_5Letras(w1);


            string f2 = Gerar_5Letras(w2);
            string f3 = Gerar_5Letras(w3);
            string f4 = Gerar_5Letras(w4);
            string f5 = Gerar_5Letras(w5);
            S_RetorK = f1 + "-" + f2 + "-" + f3 + "-" + f4 + "-" + f5;
            return S_RetorK;
        }

        /// <summary>
        /// The tens of CodAsc pick ret0 counting up from 'A'. The fraction, scaled by 255, is split
        /// the same way to give ret1, and the last fraction, scaled by 25, picks ret2. For CodAsc
        /// 50, a is 70.0, so ret0 is 'F' and c is 0; b is then 65, so ret1 and ret2 are both 'A'.
        /// The second digits of 65 and 70 complete the group "F5A0A".
        /// </summary>
        string Gerar_5Letras(int CodAsc)
        {
            string resultado = "";
            double a = 0, b = 0, c = 0;
            a = CodAsc / 10d + 65;
            int wk1 = (int)a;
            char ret0 = (char)wk1;
            c = (a - wk1) * 255;


            int wk2;
            char ret1;
            char ret2;

            wk2 = ((int)c);
            b = wk2 / 10d + 65;
            int wk3 = (int)b;
            ret1 = (char)wk3;
            c = (b - wk3) * 25 + 65;
            wk2 = (int)c;
            ret2 = (char)wk2;
            // For inputs from 0 to 99, wk1 stays between 65 and 74 and wk3 between 65 and 90. Both
            // therefore have two digits, and Substring(1, 1) takes the second one.
            resultado = Convert.ToString(ret0) + Convert.ToString(wk3).Substring(1, 1) + Convert.ToString(ret1) + Convert.ToString(wk1).Substring(1, 1) + Convert.ToString(ret2);


            return resultado;
        }
        /// <summary>
        /// Holds the licence file name, the user messages and the trial length in days that
        /// FPK_Utils reads.
        /// </summary>
        public static class LConst
        {
            public const string LFILE = "FPSlk.CFG";
            public const string MSG_INVALID_REGNAME = "Invalid Registration Name!";
            public const string MSG_INVALID_KEY = "Invalid Licence key!";
            public const int APP_UNREG_NDAYS = 30;
            public const string MSG_TEMPLICEXPIRED = "The evaluation period of 30 days as expired. Registration is required if you want  to continue using this software.";
            public const string MSG_TEMPLIC_USED_DAYS = "Evaluation period. Used days:";
        }

        /// <summary>
        /// Holds a name and five key fields as separate strings.
        /// </summary>
        [Serializable]
        public struct LK_Struct
        {
            public string Nm;
            public string Lk1;
            public string Lk2;
            public string Lk3;
            public string Lk4;
            public string Lk5;
        }
    }

    /// <summary>
    /// Contents of the licence file: processor id, key, registered name and date of first use,
    /// each kept as Encr2 gives it.
    /// </summary>
    [Serializable]
    internal struct regStruct
    {
        public string Cpi;
        public string rk;
        public string rnm;
        public string d1u;
    }
}
