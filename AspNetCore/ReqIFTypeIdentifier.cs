namespace PELROBEXCore
{
    /// <summary>The kind of item a ReqIF type is imported as.</summary>
    public class ReqIFTypeIdentifier
    {
        public enum EntityTypeEnum
        {
            Document,
            Requirement
        }

        public ReqIFTypeIdentifier(EntityTypeEnum entityType) => EntityType = entityType;

        public EntityTypeEnum EntityType { get; }
    }
}
