/*
 * Represents a user-defined descriptive detail node and, recursively, its descendants, all as
 * record type 2 under one shared field number. Refine wraps each non-comment child as another
 * instance of this type, and Test always records a mandatory FAIL.
 */
using System;
using System.Linq;
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type02_PackageDescriptiveTextRecord.UserDefinedDescriptiveDetail.UserDefinedDomainOrOtherDetail
{
    #region XmlIncludes

    // Self-Reference
    [System.Xml.Serialization.XmlInclude(typeof(Type02_UserDefinedDomainOrOtherDetail))]
    #endregion
    public class Type02_UserDefinedDomainOrOtherDetail : FieldTypeElement
    {
        public Type02_UserDefinedDomainOrOtherDetail()
        {
        }

        /// <summary>
        /// The recType argument reaches the base, but RecordType is then overwritten with 2. The
        /// fldNum value is copied from the parent, for example 3 when UserDefinedDescriptiveDetail
        /// builds it.
        /// </summary>
        public Type02_UserDefinedDomainOrOtherDetail(XmlNode root, uint recType, uint fldNum)
            : base(root, recType)
        {
            // Over-write this type's record type with parent value
            RecordType = Type02PackageDescriptiveTextRecord.RecType;

            // Only one field type element in this record (Type 2)
            FieldNumber = fldNum;

            // No mnemonic
            Mnemonic = SharedConstants.NoMnemonic;
        }

        #region Tests

        /// <summary>
        /// Test the validity of the Element
        /// </summary>
        public override void Test()
        {
            // Perform base tests
            base.Test();

            // Field Specific Tests
            string testName = TestNameFormat("User-Defined");
            // This result is added whatever the node contains, after the base tests, and the
            // message names the node.
            Results.Add(new Result(eLevel.Mandatory, testName, eResult.FAIL, string.Format("<{0}> must be user-defined in a separate, user-declared namespace and must follow NIEM rules.", RootNode.Name)));
        }
        #endregion

        public override void Refine()
        {
            foreach (XmlNode childNode in RootNode.ChildNodes.Cast<XmlNode>().Where(child=>child.Name!=SharedConstants.CommentId))
            {
                // Each child keeps this node's field number; a child's own children are wrapped
                // only when Refine runs on that child.
                Elements.Add(new Type02_UserDefinedDomainOrOtherDetail(childNode, RecordType, FieldNumber));
            }
        }
    }
}
