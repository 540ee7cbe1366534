/*
 * Base for publishing an Inventor model through a translator add-in. Publish asks the subclass's
 * CanPublish first and returns error code 1 with no file name on refusal. Only after that does it
 * open the document and pass it, with the add-in looked up by AddInGUID, to AddinPublishLogic.
 */
using Inventor;

namespace DWFGenerator.InventorPublish
{
    abstract class BasePublish
    {
        protected InventorServer m_inventorServer = new InventorServer();
        protected string m_logFormat = "{0}: {1}";

        protected abstract string AddInGUID { get; }

        protected abstract bool CanPublish(string filePath);

        protected abstract PublishResult AddinPublishLogic(TranslatorAddIn addIn, Document objDocument, string strDestinationEntityName);

        public PublishResult Publish(string filePath, string strDestinationEntityName)
        {
            if (!CanPublish(filePath))
            {
                return new PublishResult(1, null);
            }
            return AddinPublishLogic(m_inventorServer.ApplicationAddIns.ItemById[AddInGUID], m_inventorServer.Documents.Open(filePath), strDestinationEntityName);
        }
    }
}
