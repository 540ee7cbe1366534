/*
 * Builds a single shared map of translator option names to values from InventorStepOptions.txt in
 * the application folder; values that parse as int are stored as int, all others as strings.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace DWFGenerator.DWFLibrary.Utils
{
    class DWFCreateCenter
    {
        public static readonly DWFCreateCenter Instance = new DWFCreateCenter();

        public Dictionary<string, object> InventorStepOptionsNamedValueMap;

        private DWFCreateCenter()
        {
            string path = Path.Combine(AppContext.BaseDirectory, "InventorStepOptions.txt");
            // When the file is absent the map stays null, so readers must check for null.
            if (File.Exists(path))
            {
                // Each line splits at its first '=' only: "ApplicationProtocolType=3" gives int 3,
                // and "Note=a=b" gives the string "a=b"; a line without '=' or a repeated key
                // throws here.
                InventorStepOptionsNamedValueMap = File.ReadAllLines(path).Select(line => line.Split('=', 2)).ToDictionary(option => option[0], option => int.TryParse(option[1], out int number) ? number : (object)option[1]);
            }
        }
    }
}
