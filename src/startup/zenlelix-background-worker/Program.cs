/*
 * Starts a Synch instance; the process does nothing else.
 */
namespace evvevo
{
    class Program
    {
        static void Main()
        {
            new Synch().start();
        }
    }
}
