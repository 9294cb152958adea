/*
 * Prints the application directory and Program Files folder, then whether the licence check passes
 * for the first two command-line arguments.
 */
using System;
using JALNEDOR.FileSecure.Installer.UI.Constants;
namespace Installer.UI.Example
{
    class Program
    {
        static void Main(string[] args)
        {
            // Admin mode needs a third argument that is exactly "--admin".
            bool isAdmin = args.Length > 2 && args[2] == "--admin";
            Console.WriteLine("Application directory: " + Utility.GetApplicationDirectory());
            Console.WriteLine("Program Files folder: " + Utility.GetProgramFilesFolder());
            Console.WriteLine("Licence accepted: " + Utility.VerifyUserLicense(args[0], args[1], isAdmin));
        }
    }
}
