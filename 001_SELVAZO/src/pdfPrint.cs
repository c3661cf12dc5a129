/*
 * Sends a PDF file to a printer by starting an external viewer process and waiting a bounded time
 * for it to finish. The first method looks up the AcroRd32.exe path in the registry and passes it
 * command-line switches. The second shows a printer dialog and hands the file to the shell's
 * "printto" verb. After starting the process, each method polls it and then closes or kills it if
 * it is still running when the wait runs out.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;

namespace SELVAZO
{
    static class pdfPrint
    {
        public static void pdfTest(string pdfFileName, string printerName)
        {
            string arg0 = "/s /o";
            string arg1 = @"/h";

            // The file name and printer name are each wrapped in quotes so that paths or printer
            // names containing spaces reach the viewer as single arguments.
            string arg2 = String.Format("/t \"{0}\" \"{1}\"", pdfFileName, printerName);

            string args = string.Format("{0} {1} {2}", arg0, arg1, arg2);
            // Reads the default value of the App Paths entry for AcroRd32.exe; the
            // null-conditional operators yield null if that last key or its value is absent, which
            // the check below reports.
            string exepath1 = Registry.LocalMachine.OpenSubKey("Software").OpenSubKey("Microsoft").OpenSubKey("Windows").OpenSubKey("CurrentVersion").OpenSubKey("App Paths").OpenSubKey("AcroRd32.exe")?.GetValue(string.Empty)?.ToString();
            if (string.IsNullOrEmpty(exepath1))
            {
                MessageBox.Show("Pdf is not installed");
                return;
            }

            Process proc = Process.Start(new ProcessStartInfo()
            {
                Verb = "print",
                FileName = exepath1,
                Arguments = args,
                CreateNoWindow = true,
                WindowStyle = ProcessWindowStyle.Hidden,
                RedirectStandardInput = true,//хотим перехватить ввод и вывод
                RedirectStandardOutput = false,
                UseShellExecute = false //при эттом параметре UseShellExecute = true нельзя будет перенаправлять ввод/вывод
            });


            proc.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;


            // Polls every 1.5 s for at most 15 rounds, so the wait gives up after about 22.5 s.
            int i = 0;
            while (!proc.HasExited)
            {
                Thread.Sleep(1500);
                i++;
                if (i == 15)
                {
                    break;
                }
            }


            // If the process is still running and CloseMainWindow returns false, it is killed and
            // awaited; if CloseMainWindow returns true, the process is left to close itself.
            if (!proc.HasExited && !proc.CloseMainWindow())
            {
                proc.Kill();
                proc.WaitForExit();
            }

        
        }



        public static void printPDFWithAcrobat(string Filepath, string PrinterName)
        {
            try
            {
                using (var printDialog = new PrintDialog())
                {
                    // Preselects the given printer, but the user may choose another, and the
                    // dialog's final choice is the one passed on.
                    printDialog.PrinterSettings.PrinterName = PrinterName;
                    if (printDialog.ShowDialog() == DialogResult.OK)
                    {
                        // With the shell default, the "printto" verb goes to the handler registered
                        // for the file's type.
                        ProcessStartInfo info = new ProcessStartInfo
                        {
                            Verb = "printto",
                            Arguments = "\"" + printDialog.PrinterSettings.PrinterName + "\"",
                            CreateNoWindow = true,
                            FileName = Filepath,
                            WindowStyle = ProcessWindowStyle.Hidden,
                        };
                        var process = new Process();
                        process.StartInfo = info;
                        process.Start();
                        process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;// чтобы наверняка!!!
                        // Waits at most 6 rounds of 1 s, about 6 s, for the printing process to
                        // exit.
                        int i = 0;
                        while (!process.HasExited)
                        {
                            Thread.Sleep(1000);
                            i++;

                            if (i == 6)
                            {
                                break;
                            }
                        }

                        if (!process.HasExited)
                        {
                            process.CloseMainWindow();
                            process.Kill();
                        }
                    }
                }
            }
            catch { }
        }

    }
}
