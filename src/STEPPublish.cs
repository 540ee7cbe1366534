/*
 * Exports Inventor part and assembly files to STEP through a translator add-in, as a publisher
 * built on BasePublish. The overrides supply the add-in id, a filter that accepts .ipt and .iam
 * paths, and the export step. The export step builds a translation context, an output medium and
 * an option map from m_inventorServer. When the add-in offers save options, it copies shared STEP
 * settings into the map, then saves a copy of the document.
 */
using System;
using DWFGenerator.DWFLibrary.Utils;
using Inventor;
using File = System.IO.File;
using Directory = System.IO.Directory;
using Path = System.IO.Path;
using DataManagement.Common.Logging;

namespace DWFGenerator.InventorPublish
{
    class STEPPublish : BasePublish
    {
        protected override string AddInGUID
        {
            get 
            {            
               return "{90AF7F40-0C01-11D5-8E83-0010B541CD80}"; 
            }
        }

        protected override bool CanPublish(string filePath)
        {
            // The extension is lower-cased so .IPT or .Iam also pass; a path with no extension
            // yields an empty string and is rejected.
            string ext = Path.GetExtension(filePath).ToLower();
            return (ext == ".ipt" || ext == ".iam");
        }

        private const string PARAM_IncludeSketches = "IncludeSketches";
        private const string PARAM_ApplicationProtocolType = "ApplicationProtocolType";
        private const string PARAM_Author = "Author";
        private const string PARAM_Authorization = "Authorization";
        private const string PARAM_Description = "Description";
        private const string PARAM_Organization = "Organization";
        private const string PARAM_ExportFitTolerance = "export_fit_tolerance";

        protected override PublishResult AddinPublishLogic(TranslatorAddIn STEPAddIn, Document objDocument, string strDestinationEntityName)
        {
            TranslationContext context = m_inventorServer.TransientObjects.CreateTranslationContext();
            DataMedium dataMedium = m_inventorServer.TransientObjects.CreateDataMedium();
            NameValueMap optionsNVMap = m_inventorServer.TransientObjects.CreateNameValueMap();
            context.Type = IOMechanismEnum.kFileBrowseIOMechanism;
            if (!string.IsNullOrEmpty(strDestinationEntityName))
            {
                dataMedium.FileName = strDestinationEntityName;
            }
            else
            {
                // Without an explicit target, the output goes beside the source with .stp appended
                // to the full name, so b.ipt becomes b.ipt.stp.
                dataMedium.FileName = objDocument.FullFileName + ".stp";
            }
            // Options are filled only when the add-in reports save-copy options for this document
            // and context; otherwise the map reaches SaveCopyAs as it was created.
            if (STEPAddIn.HasSaveCopyAsOptions[objDocument, context, optionsNVMap])
            {               
                SetInventorStepOptions(ref optionsNVMap, Path.GetExtension(objDocument.FullFileName).ToLower() == ".iam");
            }

            Logger.LogInformation(string.Format(m_logFormat, "ExportSTEP", "Start to Publish Document"));
            STEPAddIn.SaveCopyAs(objDocument, context, optionsNVMap, dataMedium);
            Logger.LogInformation(string.Format(m_logFormat, "ExporSTEP", "Finish to Publish Document"));

            // The result carries 0 and the output path actually used, whether passed in or derived
            // above.
            return new PublishResult(0, dataMedium.FileName);
        }

        private void SetInventorStepOptions(ref NameValueMap oOptions, bool isAssem)
        {
            // Without shared settings, nothing is written and the option map is left unchanged.
            if (DWFCreateCenter.Instance.InventorStepOptionsNamedValueMap != null)
            {
                oOptions.Value[PARAM_IncludeSketches] = DWFCreateCenter.Instance.InventorStepOptionsNamedValueMap[PARAM_IncludeSketches];
                int appProtocol = (int)DWFCreateCenter.Instance.InventorStepOptionsNamedValueMap[PARAM_ApplicationProtocolType];
                // For assemblies a configured protocol value of 5 is written as 3; parts keep the
                // configured value.
                if (appProtocol == 5 && isAssem)
                    appProtocol = 3;
                oOptions.Value[PARAM_ApplicationProtocolType] = appProtocol;
                oOptions.Value[PARAM_Author] = DWFCreateCenter.Instance.InventorStepOptionsNamedValueMap[PARAM_Author];
                oOptions.Value[PARAM_Authorization] = DWFCreateCenter.Instance.InventorStepOptionsNamedValueMap[PARAM_Authorization];
                oOptions.Value[PARAM_Organization] = DWFCreateCenter.Instance.InventorStepOptionsNamedValueMap[PARAM_Organization];
                oOptions.Value[PARAM_Description] = DWFCreateCenter.Instance.InventorStepOptionsNamedValueMap[PARAM_Description];
            }
        }
    }
}
