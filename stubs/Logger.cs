// Stand-in for the DataManagement.Common logging library, not to be had here: writes to the console.
using System;

namespace DataManagement.Common.Logging
{
    static class Logger
    {
        public static void LogInformation(string message) => Console.WriteLine(message);
    }
}
