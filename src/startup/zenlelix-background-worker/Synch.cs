/*
 * Every ten minutes, runs the application's artisan synch:update command through PHP in a hidden
 * window, starting it from a new thread and aborting the previous thread first if it is still
 * alive.
 */
using System;
using System.Diagnostics;
using System.Threading;


namespace evvevo
{
    class Synch
    {
        Thread t;
        public void start()
        {
            while (true)
            {
                try
                {
                    if (t != null) {
                        if (t.IsAlive)
                        {
                            t.Abort();

                            Console.WriteLine("Aborted");
                        }
                    }
                    

                    // Aborting this thread later does not stop the PHP process it started.
                    t = new Thread(() =>
                    {
                        Process.Start(new ProcessStartInfo("D:/xampp/php/php.exe", "D:/xampp/htdocs/zenlelix-2019/artisan synch:update"){WindowStyle=ProcessWindowStyle.Hidden});
                        
                    });
                   
                    Console.WriteLine(t.ThreadState);
                     t.Start();
                   
                    Console.WriteLine(t.ThreadState);
                    // 600000 ms is ten minutes between launches.
                    Thread.Sleep(600000);
                }
                catch { }
                
 
            }
        }

    }
}
