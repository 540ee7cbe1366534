/*
 * Immutable publish outcome: an error code, read as success when zero, and the output file name.
 */
namespace DWFGenerator.InventorPublish
{
    class PublishResult
    {
        public int ErrorCode { get; }
        public string FileName { get; }

        public PublishResult(int errorCode, string fileName)
        {
            ErrorCode = errorCode;
            FileName = fileName;
        }
    }
}
