using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.LocusInfoType.Elems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.LocusInfoType.Elems.AlleleCallType.Elems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.LocusInfoType.Elems.LocusHeaderType;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.LocusInfoType.Elems.LocusHeaderType.Elems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.LocusInfoType
{
    /// <summary>
    /// Container for one locus: a mandatory LocusHeader and AlleleCalls, plus the
    /// cross-field checks that span both.
    /// </summary>
    public sealed class LocusInformation : ContainerElement
    {
        public static Xml_Information Info = new Xml_Information("LocusInformation", Xml_Namespace.DNADataRecord_ed3);

        public LocusInformation()
        {
            // Direct child elements are Element, ContainerElement, ValueElement, SizeValueElement,
            // IdentifiedValueElement, ChecksumIdentifiedValueElement, HashIdentifiedValueElement,
            // NullableValueElement, NullableSizeValueElement, AlternativeElement, and UnionElement.

            Results = [];
            // A missing header or AlleleCalls is reported here by the base class, so R-101 and
            // R-107 quietly return when they are absent.
            MandatoryElements =
            [
                LocusHeader.Info,
                AlleleCalls.Info

            ];
        }
        public LocusInformation(
                    XElement root,
                    string typeSpecificPrefix
            ) : this()
        {
            // Parse() needs RootNode and Namespace, so they are set first.
            RootNode = root;
            Namespace = typeSpecificPrefix;
            Parse();
        }
        public override Dictionary<string, Func<XElement, string, Element>> ElementRefiners => new()
        {
            { LocusHeader.Info.Name, (XElement child, string prefix) => new LocusHeader(child, prefix)},   // 2.2.3 (Any LocusInformation element)
            { AlleleCalls.Info.Name, (XElement child, string prefix) => new AlleleCalls(child, prefix) },     // 2.2.3 (Any LocusInformation element)
        };

        public override void Test()
        {
            // The base checks run first. The two rules then read the children that Parse() refined
            // and append to Results.
            base.Test();
            R101_Amelogenin_X_XY();
            R107_AlleleValue_Cannot_Be_Wildcard_If_LocusStatus_Is_Normal();
        }
        /// <summary>
        /// The only valid allele value combinations for LocusMarker Amelogenin are "X" and "X", "Y".
        /// Any other combinations are incorrect.
        /// E.g. a single "Y" is incorrect
        /// </summary>
        private void R101_Amelogenin_X_XY()
        {
            // Each missing piece (header, marker, calls) ends the check with no result at all,
            // neither PASS nor FAIL, because the mandatory-element check already covers it.
            LocusHeader? locusHeader = GetElementByType<LocusHeader>();
            if (locusHeader == null)
            {
                return;
            }
            Elems.LocusHeaderType.Elems.LocusMarker? locusMarker = locusHeader.GetElementByType<Elems.LocusHeaderType.Elems.LocusMarker>();
            if (locusMarker == null)
            {
                return;
            }
            // The comparison is exact and case-sensitive, so "amelogenin" skips the rule.
            if (!locusMarker.Value.Equals("Amelogenin"))
            {
                return;
            }
            AlleleCalls? alleleCalls = GetElementByType<AlleleCalls>();
            if (alleleCalls == null)
            {
                return;
            }
            List<Elems.AlleleCallType.AlleleCall>? alleleCall = alleleCalls.GetElementsByType<Elems.AlleleCallType.AlleleCall>();
            if (alleleCall == null)
            {
                return;
            }
            // AlleleCalls that have no AlleleValue are skipped, so the count below is the number
            // of values, not the number of calls.
            List<AlleleValue> alleleValue = [];
            foreach (Elems.AlleleCallType.AlleleCall call in alleleCall)
            {
                AlleleValue? value = call.GetElementByType<AlleleValue>();
                if (value != null)
                {
                    alleleValue.Add(value);
                }
            }
            // Accepted sequences are ["X"] and ["X","Y"]. For example, 0 values or 3 values fail
            // here, before any value is inspected.
            if (alleleValue.Count > 2 || alleleValue.Count == 0)
            {
                Results.Add(new(eLevel.L2,
                        "Quality Check Plan Test R-101 - LocusMarker Amelogenin AlleleValue consistency. The only valid allele value combinations of LocusMarker Amelogenin are \"X\" and \"X\", \"Y\".  Any other combinations are incorrect.  E.g. a single \"Y\" allele value in a LocusInformation is incorrect.",
                        eResult.Error, "AllelMarker is Amelogenin, there should be exactly 1 or 2 AlleleValues."));
                return;
            }
            // Order matters: ["Y","X"] fails here even though the set matches, and a lone "Y" also
            // fails here.
            if (!alleleValue[0].Value.Equals("X"))
            {
                Results.Add(new(eLevel.L2,
                        "Quality Check Plan Test R-101 - LocusMarker Amelogenin AlleleValue consistency. The only valid allele value combinations of LocusMarker Amelogenin are \"X\" and \"X\", \"Y\".  Any other combinations are incorrect.  E.g. a single \"Y\" allele value in a LocusInformation is incorrect.",
                        eResult.Error, "AllelMarker is Amelogenin, the first AlleleValue should be 'X'."));
                return;
            }
            // With one value, reaching this line means it was "X", so the count test keeps a
            // single "X" valid.
            if (alleleValue.Count == 2 && !alleleValue[1].Value.Equals("Y"))
            {
                Results.Add(new(eLevel.L2,
                        "Quality Check Plan Test R-101 - LocusMarker Amelogenin AlleleValue consistency. The only valid allele value combinations of LocusMarker Amelogenin are \"X\" and \"X\", \"Y\".  Any other combinations are incorrect.  E.g. a single \"Y\" allele value in a LocusInformation is incorrect.",
                        eResult.Error, "AlleleMarker is Amelogenin, there are 2 AllelleValue elements present, the second AlleleValue should be 'Y'."));
                return;
            }
            // Only one result is ever added per locus. Each failure returns early, so PASS is
            // reached only when every check holds.
            Results.Add(new(eLevel.L2,
                "Quality Check Plan Test R-101 - LocusMarker Amelogenin AlleleValue consistency. The only valid allele value combinations of LocusMarker Amelogenin are \"X\" and \"X\", \"Y\".  Any other combinations are incorrect.  E.g. a single \"Y\" allele value in a LocusInformation is incorrect.",
                eResult.Ok, ""));
            return;
        }

        /// <summary>
        /// Per the 19794-14 CCSS:
        ///     if LocusStatus Is Normal then AlleleValue can not be wildcard.
        /// </summary>
        private void R107_AlleleValue_Cannot_Be_Wildcard_If_LocusStatus_Is_Normal()
        {
            // The same silent early exits as in R-101 apply when the header, status or calls are
            // missing.
            LocusHeader? locusHeader = GetElementByType<LocusHeader>();
            if (locusHeader == null)
            {
                return;
            }
            Elems.LocusHeaderType.Elems.LocusStatus? locusStatus = locusHeader.GetElementByType<Elems.LocusHeaderType.Elems.LocusStatus>();
            if (locusStatus == null)
            {
                return;
            }
            // The comparison is exact and case-sensitive. Any status other than "Normal" leaves
            // the alleles untested and records no result.
            if (!locusStatus.Value.Equals("Normal"))
            {
                return;
            }
            AlleleCalls? alleleCalls = GetElementByType<AlleleCalls>();
            if (alleleCalls == null)
            {
                return;
            }
            List<Elems.AlleleCallType.AlleleCall>? alleleCall = alleleCalls.GetElementsByType<Elems.AlleleCallType.AlleleCall>();
            if (alleleCall == null)
            {
                return;
            }
            List<AlleleValue> alleleValue = [];
            foreach (Elems.AlleleCallType.AlleleCall call in alleleCall)
            {
                AlleleValue? value = call.GetElementByType<AlleleValue>();
                if (value != null)
                {
                    alleleValue.Add(value);
                }
            }
            // Results go on each AlleleValue rather than on this LocusInformation, so each allele
            // carries its own PASS or FAIL. With no values, nothing is recorded.
            foreach (AlleleValue allele in alleleValue)
            {
                // Only a value that is exactly "*" is a wildcard. A value that merely contains "*"
                // passes.
                if (allele.Value.Equals("*"))
                {
                    allele.Results.Add(new(eLevel.L2,
                        "Quality Check Plan Test R-107 - Wildcard \"*\" allele value is not valid for LocusStatus \"Normal\".",
                        eResult.Error));
                }
                else
                {
                    allele.Results.Add(new(eLevel.L2,
                        "Quality Check Plan Test R-107 - Wildcard \"*\" allele value is not valid for LocusStatus \"Normal\".",
                        eResult.Ok));
                }

            }
            return;
        }
    }
}
