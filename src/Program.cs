/*
 * Command-line entry that publishes the first argument's model to STEP, using the optional second
 * argument as destination, prints the output name or a failure message, and exits with the error
 * code.
 */
using System;
using DWFGenerator.InventorPublish;

namespace DWFGenerator
{
    class Program
    {
        static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.WriteLine("Usage: DWFGenerator model.ipt|model.iam [destination.stp]");
                return 1;
            }
            PublishResult result = new STEPPublish().Publish(args[0], args.Length > 1 ? args[1] : null);
            Console.WriteLine(result.ErrorCode == 0 ? result.FileName : "Can not publish " + args[0]);
            return result.ErrorCode;
        }
    }
}
