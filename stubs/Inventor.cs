// Stand-in for the Autodesk Inventor API, a CAD system not rebuilt here: just the members that the code calls.
using System.Collections.Generic;
using System.IO;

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
        public TranslationContext CreateTranslationContext()
        {
            return new TranslationContext();
        }

        public DataMedium CreateDataMedium()
        {
            return new DataMedium();
        }

        public NameValueMap CreateNameValueMap()
        {
            return new NameValueMap();
        }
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
        public Document Open(string fullFileName)
        {
            if (!File.Exists(fullFileName))
            {
                throw new FileNotFoundException("No such file", fullFileName);
            }
            Document document = new Document();
            document.FullFileName = fullFileName;
            return document;
        }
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
        public bool this[Document document, TranslationContext context, NameValueMap options]
        {
            get
            {
                return true;
            }
        }
    }

    class TranslatorAddIn
    {
        public SaveCopyAsOptionsQuery HasSaveCopyAsOptions = new SaveCopyAsOptionsQuery();

        public void SaveCopyAs(Document source, TranslationContext context, NameValueMap options, DataMedium targetData)
        {
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, object> option in options.Value)
            {
                lines.Add(option.Key + "=" + option.Value);
            }
            File.WriteAllLines(targetData.FileName, lines);
        }
    }
}
