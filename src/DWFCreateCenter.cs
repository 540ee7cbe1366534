using System.Collections.Generic;

namespace DWFGenerator.DWFLibrary.Utils
{
    class DWFCreateCenter
    {
        public static readonly DWFCreateCenter Instance = new DWFCreateCenter();

        public Dictionary<string, object> InventorStepOptionsNamedValueMap;

        private DWFCreateCenter()
        {
        }
    }
}
