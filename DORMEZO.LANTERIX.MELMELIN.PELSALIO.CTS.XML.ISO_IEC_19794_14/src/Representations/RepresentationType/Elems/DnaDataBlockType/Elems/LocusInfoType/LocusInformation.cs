/*
 * Builds and checks one LocusInformation element. Parsing sorts each direct child into a
 * LocusHeader, an AlleleCalls container or an UndefinedElement. Test runs the inherited checks and
 * then two quality rules that read across the parsed tree. The rules take the header's LocusMarker
 * or LocusStatus and gather one AlleleValue from each AlleleCall. R-101 records its outcome on
 * this element's Results. R-107 records one outcome on each AlleleValue's own Results. Both rules
 * depend on Parse having already filled Elements, which the XML constructor does.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.LocusInfoType.Elems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.LocusInfoType.Elems.LocusHeaderType;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.LocusInfoType.Elems.LocusHeaderType.Elems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.LocusInfoType.Elems.AlleleCallType;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.LocusInfoType
{
    /// <summary>
    /// Represents the LocusInfo type - LocusInformation
    /// </summary>
    public sealed class LocusInformation : ContainerElement
    {
        #region Constructors

        /// <summary>
        /// Default constructor for this class.
        /// </summary>
        public LocusInformation()
        {
            Results = new List<Result>();
            // LocusHeader and AlleleCalls are both mandatory. The rule methods still return
            // quietly when either is absent, so a missing child is left to whatever check uses
            // this list.
            MandatoryElements = new List<Xml_Information>
            {
                 Elems.LocusHeaderType.LocusHeader.Info // 1
                ,Elems.AlleleCalls.Info  // 2
            };
        }

        /// <summary>
        /// Constructor for this class.
        /// </summary>
        /// <param name="root"></param>
        /// <param name="typeSpecificPrefix"></param>
        public LocusInformation(XElement root, string typeSpecificPrefix) : this()
        {
            RootNode = root;
            // The prefix has to be set before Parse, because Refine combines it with each expected
            // child name.
            _typeSpecificPrefix = typeSpecificPrefix;
            Parse();
        }
        private readonly string _typeSpecificPrefix;
        #endregion Constructors
        /// <summary>
        /// This method will parse through to the child elements of this container element.
        /// </summary>
        protected override void Parse()
        {
            foreach (XElement child in RootNode.Elements())
                Refine(child);
        }

        /// <summary>
        /// This method will test all children elements for this element.
        /// </summary>
        public override void Test()
        {
            // The inherited checks run first, then R-101, then R-107. The two rules only read the
            // tree and each appends its own results, so their order does not change what they
            // report.
            base.Test();
            R101_Amelogenin_X_XY();
            R107_AlleleValue_Cannot_Be_Wildcard_If_LocusStatus_Is_Normal();
        }

        public void Refine(XElement child)
        {
            // Names are compared in full after the prefix is combined in. An unrecognised or
            // wrongly prefixed child becomes an UndefinedElement in document order.
            if (child.FullyQualifiedName() == CombinePrefixAndName(_typeSpecificPrefix, Elems.LocusHeaderType.LocusHeader.Info.Name))
                Elements.Add(new Elems.LocusHeaderType.LocusHeader(child, _typeSpecificPrefix));
            else if (child.FullyQualifiedName() == CombinePrefixAndName(_typeSpecificPrefix, Elems.AlleleCalls.Info.Name))
                Elements.Add(new Elems.AlleleCalls(child, _typeSpecificPrefix));
            else Elements.Add(new UndefinedElement(child));
        }
        /// <summary>
        /// R-101 applies only when the header's LocusMarker value is exactly "Amelogenin". A
        /// missing header, marker, AlleleCalls or call list ends the check with no result at all,
        /// neither Error nor Ok.
        /// </summary>
        private void R101_Amelogenin_X_XY()
        {
            LocusHeader header = GetElementByType<LocusHeader>();
            if (header == null)
                return;

            LocusMarker marker = header.GetElementByType<LocusMarker>();
            if (marker == null)
                return;
            if (!marker.Value.Equals("Amelogenin"))
                return;

            AlleleCalls calls = GetElementByType<AlleleCalls>();
            if (calls == null)
                return;

            // This takes the AlleleCall nodes inside AlleleCalls. A call without an AlleleValue is
            // skipped in the loop below, so it does not count towards the one-or-two limit.
            List<AlleleCall> allCalls = calls.GetElementsByType<AlleleCall>(false);
            if (allCalls == null)
                return;

            List<Elems.AlleleCallType.Elems.AlleleValue> values = new List<Elems.AlleleCallType.Elems.AlleleValue>();
            foreach (AlleleCall call in allCalls)
            {
                Elems.AlleleCallType.Elems.AlleleValue value = call.GetElementByType<Elems.AlleleCallType.Elems.AlleleValue>();
                if (value == null)
                    continue;
                values.Add(value);
            }

            // Cases are tested in order. ["X"] and ["X","Y"] pass. [] and ["X","Y","Y"] fail on
            // the count. ["Y"] and ["Y","X"] fail on the first value. ["X","X"] fails on the
            // second value.
            if (values.Count > 2 || values.Count == 0)
            {
                Results.Add(new Result(eLevel.L2,
                    $"Quality Check Plan Test R-101 - LocusMarker Amelogenin AlleleValue consistency. The only valid allele value combinations of LocusMarker Amelogenin are \"X\" and \"X\", \"Y\".  Any other combinations are incorrect.  E.g. a single \"Y\" allele value in a LocusInformation is incorrect.",
                    eResult.Error,
                    $"AllelMarker is Amelogenin, there should be exactly 1 or 2 AlleleValues."));
            }
            else if (!values[0].Value.Equals("X"))
            {
                // This is reached with one or two values whose first value is not exactly "X".
                Results.Add(new Result(eLevel.L2,
                    $"Quality Check Plan Test R-101 - LocusMarker Amelogenin AlleleValue consistency. The only valid allele value combinations of LocusMarker Amelogenin are \"X\" and \"X\", \"Y\".  Any other combinations are incorrect.  E.g. a single \"Y\" allele value in a LocusInformation is incorrect.",
                    eResult.Error,
                    $"AllelMarker is Amelogenin, the first AlleleValue should be 'X'."));
            }
            else if (values.Count == 2)
            {
                // Two values are present and the first is "X", so only "Y" is accepted as the
                // second. The pair ["X","X"] is rejected here.
                if (!values[1].Value.Equals("Y"))
                {
                    Results.Add(new Result(eLevel.L2,
                        $"Quality Check Plan Test R-101 - LocusMarker Amelogenin AlleleValue consistency. The only valid allele value combinations of LocusMarker Amelogenin are \"X\" and \"X\", \"Y\".  Any other combinations are incorrect.  E.g. a single \"Y\" allele value in a LocusInformation is incorrect.",
                        eResult.Error,
                        $"AlleleMarker is Amelogenin, there are 2 AllelleValue elements present, the second AlleleValue should be 'Y'."));
                } else
                {
                    Results.Add(new Result(eLevel.L2,
                        $"Quality Check Plan Test R-101 - LocusMarker Amelogenin AlleleValue consistency. The only valid allele value combinations of LocusMarker Amelogenin are \"X\" and \"X\", \"Y\".  Any other combinations are incorrect.  E.g. a single \"Y\" allele value in a LocusInformation is incorrect.",
                        eResult.Ok,
                        ""));
                }
            }
            else
            {
                // A single value equal to "X" falls here and is reported as Ok.
                Results.Add(new Result(eLevel.L2,
                    $"Quality Check Plan Test R-101 - LocusMarker Amelogenin AlleleValue consistency. The only valid allele value combinations of LocusMarker Amelogenin are \"X\" and \"X\", \"Y\".  Any other combinations are incorrect.  E.g. a single \"Y\" allele value in a LocusInformation is incorrect.",
                    eResult.Ok,
                    ""));
            }
        }

        /// <summary>
        /// R-107 applies only when the header's LocusStatus value is exactly "Normal". As in R-101,
        /// a missing header, status, AlleleCalls or call list adds no result.
        /// </summary>
        private void R107_AlleleValue_Cannot_Be_Wildcard_If_LocusStatus_Is_Normal()
        {
            LocusHeader header = GetElementByType<LocusHeader>();
            if (header == null)
                return;

            LocusStatus status = header.GetElementByType<LocusStatus>();
            if (status == null)
                return;
            if (!status.Value.Equals("Normal"))
                return;

            AlleleCalls calls = GetElementByType<AlleleCalls>();
            if (calls == null)
                return;

            List<AlleleCall> allCalls = calls.GetElementsByType<AlleleCall>(false);
            if (allCalls == null)
                return;

            List<Elems.AlleleCallType.Elems.AlleleValue> values = new List<Elems.AlleleCallType.Elems.AlleleValue>();
            foreach (AlleleCall call in allCalls)
            {
                Elems.AlleleCallType.Elems.AlleleValue value = call.GetElementByType<Elems.AlleleCallType.Elems.AlleleValue>();
                if (value == null)
                    continue;
                values.Add(value);
            }

            // Every collected AlleleValue gets its own Error or Ok entry. For example, values
            // ["12","*"] give Ok on the first and Error on the second, and nothing is added to
            // this element's Results.
            foreach (Elems.AlleleCallType.Elems.AlleleValue value in values)
            {
                if (value.Value.Equals("*"))
                {
                    value.Results.Add(new Result(eLevel.L2, $"Quality Check Plan Test R-107 - Wildcard \"*\" allele value is not valid for LocusStatus \"Normal\".", eResult.Error, ""));
                }
                else
                {
                    value.Results.Add(new Result(eLevel.L2, $"Quality Check Plan Test R-107 - Wildcard \"*\" allele value is not valid for LocusStatus \"Normal\".", eResult.Ok, ""));
                }
            }
        }

        #region Info
        /// <summary>
        /// Translations Xml_Information class
        /// </summary>
        public static Xml_Information Info = new Xml_Information(typeof(LocusInformation).Name, Xml_Namespace.DNADataRecord);
        #endregion
    }
}
