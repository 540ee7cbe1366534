// Stand-in for the Autodesk Inventor API (a CAD system, not rebuilt here): only the members the code calls.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Inventor
{
    enum IOMechanismEnum
    {
        kFileBrowseIOMechanism
    }

    class InventorServer
    {
        public TransientObjects TransientObjects = new TransientObjects();
        public Documents Documents = new Documents();
        public ApplicationAddIns ApplicationAddIns = new ApplicationAddIns();
    }

    class TransientObjects
    {
        public TranslationContext CreateTranslationContext() => new TranslationContext();
        public DataMedium CreateDataMedium() => new DataMedium();
        public NameValueMap CreateNameValueMap() => new NameValueMap();
    }

    class TranslationContext
    {
        public IOMechanismEnum Type;
    }

    class DataMedium
    {
        public string FileName;
    }

    class NameValueMap
    {
        public Dictionary<string, object> Value = new Dictionary<string, object>();
    }

    class Document
    {
        public string FullFileName;
    }

    class Documents
    {
        public Document Open(string fullFileName) => File.Exists(fullFileName) ? new Document { FullFileName = fullFileName } : throw new FileNotFoundException(fullFileName);
    }

    class ApplicationAddIns
    {
        public Dictionary<string, TranslatorAddIn> ItemById = new Dictionary<string, TranslatorAddIn>
        {
            { "{90AF7F40-0C01-11D5-8E83-0010B541CD80}", new TranslatorAddIn() }
        };
    }

    class SaveCopyAsOptionsQuery
    {
        /// <summary>
        /// Always true and leaves options empty, whereas Inventor's query reports whether the
        /// translator has options and fills the map with its defaults.
        /// </summary>
        public bool this[Document document, TranslationContext context, NameValueMap options] => true;
    }

    class TranslatorAddIn
    {
        public SaveCopyAsOptionsQuery HasSaveCopyAsOptions = new SaveCopyAsOptionsQuery();

        /// <summary>
        /// Writes each option as a Key=Value text line instead of the translated model Inventor
        /// would write.
        /// </summary>
        public void SaveCopyAs(Document source, TranslationContext context, NameValueMap options, DataMedium targetData) => File.WriteAllLines(targetData.FileName, options.Value.Select(option => option.Key + "=" + option.Value));
    }
}
