/*
 * Covers program start: the trial period kept in a licence file under a per-test folder, a second
 * instance ending at once, and the About window refusing bad registration input. Licence files are
 * made by serializing a regStruct with BinaryFormatter to the same path the program reads, with
 * the first-use date passed through Encr2. VericicarTrial is expected to return -1 once the trial
 * has ended.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Xunit;

namespace FilesProcessor.Tests
{
    public class StartTests
    {
        static string LicenceFile(string config)
        {
            // The licence file sits in a File Processor System subfolder of the given folder.
            return Path.Combine(config, "File Processor System", FPK.LConst.LFILE);
        }

        [Fact]
        public void TrialStartsAtFirstUseAndABadDateEndsIt()
        {
            string config = Ui.Fresh();
            FPK_Utils utils = new FPK_Utils();

            // As Program.Main: no licence, so the trial is checked; first use stores the date.
            Assert.Equal(string.Empty, utils.loadLicK());
            // The first check is expected to return 0 and create the licence file. A new instance
            // reading that stored file is then expected to return 0 or 1.
            Assert.Equal(0, utils.VericicarTrial());
            Assert.True(File.Exists(LicenceFile(config)));
            Assert.InRange(new FPK_Utils().VericicarTrial(), 0, 1);

            // The first-use date here is not a valid date, and the trial check is expected to
            // treat it as ended.
            regStruct bad = new regStruct { Cpi = "x", rk = "", rnm = "", d1u = utils.Encr2("20xx-01-01") };
            using (Stream s = File.Create(LicenceFile(config))) new BinaryFormatter().Serialize(s, bad);
            Assert.Equal(-1, new FPK_Utils().VericicarTrial());
        }

        [Fact]
        public void ASecondStartEndsAtOnceWhileTheFirstRuns()
        {
            string config = Ui.Fresh();
            // Runs start.sh, two folders above the startup folder, through bash. The quotes keep a
            // path with spaces as a single argument.
            ProcessStartInfo start = new ProcessStartInfo("bash", "\"" + Path.Combine(Application.StartupPath, "..", "..", "start.sh") + "\"") { UseShellExecute = false };
            Process first = Process.Start(start), second = null;
            try
            {
                // The first has passed the instance check once it stores the trial's first use.
                Assert.True(Ui.Wait(() => File.Exists(LicenceFile(config)), 30));
                second = Process.Start(start);
                // The second process must exit within 10000 ms with code 0, while the first is
                // still running.
                Assert.True(second.WaitForExit(10000));
                Assert.Equal(0, second.ExitCode);
                Assert.False(first.HasExited);
            }
            finally
            {
                // Any process still alive is killed, so a failed assertion does not leave the
                // program running.
                foreach (Process p in new[] { first, second })
                    if (p != null && !p.HasExited) { p.Kill(); p.WaitForExit(5000); }
            }
        }

        [Fact]
        public void TrialExpiresAfterThirtyDays()
        {
            string config = Ui.Fresh();
            FPK_Utils utils = new FPK_Utils();
            Directory.CreateDirectory(Path.GetDirectoryName(LicenceFile(config)));
            // A first use 31 days back, one day past thirty, is expected to end the trial.
            regStruct old = new regStruct { Cpi = "x", rk = "", rnm = "", d1u = utils.Encr2(DateTime.Now.AddDays(-31).ToString("yyyy-MM-dd")) };
            using (Stream s = File.Create(LicenceFile(config))) new BinaryFormatter().Serialize(s, old);
            Assert.Equal(-1, utils.VericicarTrial());
        }

        [Fact]
        public void AboutRefusesAnEmptyNameAndAWrongKeyAndSavesNothing()
        {
            string config = Ui.Fresh();
            GlobalVarFPK.RegNmeLic = "";
            GlobalVarFPK.RegNDiasUso = 3.7;
            FrmAbaut about = new FrmAbaut();
            about.Show();
            // 3.7 days used is shown as 3, so the label shows only whole days.
            Assert.Equal(FPK.LConst.MSG_TEMPLIC_USED_DAYS + " 3", Ui.Ctl<Label>(about, "LBL_LicState").Text);

            // With the name empty, the refusal concerns the name rather than the key.
            Assert.Equal(new[] { FPK.LConst.MSG_INVALID_REGNAME }, Ui.Run(() => Ui.Click(about, "BT_Register_Click")));
            Ui.Ctl<TextBox>(about, "TXT_RegName").Text = "Jane Tester";
            Ui.Ctl<TextBox>(about, "TXT_RegKey").Text = "AAAAA-BBBBB-CCCCC-DDDDD-EEEEE";
            Assert.Equal(new[] { FPK.LConst.MSG_INVALID_KEY }, Ui.Run(() => Ui.Click(about, "BT_Register_Click")));
            about.Close();

            // Neither refused attempt should leave a licence file or a stored key behind.
            Assert.False(File.Exists(LicenceFile(config)));
            Assert.Equal(string.Empty, new FPK_Utils().loadLicK());
        }
    }
}
