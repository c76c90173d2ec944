/*
 * Checks whether a WebKit browser object can be created and, if not, silently starts a bundled
 * Visual C++ redistributable package and prints the outcome. Main registers an exception handler,
 * then tries to construct the browser. Only if that fails does it start the package and wait for
 * it. It reports either the exit code or the exception message.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
namespace C__Module
{
    class Program
    {
        /// <summary>
        /// Rethrows any Exception it receives; objects that are not Exception instances are
        /// ignored.
        /// </summary>
        static UnhandledExceptionEventHandler _handler = new UnhandledExceptionEventHandler((o, e) =>
        {

            if (e.ExceptionObject is Exception)
            {
                throw (Exception)e.ExceptionObject;
            }
        });
        static void Main(string[] args)
        {
           
            AppDomain.CurrentDomain.UnhandledException += _handler;
            bool status = false;
            try
            {
                // The browser is only a probe. Any exception, COM or otherwise, leaves status
                // false and leads to the install.
                using (new WebKit.WebKitBrowser())
                {
                    status = true;
                }
            }
            catch (COMException)
            {
            }
            catch
            {
            }
            if (!status)
            {
                string msg = string.Empty;
                try
                {
                    Console.WriteLine("正在安装C++组件...");
                    using (Process p = new Process())
                    {
                        p.StartInfo.FileName = Netfs.Utility.Files.FileSys.ExecutePath + "vcredist_x86\\vc_red.msi";
                        // Passes the Windows Installer quiet switch, so no UI is shown.
                        p.StartInfo.Arguments = " /qn";
                        p.Start();
                        // Blocks until the silent install ends; a nonzero exit code means it failed.
                        p.WaitForExit();
                        if (p.ExitCode != 0)
                        {
                            msg = "error:" + p.ExitCode;
                        }
                        p.Close();
                    }
                }
                catch (Exception e)
                {
                    // Any failure to start or wait for the process is reported the same way as a
                    // nonzero exit code.
                    msg = "error:" + e.Message;
                }
                
                // An empty message means the installer process started and exited with code 0.
                if (string.IsNullOrEmpty(msg))
                {

                    Console.WriteLine("C++组件安装完成。[ok-6]");
                }
                else
                {
                    Console.WriteLine(msg);
                }
            }
            else
            {
                // The probe succeeded, so no install is attempted.
                Console.WriteLine("C++组件正常使用。[ok-6]");
            }

        }
    }
}
