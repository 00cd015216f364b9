/*
 * Builds and checks the locus header container. The node constructor parses its children into
 * typed elements chosen by element name, and Test adds a cross-check between the category and
 * marker children. LocusMarker, LocusStatus and LocusCategory are declared mandatory, and the
 * refiner map also covers four other child types. The R-104 check reads the parsed LocusCategory
 * and LocusMarker and compares the marker against three static locus lists on
 * ISO_IEC_19794_14_ed3. It writes its result into the marker's Results list rather than the
 * header's own.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using Elems = DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.LocusInfoType.Elems.LocusHeaderType.Elems;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.LocusInfoType.Elems.LocusHeaderType
{
    /// <summary>
    /// @TestPlan "LocusHeader"
    /// </summary>
    public sealed class LocusHeader : ContainerElement
    {
        /// <summary>
        /// Descriptor for the header itself, built from the class name and the ed3 namespace.
        /// </summary>
        public static Xml_Information Info = new Xml_Information(nameof(LocusHeader), Xml_Namespace.DNADataRecord_ed3);

        /// <summary>
        /// Creates Results and the mandatory list. The node constructor chains here, so both exist
        /// before Parse runs.
        /// </summary>
        public LocusHeader()
        {
            Results = new List<Result>();

            // Three of the seven child types are mandatory; DateAndTimeOfAnalysis, AnalyzedBy,
            // BatchId and KitId appear only in ElementRefiners.
            MandatoryElements = new List<Xml_Information>
            {
                Elems.LocusMarker.Info,

                Elems.LocusStatus.Info,

                Elems.LocusCategory.Info
            };
        }

        public LocusHeader(XElement root, string typeSpecificPrefix) : this()
        {
            this.RootNode = root;
            this.Namespace = typeSpecificPrefix;
            // Parse is called last, after RootNode and Namespace are assigned, so a header built
            // from a node is parsed at construction. The parameterless constructor never calls
            // Parse.
            this.Parse();
        }

        /// <summary>
        /// Diction of element refiners applicable to this instance
        /// </summary>
        public override Dictionary<string, Func<XElement, string, Element>> ElementRefiners
        {
            get
            {
                // A new dictionary is built on every get. Each key is a child's Info.Name, and
                // each value constructs that child type from the child node and prefix. The
                // collection initializer uses Add, so two Info entries with the same Name would
                // throw when this getter runs.
                return new Dictionary<string, Func<XElement, string, Element>>
                {
                    {
                        Elems.LocusMarker.Info.Name, //LocusMarker
                        (child, prefix) => new Elems.LocusMarker(child, prefix)
                    },
                    {
                        Elems.LocusStatus.Info.Name, //LocusStatus
                        (child, prefix) => new Elems.LocusStatus(child, prefix)
                    },
                    {
                        Elems.DateAndTimeOfAnalysis.Info.Name,
                        (child, prefix) => new Elems.DateAndTimeOfAnalysis(child, prefix)
                    },
                    {
                        Elems.AnalyzedBy.Info.Name,
                        (child, prefix) => new Elems.AnalyzedBy(child, prefix)
                    },
                    {
                        Elems.BatchId.Info.Name, //BatchId
                        (child, prefix) => new Elems.BatchId(child, prefix)
                    },
                    {
                        Elems.KitId.Info.Name, //KitId
                        (child, prefix) => new Elems.KitId(child, prefix)
                    },
                    {
                        Elems.LocusCategory.Info.Name, //LocusCategory
                        (child, prefix) => new Elems.LocusCategory(child, prefix)
                    }
                };
            }
        }

        /// <summary>
        /// An assertion element containing all of the rules and/or constraints associated with this instance.
        /// </summary>
        public override void Test()
        {
            // R-104 runs after the base checks, so its result is added after them.
            base.Test();

            R104_LocusMarker_LocusCategory_Consistency();
        }

        /// <summary>
        /// @TestPlan "LocusHeader_LocusCategory_R-104"
        /// </summary>
        private void R104_LocusMarker_LocusCategory_Consistency()
        {
            // Adds at most one L2 result, and adds it to the marker. Nothing is added when the
            // category or marker element is missing. Nothing is added when the category is "Other"
            // or any string besides the three tested. Nothing is added when the list for the
            // matched category is null or empty. Matching uses string.Equals, which is ordinal and
            // case-sensitive, so "autosomal" falls through every branch and adds no result.
            var locusCategory = GetElementByType<Elems.LocusCategory>(); if (locusCategory == null) return;

            //Other being applied - no test to do
            if (locusCategory.Value.Equals("Other")) return;

            //Marker required for this Test
            var locusMarker = GetElementByType<Elems.LocusMarker>(); if (locusMarker == null) return;

            //Test
            if (locusCategory.Value.Equals("Autosomal"))
            {
                //Resource file data required for test
                if (ISO_IEC_19794_14_ed3.AutosomalSTRLocus == null
                    || ISO_IEC_19794_14_ed3.AutosomalSTRLocus.Count == 0) return;

                //Marker value must be part of the resource file list of values
                if (!ISO_IEC_19794_14_ed3.AutosomalSTRLocus.Contains(locusMarker.Value))
                {
                    // Reached when the category is "Autosomal" and the non-empty autosomal list
                    // lacks the marker. The result is a Warning, and the X-STR and Y-STR lists are
                    // then never consulted.
                    locusMarker.Results.Add(
                        new Result(
                            eLevel.L2,
                            "Quality Check Plan R-104 - The values of LocusCategory and LocusMarker shall be consistent.  That is, if LocusCategory is 'Autosomal', then LocusMarker cannot be any value on the X-STR locus or Y-STR locus list in Table D.1; etc.",
                            eResult.Warning,
                            "The Value present was not found in the list of Autosomal Locus Markers found in the Resource File. Additional entries can be added to the Resource File."));

                    // Returning here keeps the Error and Ok results below from also being recorded
                    // for the same marker.
                    return;
                }

                //Marker value must NOT be in the X-STR or Y-STR resource file lists of values
                if (ISO_IEC_19794_14_ed3.X_STRLocus.Contains(locusMarker.Value)
                    || ISO_IEC_19794_14_ed3.Y_STRLocus.Contains(locusMarker.Value))
                {
                    // A marker that is in the autosomal list and also in the X-STR or Y-STR list
                    // gives this Error. For example, a marker held in both the autosomal and Y-STR
                    // lists ends here, not at Ok.
                    locusMarker.Results.Add(
                        new Result(
                            eLevel.L2,
                            "Quality Check Plan R-104 - The values of LocusCategory and LocusMarker shall be consistent.  That is, if LocusCategory is 'Autosomal', then LocusMarker cannot be any value on the X-STR locus or Y-STR locus list in Table D.1; etc.",
                            eResult.Error,
                            "LocusCategory is Autosomal; LocusMarker value found In X-STR or Y-STR."));

                    return;
                }

                //Success
                locusMarker.Results.Add(
                    new Result(
                        eLevel.L2,
                        "Quality Check Plan R-104 - The values of LocusCategory and LocusMarker shall be consistent.  That is, if LocusCategory is 'Autosomal', then LocusMarker cannot be any value on the X-STR locus or Y-STR locus list in Table D.1; etc.",
                        eResult.Ok,
                        string.Empty));

                // Each category branch ends with its own return after recording exactly one
                // result.
                return;
            }

            //Is locusCategory "X-STR"?
            if (locusCategory.Value.Equals("X-STR"))
            {
                //Resource file data required for test
                if (ISO_IEC_19794_14_ed3.X_STRLocus == null
                    || ISO_IEC_19794_14_ed3.X_STRLocus.Count == 0) return;

                //Marker value must be part of the resource file list of values
                if (!ISO_IEC_19794_14_ed3.X_STRLocus.Contains(locusMarker.Value))
                {
                    // Mirrors the autosomal branch: a Warning is given when the non-empty X-STR
                    // list lacks the marker. Every branch reuses the same R-104 description
                    // string, and only the last argument names the category that failed.
                    locusMarker.Results.Add(
                        new Result(
                            eLevel.L2,
                            "Quality Check Plan R-104 - The values of LocusCategory and LocusMarker shall be consistent.  That is, if LocusCategory is 'Autosomal', then LocusMarker cannot be any value on the X-STR locus or Y-STR locus list in Table D.1; etc.",
                            eResult.Warning,
                            "The Value present was not found in the list of X-STR Locus Markers found in the Resource File. Additional entries can be added to the Resource File."));

                    return;
                }

                //Marker value must NOT be in the Autosomal or Y-STR resource file lists of values
                if (ISO_IEC_19794_14_ed3.AutosomalSTRLocus.Contains(locusMarker.Value)
                    || ISO_IEC_19794_14_ed3.Y_STRLocus.Contains(locusMarker.Value))
                {
                    // For category "X-STR", a marker found in the X-STR list and also in the
                    // autosomal or Y-STR list is an Error.
                    locusMarker.Results.Add(
                        new Result(
                            eLevel.L2,
                            "Quality Check Plan R-104 - The values of LocusCategory and LocusMarker shall be consistent.  That is, if LocusCategory is 'Autosomal', then LocusMarker cannot be any value on the X-STR locus or Y-STR locus list in Table D.1; etc.",
                            eResult.Error,
                            "LocusCategory is X-STR; LocusMarker value found In Autosomal or Y-STR."));

                    return;
                }

                //Success
                locusMarker.Results.Add(
                    new Result(
                        eLevel.L2,
                        "Quality Check Plan R-104 - The values of LocusCategory and LocusMarker shall be consistent.  That is, if LocusCategory is 'Autosomal', then LocusMarker cannot be any value on the X-STR locus or Y-STR locus list in Table D.1; etc.",
                        eResult.Ok,
                        string.Empty));

                return;
            }

            //Is locusCategory "Y-STR"
            if (locusCategory.Value.Equals("Y-STR"))
            {
                //Resource file data required for test
                if (ISO_IEC_19794_14_ed3.Y_STRLocus == null
                    || ISO_IEC_19794_14_ed3.Y_STRLocus.Count == 0) return;

                //Marker value must be part of the resource file list of values
                if (!ISO_IEC_19794_14_ed3.Y_STRLocus.Contains(locusMarker.Value))
                {
                    // The Y-STR branch keeps the same order. It first checks presence in the Y-STR
                    // list and gives a Warning if the marker is absent. It then checks exclusion
                    // from the other two lists and gives an Error if the marker is found there.
                    // Otherwise it gives Ok.
                    locusMarker.Results.Add(
                        new Result(
                            eLevel.L2,
                            "Quality Check Plan R-104 - The values of LocusCategory and LocusMarker shall be consistent.  That is, if LocusCategory is 'Autosomal', then LocusMarker cannot be any value on the X-STR locus or Y-STR locus list in Table D.1; etc.",
                            eResult.Warning,
                            "The Value present was not found in the list of Y-STR Locus Markers found in the Resource File. Additional entries can be added to the Resource File."));

                    return;
                }

                //Marker value must NOT be in the X-STR or Autosomal resource file lists of values
                if (ISO_IEC_19794_14_ed3.X_STRLocus.Contains(locusMarker.Value)
                    || ISO_IEC_19794_14_ed3.AutosomalSTRLocus.Contains(locusMarker.Value))
                {
                    // A marker held in both the Y-STR and X-STR lists, for example, ends here with
                    // an Error.
                    locusMarker.Results.Add(
                        new Result(
                            eLevel.L2,
                            "Quality Check Plan R-104 - The values of LocusCategory and LocusMarker shall be consistent.  That is, if LocusCategory is 'Autosomal', then LocusMarker cannot be any value on the X-STR locus or Y-STR locus list in Table D.1; etc.",
                            eResult.Error,
                            "LocusCategory is Y-STR; LocusMarker value found In X-STR or Autosomal."));

                    return;
                }

                //Success
                locusMarker.Results.Add(
                    new Result(
                        eLevel.L2,
                        "Quality Check Plan R-104 - The values of LocusCategory and LocusMarker shall be consistent.  That is, if LocusCategory is 'Autosomal', then LocusMarker cannot be any value on the X-STR locus or Y-STR locus list in Table D.1; etc.",
                        eResult.Ok,
                        string.Empty));

                // Any category value other than the three tested never enters a branch and leaves
                // the method with no result.
                return;
            }
        }
    }
}
