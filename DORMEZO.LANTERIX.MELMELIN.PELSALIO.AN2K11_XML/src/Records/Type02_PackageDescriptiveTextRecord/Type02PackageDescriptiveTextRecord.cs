/*
 * Models the Type-2 record (RecType 2), whose XML element uses the Melmelin namespace rather than
 * the Biom namespace used by the transaction elements. Parse turns each child of the record node
 * into a record category code, an image reference identification, a user-defined descriptive
 * detail, or, for any other non-comment name, an UndefinedElement. Test runs the base tests first
 * and then appends mandatory-presence and cardinality results. Unlike the element constructors in
 * this document, the node constructor does not call Parse itself.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type02_PackageDescriptiveTextRecord.UserDefinedDescriptiveDetail;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type02_PackageDescriptiveTextRecord
{
    [XmlInclude(typeof(ImageReferenceIdentificationBase))]
    [XmlInclude(typeof(RecordCategoryCodeBase))]
    [XmlInclude(typeof(UserDefinedDescriptiveDetail.UserDefinedDescriptiveDetail))]
    [XmlInclude(typeof(UndefinedElement))]
    public class Type02PackageDescriptiveTextRecord : Record
    {
        #region Fields

        public static readonly uint RecType = 2;

        public static Xml_Information Info = new Xml_Information("PackageDescriptiveTextRecord", Xml_Namespace.Melmelin);

        #endregion

        #region Constructors

        public Type02PackageDescriptiveTextRecord() {}

        /// <summary>Parse the Type-2 Record</summary>
        /// <param name="root">Should be the node of the ANSI_PELSALIO node</param>
        public Type02PackageDescriptiveTextRecord(XmlNode root) : base(root, RecType)
        {
            // The category code and the image reference are required. UserDefinedDescriptiveDetail
            // is recognized by Parse but not listed here, so it may be absent.
            MandatoryElements = new List<Xml_Information> 
            {
                RecordCategoryCodeBase.Info,
                ImageReferenceIdentificationBase.Info
            };
        }

        #endregion

        #region Methods

        public override void Test()
        {
            base.Test();
            // Appended after the base results, so these two entries come last in Results.
            Results.Add(TestMandatoryElementsPresent());
            Results.Add(TestCardinality());
        }

        public override void Parse()
        {
            // Enumerating an XmlNode yields its child nodes, the same sequence the other parsers
            // read through ChildNodes.
            foreach (XmlNode node in RootNode)
            {
                if (node.Name == RecordCategoryCodeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new RecordCategoryCodeBase(node, RecordType));
                }
                else if (node.Name == ImageReferenceIdentificationBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new ImageReferenceIdentificationBase(node, RecordType));
                }
                else if (node.Name == UserDefinedDescriptiveDetail.UserDefinedDescriptiveDetail.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new UserDefinedDescriptiveDetail.UserDefinedDescriptiveDetail(node, RecordType));
                }
                else if (node.Name != An2K11_Xml.CommentId)
                {
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
                }
            }
        }

        #endregion
    }
}
