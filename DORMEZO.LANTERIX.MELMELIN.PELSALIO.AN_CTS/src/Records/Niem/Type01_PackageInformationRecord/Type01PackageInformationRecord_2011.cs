/*
 * Represents the Type-1 package information record of an XML transaction: it builds typed child
 * elements from the record's XML node and runs record-level conformance tests on them. The XmlNode
 * constructor sets the cardinality limits and the mandatory element list. Refine turns each child
 * node into a record category code, a transaction element or an undefined element. Test then
 * appends results for the base checks, ASCII content, mandatory presence, cardinality and a
 * comparison of two resolution values. The ASCII test and the resolution hook are virtual, so a
 * derived record version can replace the ASCII check or change where the comparison result is
 * stored.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionImageResolutionDetails.NativeScanningResolutionValue;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionImageResolutionDetails.NominalTransmittingResolutionValue;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord
{
    /// <summary>
    /// This record provides information for the entire IAFIS transaction.
    /// This is a required record for all IAFIS transactions.
    /// If Record Type-4 and / or Record Type-7 are attached, this
    /// record also contains some information pertinent to those records.
    /// </summary>
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(Type01_Transaction_2011))]
    [XmlInclude(typeof(RecordCategoryCodeBase))]
    [XmlInclude(typeof(Type01_Transaction_2011))]
    public class Type01PackageInformationRecord_2011 : RecordElement
    {
        /// <summary>
        /// The fully qualified element name
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information(
                                                        "PackageInformationRecord",
                                                        Xml_Namespace.Melmelin);

        /// <summary>
        /// The type
        /// </summary>
        public static readonly uint RecType = 1;

        // ####################################################
        public Type01PackageInformationRecord_2011() {}

        /// <summary>
        /// Initializes a new instance of the <see cref="Type01PackageInformationRecord_2011"/> class.
        /// </summary>
        /// <param name="root">The root.</param>
        /// <exception cref="Classes.Exceptions.UnexpectedElementException">If any of the XML elements cannot be asserted</exception>
        public Type01PackageInformationRecord_2011(XmlNode root) : base(root, RecType)
        {
            // Both limits are set to 1, so the record is expected exactly once.
            CardinalityMax = CardinalityMin = 1;

            // Names the record category code and the transaction element as required children; a
            // derived version replaces this list with its own transaction type.
            MandatoryElements = new List<Xml_Information>
            {
                RecordCategoryCodeBase.Info,
                Type01_Transaction_2011.Info
            };
        }

        /// <summary>
        /// Refines the element hierarchy by transforming <see cref="UndefinedElement" />, which were asserted by an unknown
        /// schema,
        /// into recognizable elements corresponding to their position in the node tree.
        /// </summary>
        public override void Refine()
        {
            // Visits only the direct children of the root node, in document order, and adds one
            // entry per child, so duplicate children produce duplicate elements.
            foreach (XmlNode child in RootNode)
            {
                if (child.Name == RecordCategoryCodeBase.Info.FullyQualifiedElementName)
                {
                    // Matching is an exact string comparison on the fully qualified element name.
                    Elements.Add(new RecordCategoryCodeBase(child, RecordType));
                }
                else if (child.Name == Type01_Transaction_2011.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type01_Transaction_2011(child, RecordType));
                }
                else if (child.Name != SharedConstants.CommentId)
                {
                    // Comment nodes are skipped, while any other unrecognized child is kept as an
                    // UndefinedElement tagged with this record's Info, so it still appears in the
                    // hierarchy instead of being dropped.
                    Elements.Add(new UndefinedElement(child, Info, RecordType));
                }
            }
        }

        public override void Test()
        {
            // Base tests run first, so their results come before the record-specific ones in
            // Results.
            base.Test();

            Results.Add(TestType1Ascii());

            // Do some of the assertions about this specific record
            Results.Add(TestMandatoryElementsPresent());
            Results.Add(TestCardinality());
            // Runs through the virtual hook instead of adding the result directly, so an override
            // can attach the result to another element or skip it.
            AddTestConditionalNtrNsr();
        }

        protected virtual Result TestType1Ascii()
        {
            #region variable declarations
            string testName = TestNameFormat("ASCII");
            string comment =
                "Record Type-1 shall always be recorded using the 7-bit ASCII characters found in Table 93 (excluding reserved characters).";

            // Get all the elements in this record as ValueElements
            List<ValueElement> elements = GetElementsByType<ValueElement>(true);
            // Every value element whose value string fails the AsciiPrintable check is collected;
            // a record with no value elements collects nothing and passes.
            AsciiPrintable printAscii = new AsciiPrintable();
            var errors =
                elements.Where(
                                ve =>
                                    printAscii.StringIsOfType(ve.GetValueString(false))
                            ==
                                false).ToList();
            eResult result = errors.Count == 0 ? eResult.PASSED : eResult.FAILED;
            if (result != eResult.PASSED)
            {
                // ReSharper disable once AccessToModifiedClosure
                string values = errors.Aggregate("Elements with non-ASCII characters: (",
                                                    (current, sValid) => current + (sValid.Title + ", "));
                // Aggregate leaves a trailing ", " after the last title, and removing from the
                // last comma trims it; for titles A and B, "(A, B, " becomes "(A, B" before ")."
                // is appended.
                values = values.Remove(values.LastIndexOf(','));
                comment += " " + values + ").";
            }
            #endregion

            // Reported at FILE level, unlike the resolution comparison, which is reported at
            // RECORD level.
            return new Result(eLevel.FILE, testName, result, comment);
        }

        protected virtual void AddTestConditionalNtrNsr()
        {
            Result resultX = TestConditionalNtrNsr(TestNameFormat("NTR LTE NSR"));
            // A null result adds nothing to Results.
            if (resultX == null) return;
            Results.Add(resultX);
        }

        protected Result TestConditionalNtrNsr(string testName)
        {
            // The ntr variables hold the NativeScanningResolutionValue info and the nsr variables
            // the NominalTransmittingResolutionValue info; the comment text and the comparison
            // below follow these assignments.
            Xml_Information ntrElementInfo = Type01_NativeScanningResolutionValue.Info;
            Xml_Information nsrElementInfo = Type01_NominalTransmittingResolutionValue.Info;
            StringBuilder comment =
                new StringBuilder(string.Format("The value of element <{0}> shall not be greater than the value of element <{1}>. ",
                                                nsrElementInfo.FullyQualifiedElementName,
                                                ntrElementInfo.FullyQualifiedElementName));

            // Only the first matching element of each kind is compared; later occurrences are
            // ignored.
            ValueElement ntrElement =
                GetElementsByNameAndType<ValueElement>(ntrElementInfo, true).FirstOrDefault();
            ValueElement nsrElement =
                GetElementsByNameAndType<ValueElement>(nsrElementInfo, true).FirstOrDefault();
            // A missing element yields PASSED with an explanatory comment; ntr is checked first,
            // so when both are absent only the ntr element is named.
            if (ntrElement == null) return new Result
                                           (
                                           eLevel.RECORD,
                                           testName,
                                           eResult.PASSED,
                                           comment.Append("Element <" +
                                                          ntrElementInfo.FullyQualifiedElementName +
                                                          "> is not present. This test cannot be performed.").
                                                ToString());

            if (nsrElement == null) return new Result
                                           (
                                           eLevel.RECORD,
                                           testName,
                                           eResult.PASSED,
                                           comment.Append("Element <" +
                                                          nsrElementInfo.FullyQualifiedElementName +
                                                          "> is not present. This test cannot be performed.").
                                                ToString());

            // The raw strings are captured before parsing so that a non-numeric value can be
            // quoted in the failure comment.
            string ntrValueStr = ntrElement.GetValueString(ntrElement.AllowWhiteSpace);
            string nsrValueStr = nsrElement.GetValueString(nsrElement.AllowWhiteSpace);
            double ntrValue;
            double nsrValue;

            // The comment grows in stages: the rule, then the ntr value once it parses, then the
            // nsr value, so a failure message shows how far the check got.
            if (ntrElement.GetValueDouble(out ntrValue, false) == false)
            {
                return new Result
                        (
                        eLevel.RECORD,
                        testName,
                        eResult.FAILED,
                        comment.Append("Element <" + ntrElementInfo.FullyQualifiedElementName +
                                        "> value (" +
                                        ntrValueStr + ") is not numeric.").ToString());
            }

            comment.Append("Element <" + ntrElementInfo.FullyQualifiedElementName + "> contains value (" +
                           ntrValueStr +
                           "). ");

            if (nsrElement.GetValueDouble(out nsrValue, false) == false)
            {
                return new Result
                        (
                        eLevel.RECORD,
                        testName,
                        eResult.FAILED,
                        comment.Append("Element <" + nsrElementInfo.FullyQualifiedElementName +
                                        "> value (" +
                                        nsrValueStr + ") is not numeric.").ToString());
            }

            comment.Append("Element <" + nsrElementInfo.FullyQualifiedElementName + "> contains value (" +
                           nsrValueStr +
                           "). ");

            // Passes when the nsr value is at most the ntr value; ntr 1000 with nsr 500 passes,
            // equal values pass, and ntr 500 with nsr 1000 fails.
            eResult result = nsrValue <= ntrValue ? eResult.PASSED : eResult.FAILED;

            return new Result(eLevel.RECORD, testName, result, comment.ToString());
        }
    }
}
