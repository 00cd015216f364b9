using System.Collections.Generic;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_ISO_IEC.UI
{
    /// <summary>
    /// One node of the binary record tree: the record part it shows (BIR, header, data block, security block,
    /// representation, extended data or field), its place in the tree and its test results.
    /// </summary>
    public class BinaryTreeNodeItem
    {
        public enum eNodeType
        {
            BiometricInformationRecord = 0,
            StandardBiometricHeader,
            BiometricDataBlock,
            SecurityBlock,
            GeneralHeader,
            Representation,
            ExtendedData,
            Field
        }

        public string BaseDisplayName { get; set; } = string.Empty;

        public List<BinaryTreeNodeItem> Children { get; set; } = new List<BinaryTreeNodeItem>();

        public object DataObject { get; set; }

        /// <summary>The display name followed by the node's result.</summary>
        public string DisplayName => OverallResult == eOverallResult.None ? BaseDisplayName : $"{BaseDisplayName} [{OverallResult}]";

        /// <summary>True when any node below this one failed or warned.</summary>
        public bool HasInnerElementIssues => Children != null && Children.Any(c => IsIssue(c.OverallResult) || c.HasInnerElementIssues);

        public eNodeType NodeType { get; set; }

        public eOverallResult OverallResult { get; set; }

        public eOverallResult OverallResultIncludingChildren { get; set; }

        public BinaryTreeNodeItem Parent { get; set; }

        public string UniqueId { get; set; } = string.Empty;

        private static bool IsIssue(eOverallResult result) => result == eOverallResult.Fail || result == eOverallResult.Warning;
    }
}
