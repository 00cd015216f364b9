/*
 * Builds the content record summary container from an XML node. The constructor sets a minimum of
 * one occurrence, lists image reference identification and record category code as mandatory
 * children, and then calls Parse. Parse turns each child node into a typed element and skips
 * comment nodes. Every other child is stored as an UndefinedElement, so it still appears in
 * Elements.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type01_PackageInformationRecord.Transaction.TransactionContentSummary.ContentRecordSummary.ImageReferenceIdentification;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type01_PackageInformationRecord.Transaction.TransactionContentSummary.ContentRecordSummary.RecordCategoryCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type01_PackageInformationRecord.Transaction.TransactionContentSummary.ContentRecordSummary
{
/// <summary>
/// Reference: Table 26
/// </summary>
[XmlInclude(typeof(UndefinedElement)), XmlInclude(typeof(Type01_ImageReferenceIdentification)), XmlInclude(typeof(Type01_RecordCategoryCode))]
public class Type01_ContentRecordSummary : ContainerElement
{

    /// <summary>
    /// Parameterless constructor for XmlSerializer, which needs one to rebuild the object; it sets
    /// nothing and does not parse.
    /// </summary>
    public Type01_ContentRecordSummary()
    {
    }

    public Type01_ContentRecordSummary(XmlNode root, uint recType) : base(root, recType)
    {
        CardinalityMin = 1;
        CardinalityMax = null;

        MandatoryElements = new List<Xml_Information>()
        {
            Type01_ImageReferenceIdentification.Info,
            RecordCategoryCodeBase.Info
        };
        // Parse runs last, once the cardinality and the mandatory list are in place.
        Parse();
    }

    /// <summary>
    /// Sealed because the constructor calls it, so no subclass override can run on a partly built
    /// object.
    /// </summary>
    public sealed override void Parse()
    {
        foreach (XmlNode e in RootNode.ChildNodes)
        {
            if (e.Name == Type01_ImageReferenceIdentification.Info.FullyQualifiedElementName)
            {
                Elements.Add(new Type01_ImageReferenceIdentification(e, RecordType));
                continue;
            }
            // Matched by the base type's element name but built as the Type01 subtype, which the
            // XmlInclude list names.
            if (e.Name == RecordCategoryCodeBase.Info.FullyQualifiedElementName)
            {
                Elements.Add(new Type01_RecordCategoryCode(e, RecordType));
                continue;
            }
            if (e.Name == An2K11_Xml.CommentId) continue;
            // Any name not matched above, including one that differs only in prefix or case, lands
            // here, because the checks are exact string comparisons.
            Elements.Add(new UndefinedElement(e, Info, RecordType));

        }
    }

    #region Information

    public static readonly Xml_Information Info = new Xml_Information("ContentRecordSummary", Xml_Namespace.Biom);

    #endregion

}
}
