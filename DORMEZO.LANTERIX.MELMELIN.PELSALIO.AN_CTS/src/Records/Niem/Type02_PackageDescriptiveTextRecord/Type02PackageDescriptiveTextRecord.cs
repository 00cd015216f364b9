/*
 * Models the Type 2 package descriptive text record, whose record type number is 2. The
 * constructor passes that number to the base and lists the record category code and the image
 * reference identification as the two mandatory elements. Refine sorts each child node into one of
 * three known element types or an UndefinedElement. Test adds mandatory-presence and cardinality
 * results after the base tests.
 */
using System.Collections.Generic;
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type02_PackageDescriptiveTextRecord.UserDefinedDescriptiveDetail;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type02_PackageDescriptiveTextRecord
{
    #region XmlIncludes

    // Undefined
    [System.Xml.Serialization.XmlInclude(typeof(UndefinedElement))]
    #endregion
    #region XmlIncludes

    // Elements defined in bundle
    [System.Xml.Serialization.XmlInclude(typeof(ImageReferenceIdentificationBase))]
    [System.Xml.Serialization.XmlInclude(typeof(UserDefinedDescriptiveDetail.UserDefinedDescriptiveDetail))]
    [System.Xml.Serialization.XmlInclude(typeof(RecordCategoryCodeBase))]
    #endregion
    public class Type02PackageDescriptiveTextRecord : RecordElement
    {
        // For serialization purposes
        public Type02PackageDescriptiveTextRecord()
        {
        }
        /// <summary>
        /// Record Constructor
        /// </summary>
        /// <param name="root">Xml Node of child element</param>
        public Type02PackageDescriptiveTextRecord(XmlNode root)
            : base(root, RecType)
        {
            // List used for Cardinality analysis
            MandatoryElements = new List<Xml_Information>
                                {
                                     Common.Simple.RecordCategoryCodeBase.Info,
                                     Common.Simple.ImageReferenceIdentificationBase.Info
                                };
        }

        // Record Node Definitions
        public static Xml_Information Info = new Xml_Information("PackageDescriptiveTextRecord", Xml_Namespace.Melmelin);
        /// <summary>
        /// UserDefinedDescriptiveDetail and its nested detail type also read this value and
        /// overwrite their own RecordType with it.
        /// </summary>
        public static readonly uint RecType = 2;

        /// <summary>
        /// Test the validity of the Element
        /// </summary>
        public override void Test()
        {
            // Perform base tests
            base.Test();

            // Field Specific Tests
            Results.Add(TestMandatoryElementsPresent());
            // Both results are appended after the base results, so in Results the
            // mandatory-presence result comes before the cardinality result.
            Results.Add(TestCardinality());
        }

        // Refine process for this class
        public override void Refine()
        {
            // Enumerating the XmlNode itself visits its child nodes in document order.
            foreach (XmlNode childNode in RootNode)
            {
                #region Element Definitions
                if (childNode.Name == RecordCategoryCodeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new RecordCategoryCodeBase(childNode, RecordType));
                }
                else if (childNode.Name == ImageReferenceIdentificationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageReferenceIdentificationBase(childNode, RecordType));
                }
                else if (childNode.Name == UserDefinedDescriptiveDetail.UserDefinedDescriptiveDetail.Info.FullyQualifiedElementName)
                {
                    // The descriptive detail constructor sets field number 3 and expands its own
                    // children.
                    Elements.Add(new UserDefinedDescriptiveDetail.UserDefinedDescriptiveDetail(childNode, RecordType));
                }
                else if (childNode.Name != SharedConstants.CommentId) // Don't process comments
                {
                    // Unknown children that are not comments are kept as UndefinedElement with
                    // this record's Info.
                    Elements.Add(new UndefinedElement(childNode, Info, RecordType));
                }
                #endregion
            }
        }
    }
}
