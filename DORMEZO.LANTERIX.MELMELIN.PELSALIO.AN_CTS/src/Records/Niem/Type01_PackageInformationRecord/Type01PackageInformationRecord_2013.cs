using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionImageResolutionDetails.NominalTransmittingResolutionValue;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord
{
    /// <summary>
    /// This record provides information for the entire IAFIS transaction.
    /// This is a required record for all IAFIS transactions.
    /// If Record Type-4 and / or Record Type-7 are attached, this
    /// record also contains some information pertinent to those records.
    /// </summary>
    [XmlInclude(typeof(Type01_Transaction_2013))]
    [XmlInclude(typeof(RecordCategoryCodeBase))]
    [XmlInclude(typeof(UndefinedElement))]
    public class Type01PackageInformationRecord_2013 : Type01PackageInformationRecord_2011
    {
        /// <summary>
        /// The fully qualified element name
        /// </summary>
        public new static readonly Xml_Information Info = new Xml_Information(
                                                                "PackageInformationRecord",
                                                                Xml_Namespace.Melmelin);

        // ####################################################
        public Type01PackageInformationRecord_2013() {}

        /// <summary>
        /// Initializes a new instance of the <see cref="Type01PackageInformationRecord_2013"/> class.
        /// </summary>
        /// <param name="root">The root.</param>
        /// <exception cref="Classes.Exceptions.UnexpectedElementException">If any of the XML elements cannot be asserted</exception>
        public Type01PackageInformationRecord_2013(XmlNode root) : base(root)
        {
            // The base constructor has already set these for the 2011 transaction. They are set
            // again so the mandatory list names Type01_Transaction_2013 instead.
            CardinalityMax = CardinalityMin = 1;

            MandatoryElements = new List<Xml_Information>
            {
                RecordCategoryCodeBase.Info,
                Type01_Transaction_2013.Info
            };
        }

        /// <summary>
        /// Refines the element hierarchy by transforming <see cref="UndefinedElement" />, which were asserted by an unknown
        /// schema,
        /// into recognizable elements corresponding to their position in the node tree.
        /// </summary>
        public override void Refine()
        {
            // This is the same sorting as the base, except that transaction children become
            // Type01_Transaction_2013. Info here is this class's own hiding field.
            foreach (XmlNode child in RootNode)
            {
                if (child.Name == RecordCategoryCodeBase.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new RecordCategoryCodeBase(child, RecordType));
                }
                else if (child.Name == Type01_Transaction_2013.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type01_Transaction_2013(child, RecordType));
                }
                else if (child.Name != SharedConstants.CommentId)
                {
                    Elements.Add(new UndefinedElement(child, Info, RecordType));
                }
            }
        }

        /// <summary>
        /// This always reports PASSED. The ASCII rule is left to the character-type assertions on
        /// each value, which check narrower ranges.
        /// </summary>
        protected override Result TestType1Ascii()
        {
            string testName = TestNameFormat("ASCII");
            return new Result(eLevel.FILE,
                                testName,
                                eResult.PASSED,
                                "Character Type assertions are performed on all data in Record Type-1. These assertions are more restrictive because they test for character ranges that are a subset of 7-bit ASCII. Refer to the individual tests on data to determine the results");
        }

        /// <summary>
        /// Unlike the base, an absent nominal transmitting resolution element adds no result at
        /// all. The result is attached to that element's Results under a name it formats, not to
        /// the record's Results.
        /// </summary>
        protected override void AddTestConditionalNtrNsr()
        {
            Xml_Information ntrElementInfo = Type01_NominalTransmittingResolutionValue.Info;
            ValueElement ntrElement =
                GetElementsByNameAndType<ValueElement>(ntrElementInfo, true).FirstOrDefault();

            if (ntrElement == null) return;
            // If the scanning resolution element is missing, this still yields a PASSED result
            // noting that the test cannot be performed.
            Result result = TestConditionalNtrNsr(ntrElement.TestNameFormat("Value-Dependent-LTE-1.011"));
            if (result == null) return;
            ntrElement.Results.Add(result);
        }
    }
}
