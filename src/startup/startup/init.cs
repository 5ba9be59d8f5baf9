using System;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;

namespace seldetra
{
    static class init
    {
        public static void setstartup(bool enabled)
        {
            // Opened writable under HKCU, so the startup entry applies only to the current user.
            RegistryKey key =
               Registry.CurrentUser.OpenSubKey
                   ("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);
            // Passing false to DeleteValue means disabling when no entry exists does not throw.
            if (enabled)
                key.SetValue(@"ZENLELIX_Synch", "D:\\xampp\\htdocs\\zenlelix-2019\\startup.exe");
            else
                key.DeleteValue(@"ZENLELIX_Synch", false);
        }

        public static void FadeOnClose(this Form f)
        {
            // The fade runs inside FormClosing on the UI thread, so closing waits through up to
            // ten 30 ms steps.
            f.FormClosing += new FormClosingEventHandler
            (
                
                (x, y) => {

                   while(f.Opacity > 0)
                    {
                        f.Opacity -= 0.1;
                        // Reading exactly 0.6 drops opacity straight to 0, ending the loop early.
                        if (f.Opacity == 0.6)
                            f.Opacity = 0;
                        Thread.Sleep(30);
                    }
                }
            );
        }

        public static void FadeOnStart(this Form f)
        {
            try
            {
                // Starting at 0 keeps the form invisible until the fade begins.
                f.Opacity = 0;
                f.Load += new EventHandler((x, y) => { 

                    new Thread(() => {
                        // Invoke runs the whole loop on the UI thread; the new thread only defers
                        // it past Load.
                        f.Invoke(new MethodInvoker
                        (
                            () => {
                             while (f.Opacity < 1)
                                        {
                                            f.Opacity += 0.1;
                                            if (f.Opacity == 0.5)
                                                f.Opacity = 1;
                                            Thread.Sleep(30);
                                        }
                            }
                        ));
                    }).Start();
                });
            }catch(Exception e)
            {
                Console.WriteLine("haha" + e);
            }
            
        }
    }
}
