/*
 * The entry point runs on an STA thread, as WPF requires, and starts the single-instance wrapper
 * with the command-line arguments.
 */
using System;

namespace EasyBilling
{
    public class Startup
    {
		[STAThread]
        public static void Main(string[] args)
        {
            var application = new SingleInstanceApplicationWrapper();
            application.Run(args);
			}
    }
}
