/*
 * Passes command-line switches that add or remove a startup entry under the machine's Run key and
 * install, start, stop or uninstall the FPSSrv service. It then checks the registry, the service's
 * status, and how many service-mode runs the temporary log records. The interval test lets the
 * installed service run cycles by itself and compares its run count before and after a stop. The
 * two tests that start the service uninstall it in finally.
 */
using System;
using System.IO;
using System.Linq;
using System.ServiceProcess;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using static FilesProcessor.Tests.Engine;

namespace FilesProcessor.Tests
{
    public class ServiceTests
    {
        const string RunKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Run";
        /// <summary>
        /// This is the service executable next to the test binaries, passed right after
        /// -INSTALL_FP_SERVICE.
        /// </summary>
        static readonly string Service = Application.StartupPath + "\\FPSSrv.exe";

        static int ServiceRuns()
        {
            string log = Path.Combine(Application.StartupPath, ProgramConst.TMP_LOG_FILE);
            // Only lines naming FPSSrv are counted, so runs the tests make themselves, named
            // Tests, are excluded. A missing log counts as zero.
            return File.Exists(log) ? File.ReadAllLines(log).Count(l => l.Contains("MODE: Run as Service -  \"FPSSrv\"")) : 0;
        }

        [Fact]
        public void TheControllerActsOnlyAfterItsSwitchAndCarriesOutEverySwitchGiven()
        {
            Ui.Fresh();
            // Without -RSEZ first, none of these switches is expected to take effect.
            Ui.Controller("-ADD_STARTUP_ALL_USERS", "File Processor System", "fps.exe", "-INSTALL_FP_SERVICE", Service);
            Assert.Null(Registry.LocalMachine.OpenSubKey(RunKey).GetValue("File Processor System"));
            Assert.Empty(Ui.Services());

            Ui.Controller("-RSEZ", "-ADD_STARTUP_ALL_USERS", "File Processor System", "fps.exe", "-INSTALL_FP_SERVICE", Service);
            Assert.Equal("fps.exe", Registry.LocalMachine.OpenSubKey(RunKey).GetValue("File Processor System"));
            Assert.Equal(new[] { "FPSSrv" }, Ui.Services());
            Assert.Equal(ServiceControllerStatus.Stopped, new ServiceController("FPSSrv").Status);

            // Several switches in one call are all expected to be carried out.
            Ui.Controller("-RSEZ", "-DEL_STARTUP_ALL_USERS", "File Processor System", "-UNINSTALL_FP_SERVICE");
            Assert.Null(Registry.LocalMachine.OpenSubKey(RunKey).GetValue("File Processor System"));
            Assert.Empty(Ui.Services());
        }

        [Fact]
        public void TheServiceRunsTheEngineAtStartAndEveryIntervalUntilStopped()
        {
            Ui.Fresh();
            string work = Dir(), dest = Dir();
            File_(work, "a.txt");
            GlobalConfigStruct settings = Settings();
            settings.RunMode = 2;
            settings.CicleProcessingInterval = CicleProcessingInterval.SECONDS;
            // A one-second interval lets repeated runs show up within the waits below.
            settings.CicleProcessingIntervalVal = 1;
            Save(settings, Profile(work, ActionsConstVal.MOVE, dest));
            try
            {
                Ui.Controller("-RSEZ", "-INSTALL_FP_SERVICE", Service, "-START_FP_SERVICE", "File Processor System");
                Assert.Equal(ServiceControllerStatus.Running, new ServiceController("FPSSrv").Status);
                Assert.True(Ui.Wait(() => File.Exists(Path.Combine(dest, "a.txt")), 20));
                // At least two runs show that a cycle followed the first run at start.
                Assert.True(Ui.Wait(() => ServiceRuns() >= 2, 20));
                // A cycle that finds no settings, and so no interval, does not end the cycles.
                File.Delete(Path.Combine(Application.StartupPath, "FPSGlb.CFG"));
                Assert.True(Ui.Wait(() => File.ReadAllText(Path.Combine(Application.StartupPath, ProgramConst.TMP_LOG_FILE)).Contains("Error Reading Configuration File"), 10));
                Save(settings, Profile(work, ActionsConstVal.MOVE, dest));
                // before is read after settings are saved again, so a higher count shows a cycle
                // ran after the one that found no settings.
                int before = ServiceRuns();
                Assert.True(Ui.Wait(() => ServiceRuns() > before, 10));
                Ui.Controller("-RSEZ", "-STOP_FP_SERVICE", "File Processor System");
                Assert.Equal(ServiceControllerStatus.Stopped, new ServiceController("FPSSrv").Status);
                int runs = ServiceRuns();
                // The never-true check only lets time pass. An unchanged count afterwards shows no
                // cycle ran after the stop.
                Ui.Wait(() => false, 2);
                Assert.Equal(runs, ServiceRuns());
            }
            finally
            {
                Ui.Controller("-RSEZ", "-UNINSTALL_FP_SERVICE");
            }
        }

        [Fact]
        public void TheWindowShowsTheServiceStatusAndStartsAndStopsIt()
        {
            Ui.Fresh();
            Save(Settings(), Profile(Dir(), ActionsConstVal.NOTHING));
            FrmMain main = new FrmMain();
            main.Show();
            ToolStripItem status = Ui.Ctl<ToolStrip>(main, "ToolBar_Main").Items["TSLabel_ServiceStatus"];
            Assert.Equal("Service Status: Not Installed", status.Text);
            try
            {
                Ui.Controller("-RSEZ", "-INSTALL_FP_SERVICE", Service);
                Assert.True(Ui.Wait(() => status.Text == "Service Status: Stopped", 5));
                // Starting from the window is expected to raise exactly one message, the
                // admin-rights prompt, which the test answers with Yes.
                Assert.Equal(new[] { Msg_Text.NEED_ADMIN_RIGHTS_CONTINUE }, Ui.Run(() => Ui.Click(main, "TB_StartService_Click"), "Yes"));
                Assert.True(Ui.Wait(() => status.Text == "Service Status: Running", 20));
                Ui.Run(() => Ui.Click(main, "stopServiceToolStripMenuItem_Click"), "Yes");
                Assert.True(Ui.Wait(() => status.Text == "Service Status: Stopped", 20));
            }
            finally
            {
                Ui.Controller("-RSEZ", "-UNINSTALL_FP_SERVICE");
                main.Close();
            }
        }
    }
}
