using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.LocusInfoType.Elems.AlleleCallType;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.LocusInfoType;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.LocusInfoType.Elems.LocusHeaderType;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.RepresentationDonorType;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.RepresentationDonorType.Elems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.LocusInfoType.Elems.AlleleCallType.Elems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.LocusInfoType.Elems;
using PedigreeElems = DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Pedigrees.PedigreeType.Elems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.LocusInfoType.Elems.LocusHeaderType.Elems;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType
{
    public sealed class Representation : ContainerElement
    {
        private readonly string _typeSpecificPrefix;
        public Representation()
        {
            Results = new List<Result>();
            // Request, Response, CaseUrgencyIndicator and SupplementaryMessage are not in this
            // list, so these lookups treat them as optional. Both rely on Request
            // and Response being optional.
            MandatoryElements = new List<Xml_Information>
            {
                DnaProfileIdBlock.Info,
                RepresentationSource.Info,
                RepresentationCategory.Info,
                RepresentationDonor.Info,
                DnaDataBlocks.Info
            };
        }

        /// <summary>
        /// Parametrized constructor
        /// </summary>
        /// <param name="root">XElement to construct ourselves from</param>
        /// <param name="typeSpecificPrefix">The type specific value to prefix nodes with</param>
        public Representation(XElement root, string typeSpecificPrefix)
            : this()
        {
            // RootNode and the prefix must be set before Parse runs, because Refine reads both of
            // them.
            RootNode = root;
            _typeSpecificPrefix = typeSpecificPrefix;
            // Parsing happens during construction, so the child elements are already built when
            // Test is called.
            Parse();
        }

        public override void Test()
        {
            // The base checks run first, and the rule checks below then add their own results.
            // Each rule method returns quietly when the elements it needs are absent, so a missing
            // field does not add a failure here.
            base.Test();

            R31_RepresentationCategory_Other_Details_In_SupplementaryMessage();
            R094_Request_Or_Response_Not_Both();
            R097_Each_Representation_Shall_Only_Have_At_Most_One_LociiInformation_Field();
            R098_Each_Representation_Shall_Only_Have_At_Most_One_MitoFragments_Field();
            R109_Gender_Other_SupplementaryMessage_Present_With_Relevant_Content();
            R111_ErrorMessage_Invalid_If_Request();
            R343_Amelogenin_Consistent_With_DonorGender();
            R345_LocusMarker_Shall_Be_Unique_Per_Representations();
            R348_RepresentationSource_AlleleValue_Uniqueness_In_LocusInformation();
            R349_RepresentationSource_AlleleValue_Uniqueness_In_LocusInformation_Error();
        }

        private void R094_Request_Or_Response_Not_Both()
        {
            Request request = GetElementByType<Request>();
            Response response = GetElementByType<Response>();

            // Having neither a Request nor a Response also takes the PASS branch. This rule only
            // rejects the case where both are present.
            if (request is not null && response is not null)
            {
                Results.Add(new Result(eLevel.L2, "Quality Check Plan R-094 - A Representation must have either a Request field or a Response field, but not both.", eResult.Error, "Both a Request and Response field were found."));
            }
            else
            {
                Results.Add(new Result(eLevel.L2, "Quality Check Plan R-094 - A Representation must have either a Request field or a Response field, but not both.", eResult.Ok, "Only a Request or Response field were found, not both."));
            }
        }

        private void R31_RepresentationCategory_Other_Details_In_SupplementaryMessage()
        {
            RepresentationCategory repCategory = GetElementByType<RepresentationCategory>();
            if (repCategory is null)
            {
                return;
            }

            // The comparison is ordinal and case-sensitive, so only the exact value "Other"
            // triggers the SupplementaryMessage requirement. The rule adds a result only when the
            // category is "Other".
            if (!repCategory.Value.Equals("Other"))
            {
                return;
            }

            SupplementaryMessage suppMsg = GetElementByType<SupplementaryMessage>();
            if (suppMsg is null)
            {
                Results.Add(new Result(eLevel.L2, "Quality Check Plan R-031 - If RepresentationCategory is \"Other\", then SupplementaryMessage must exist, cannot be null or zero-length string, and must contain text since details shall be included in the SupplementaryMessage field.", eResult.Error, "SupplementaryMessage field is not present; no details contained."));
                return;
            }

            // This checks for null or an empty string only. Whitespace-only text passes this rule.
            if (string.IsNullOrEmpty(suppMsg.Value))
            {
                Results.Add(new Result(eLevel.L2, "Quality Check Plan R-031 - If RepresentationCategory is \"Other\", then SupplementaryMessage must exist, cannot be null or zero-length string, and must contain text since details shall be included in the SupplementaryMessage field.", eResult.Error, "SupplementaryMessage field is present; field is empty."));
                return;
            }

            Results.Add(new Result(eLevel.L2, "Quality Check Plan R-031 - If RepresentationCategory is \"Other\", then SupplementaryMessage must exist, cannot be null or zero-length string, and must contain text since details shall be included in the SupplementaryMessage field.", eResult.Ok, ""));
        }

        private void R097_Each_Representation_Shall_Only_Have_At_Most_One_LociiInformation_Field()
        {
            DnaDataBlocks dataBlocks = GetElementByType<DnaDataBlocks>();
            if (dataBlocks is null)
            {
                return;
            }

            List<DnaDataBlock> blocks = dataBlocks.GetElementsByType<DnaDataBlock>();
            if (blocks is null)
            {
                return;
            }

            // This counts DnaDataBlocks that hold LociInformation, not individual LociInformation
            // elements.
            int found = 0;
            foreach (DnaDataBlock block in blocks)
            {
                List<LociInformation> lociInformations = block.GetElementsByType<LociInformation>();
                if (lociInformations.Count > 0)
                {
                    found++;
                }
            }

            // Zero or one counted block gives PASS. For example, three blocks with LociInformation
            // give FAIL with a count of 3.
            if (found > 1)
            {
                Results.Add(new Result(eLevel.L2, "Quality Check Plan R-097 - Each Representation shall have at most one LociInformation field.", eResult.Error, string.Format("There were {0} LociInformation fields found; at most one is allowed.", found)));
            }
            else
            {
                Results.Add(new Result(eLevel.L2, "Quality Check Plan R-097 - Each Representation shall have at most one LociInformation field.", eResult.Ok, string.Format("At most one LociInformation field was found.")));
            }
        }

        private void R098_Each_Representation_Shall_Only_Have_At_Most_One_MitoFragments_Field()
        {
            DnaDataBlocks dataBlocks = GetElementByType<DnaDataBlocks>();
            if (dataBlocks is null)
            {
                return;
            }

            List<DnaDataBlock> blocks = dataBlocks.GetElementsByType<DnaDataBlock>();
            // The counting here mirrors R-097, applied to MitoFragments.
            int found = 0;
            foreach (DnaDataBlock block in blocks)
            {
                List<MitoFragments> mitoFragmentses = block.GetElementsByType<MitoFragments>();
                if (mitoFragmentses.Count > 0)
                {
                    found++;
                }
            }

            if (found > 1)
            {
                Results.Add(new Result(eLevel.L2, "Quality Check Plan R-098 - Each Representation shall have at most one MitoFragments field.", eResult.Error, string.Format("There were {0} MitoFragments fields found; at most one is allowed.", found)));
            }
            else
            {
                Results.Add(new Result(eLevel.L2, "Quality Check Plan R-098 - Each Representation shall have at most one MitoFragments field.", eResult.Ok, string.Format("At most one MitoFragments field was found.")));
            }
        }

        private void R109_Gender_Other_SupplementaryMessage_Present_With_Relevant_Content()
        {
            RepresentationDonor donors = GetElementByType<RepresentationDonor>();
            if (donors is null)
            {
                return;
            }

            DonorGender gender = donors.GetElementByType<DonorGender>();
            if (gender is null)
            {
                return;
            }

            // Only the exact value "Other" triggers this rule. Female, Male and Unknown add no
            // R-109 result.
            if (!gender.Value.Equals("Other"))
            {
                return;
            }

            SupplementaryMessage msg = GetElementByType<SupplementaryMessage>();
            if (msg is null)
            {
                // When the message is missing, the failure is recorded on the Representation
                // because there is no message element to attach it to. The later outcomes are
                // recorded on the SupplementaryMessage element.
                Results.Add(new Result(eLevel.L2, "Quality Check Plan R-109 - If Gender is “Other”, then SupplementaryMessage must exist and cannot be null or zero-length string since it should contain specific information on Gender.", eResult.Error, "SupplementaryMessage field was not found."));
                return;
            }

            if (string.IsNullOrEmpty(msg.Value))
            {
                msg.Results.Add(new Result(eLevel.L2, "Quality Check Plan R-109 - If Gender is “Other”, then SupplementaryMessage must exist and cannot be null or zero-length string since it should contain specific information on Gender.", eResult.Error, "SupplementaryMessage was present, but value was null or empty."));
                return;
            }

            // The search is case-insensitive and matches substrings. Any text containing "gender"
            // in any case passes, for example "donor gender undisclosed".
            if (msg.Value.IndexOf("Gender", System.StringComparison.InvariantCultureIgnoreCase) < 0 && msg.Value.IndexOf("DonorGender", System.StringComparison.InvariantCultureIgnoreCase) < 0 && msg.Value.IndexOf("Donor Gender", System.StringComparison.InvariantCultureIgnoreCase) < 0)
            {
                msg.Results.Add(new Result(eLevel.L2, "Quality Check Plan R-109 - If Gender is “Other”, then SupplementaryMessage must exist and cannot be null or zero-length string since it should contain specific information on Gender.", eResult.Error, "SupplementaryMessage was present, but value did not contain \"Gender\" or \"DonorGender\" or \"Donor Gender\""));
                return;
            }

            msg.Results.Add(new Result(eLevel.L2, "Quality Check Plan R-109 - If Gender is “Other”, then SupplementaryMessage must exist and cannot be null or zero-length string since it should contain specific information on Gender.", eResult.Ok, ""));
        }

        private void R111_ErrorMessage_Invalid_If_Request()
        {
            Request request = GetElementByType<Request>();
            // This rule only applies to request representations. A Response with an ErrorMessage
            // is never examined here.
            if (request is null)
            {
                return;
            }

            DnaDataBlocks blocks = GetElementByType<DnaDataBlocks>();
            if (blocks is null)
            {
                return;
            }

            List<DnaDataBlock> dataBlocks = blocks.GetElementsByType<DnaDataBlock>();
            if (dataBlocks is null)
            {
                return;
            }

            int found = 0;
            foreach (DnaDataBlock dataBlock in dataBlocks)
            {
                // Only one ErrorMessage per DnaDataBlock is looked up.
                ErrorMessage error = dataBlock.GetElementByType<ErrorMessage>();
                if (error is not null)
                {
                    found++;
                    // Each offending ErrorMessage is marked individually, and one summary result
                    // is added afterwards, whatever the count.
                    error.Results.Add(new Result(eLevel.L2, "Quality Check Plan R-111 - ErrorMessage field is not valid in a request representation (a Representation that has a Request field).  ErrorMessage field is only valid for a response representation.", eResult.Error, "ErrorMessage field is invalid for this representation."));
                }
            }

            // For example, two blocks carrying ErrorMessage give two element-level failures and
            // one Representation-level failure.
            if (found > 0)
            {
                Results.Add(new Result(eLevel.L2, "Quality Check Plan R-111 - ErrorMessage field is not valid in a request representation (a Representation that has a Request field).  ErrorMessage field is only valid for a response representation.", eResult.Error, "ErrorMessage fields were found in this representation."));
            }
            else
            {
                Results.Add(new Result(eLevel.L2, "Quality Check Plan R-111 - ErrorMessage field is not valid in a request representation (a Representation that has a Request field).  ErrorMessage field is only valid for a response representation.", eResult.Ok, ""));
            }
        }

        private void R343_Amelogenin_Consistent_With_DonorGender()
        {
            RepresentationDonor donors = GetElementByType<RepresentationDonor>();
            if (donors is null)
            {
                return;
            }

            DonorGender gender = donors.GetElementByType<DonorGender>();
            if (gender is null)
            {
                return;
            }

            DnaDataBlocks blocks = GetElementByType<DnaDataBlocks>();
            if (blocks is null)
            {
                return;
            }

            List<DnaDataBlock> dataBlocks = blocks.GetElementsByType<DnaDataBlock>();
            if (dataBlocks is null)
            {
                return;
            }

            // Every Amelogenin locus in every block is compared with the single DonorGender
            // separately. Two Amelogenin loci produce two pairs of results on the same DonorGender
            // element.
            foreach (DnaDataBlock block in dataBlocks)
            {
                List<LociInformation> lociInformation = block.GetElementsByType<LociInformation>();
                if (lociInformation is null)
                {
                    continue;
                }

                foreach (LociInformation loci in lociInformation)
                {
                    List<LocusInformation> locusInformation = loci.GetElementsByType<LocusInformation>();
                    if (locusInformation is null)
                    {
                        continue;
                    }

                    foreach (LocusInformation locus in locusInformation)
                    {
                        LocusHeader header = locus.GetElementByType<LocusHeader>();
                        if (header is null)
                        {
                            continue;
                        }

                        LocusMarker marker = header.GetElementByType<LocusMarker>();
                        if (marker is null)
                        {
                            continue;
                        }

                        // The marker name is matched exactly and case-sensitively, so only
                        // "Amelogenin" is checked against DonorGender.
                        if (!marker.Value.Equals("Amelogenin"))
                        {
                            continue;
                        }

                        AlleleCalls allele = locus.GetElementByType<AlleleCalls>();
                        if (allele is null)
                        {
                            continue;
                        }

                        List<AlleleCall> calls = allele.GetElementsByType<AlleleCall>();
                        if (calls is null)
                        {
                            continue;
                        }

                        // This accumulates the allele values of one locus only and is reset for
                        // each LocusInformation.
                        string combAlleleValues = string.Empty;
                        foreach (AlleleCall call in calls)
                        {
                            AlleleValue value = call.GetElementByType<AlleleValue>();
                            if (value is null)
                            {
                                continue;
                            }
                            
                            // Allele values are joined in document order with no separator. X then
                            // Y gives "XY", but Y then X gives "YX", and X, X gives "XX". Neither
                            // of those matches the branches below, so such loci get no R-343
                            // result.
                            combAlleleValues += value.Value;
                        }

                        // A locus with no AlleleValue text gives no consistency result at all.
                        if (string.IsNullOrEmpty(combAlleleValues))
                        {
                            continue;
                        }

                        // Only the exact combined strings "X" and "XY" are judged. Any other
                        // combination, or a DonorGender outside Female, Male, Other and Unknown,
                        // adds nothing. Results go on both the DonorGender and the AlleleCalls
                        // elements, so each consistent Amelogenin locus adds a pair.
                        if (combAlleleValues.Equals("X"))
                        {
                            if (gender.Value.Equals("Female") || gender.Value.Equals("Other"))
                            {
                                gender.Results.Add(new Result(eLevel.L2, "Quality Check Plan R-343 - If present, DonorGender value and Amelogenin allele values (<LocusMarker>Amelogenin</LocusMarker>) should be consistent. If Amelogenin is X, then valid DonorGender value is Female or Other, Error Male, Warning Unknown. If Amelogenin is XY, then valid DonorGender value is Male or Other.  Error Female, Warning Unknown.", eResult.Ok, "DonorGender is consistent with Amelogenin AlleleValues"));
                                allele.Results.Add(new Result(eLevel.L2, "Quality Check Plan R-343 - If present, DonorGender value and Amelogenin allele values (<LocusMarker>Amelogenin</LocusMarker>) should be consistent. If Amelogenin is X, then valid DonorGender value is Female or Other, Error Male, Warning Unknown. If Amelogenin is XY, then valid DonorGender value is Male or Other.  Error Female, Warning Unknown.", eResult.Ok, "DonorGender is consistent with Amelogenin AlleleValues"));
                            }
                            else if (gender.Value.Equals("Male"))
                            {
                                gender.Results.Add(new Result(eLevel.L2, "Quality Check Plan R-343 - If present, DonorGender value and Amelogenin allele values (<LocusMarker>Amelogenin</LocusMarker>) should be consistent. If Amelogenin is X, then valid DonorGender value is Female or Other, Error Male, Warning Unknown. If Amelogenin is XY, then valid DonorGender value is Male or Other.  Error Female, Warning Unknown.", eResult.Error, string.Format("DonorGender (found: \"{0}\") is not consistent with Amelogenin AlleleValues (found and combined value(s): \"{1}\")", gender.Value, combAlleleValues)));
                                allele.Results.Add(new Result(eLevel.L2, "Quality Check Plan R-343 - If present, DonorGender value and Amelogenin allele values (<LocusMarker>Amelogenin</LocusMarker>) should be consistent. If Amelogenin is X, then valid DonorGender value is Female or Other, Error Male, Warning Unknown. If Amelogenin is XY, then valid DonorGender value is Male or Other.  Error Female, Warning Unknown.", eResult.Error, string.Format("DonorGender (found: \"{0}\") is not consistent with Amelogenin AlleleValues (found and combined value(s): \"{1}\")", gender.Value, combAlleleValues)));
                            } else if (gender.Value.Equals("Unknown"))
                            {
                                // For an X-only Amelogenin call, Unknown gender is a warning
                                // rather than an error.
                                gender.Results.Add(new Result(eLevel.L2, "Quality Check Plan R-343 - If present, DonorGender value and Amelogenin allele values (<LocusMarker>Amelogenin</LocusMarker>) should be consistent. If Amelogenin is X, then valid DonorGender value is Female or Other, Error Male, Warning Unknown. If Amelogenin is XY, then valid DonorGender value is Male or Other.  Error Female, Warning Unknown.", eResult.Warning, "DonorGender is unknown."));
                                allele.Results.Add(new Result(eLevel.L2, "Quality Check Plan R-343 - If present, DonorGender value and Amelogenin allele values (<LocusMarker>Amelogenin</LocusMarker>) should be consistent. If Amelogenin is X, then valid DonorGender value is Female or Other, Error Male, Warning Unknown. If Amelogenin is XY, then valid DonorGender value is Male or Other.  Error Female, Warning Unknown.", eResult.Warning, "DonorGender is unknown."));
                            }
                        }
                        else if (combAlleleValues.Equals("XY"))
                        {
                            if (gender.Value.Equals("Male") || gender.Value.Equals("Other"))
                            {
                                gender.Results.Add(new Result(eLevel.L2, "Quality Check Plan R-343 - If present, DonorGender value and Amelogenin allele values (<LocusMarker>Amelogenin</LocusMarker>) should be consistent. If Amelogenin is X, then valid DonorGender value is Female or Other, Error Male, Warning Unknown. If Amelogenin is XY, then valid DonorGender value is Male or Other.  Error Female, Warning Unknown.", eResult.Ok, "DonorGender is consistent with Amelogenin AlleleValues"));
                                allele.Results.Add(new Result(eLevel.L2, "Quality Check Plan R-343 - If present, DonorGender value and Amelogenin allele values (<LocusMarker>Amelogenin</LocusMarker>) should be consistent. If Amelogenin is X, then valid DonorGender value is Female or Other, Error Male, Warning Unknown. If Amelogenin is XY, then valid DonorGender value is Male or Other.  Error Female, Warning Unknown.", eResult.Ok, "DonorGender is consistent with Amelogenin AlleleValues"));
                            }
                            else if (gender.Value.Equals("Female"))
                            {
                                gender.Results.Add(new Result(eLevel.L2, "Quality Check Plan R-343 - If present, DonorGender value and Amelogenin allele values (<LocusMarker>Amelogenin</LocusMarker>) should be consistent. If Amelogenin is X, then valid DonorGender value is Female or Other, Error Male, Warning Unknown. If Amelogenin is XY, then valid DonorGender value is Male or Other.  Error Female, Warning Unknown.", eResult.Error, string.Format("DonorGender (found: \"{0}\") is not consistent with Amelogenin AlleleValues (found and combined value(s): \"{1}\")", gender.Value, combAlleleValues)));
                                allele.Results.Add(new Result(eLevel.L2, "Quality Check Plan R-343 - If present, DonorGender value and Amelogenin allele values (<LocusMarker>Amelogenin</LocusMarker>) should be consistent. If Amelogenin is X, then valid DonorGender value is Female or Other, Error Male, Warning Unknown. If Amelogenin is XY, then valid DonorGender value is Male or Other.  Error Female, Warning Unknown.", eResult.Error, string.Format("DonorGender (found: \"{0}\") is not consistent with Amelogenin AlleleValues (found and combined value(s): \"{1}\")", gender.Value, combAlleleValues)));
                            }
                            else if (gender.Value.Equals("Unknown"))
                            {
                                // For an XY Amelogenin call, Unknown gender is also only a
                                // warning.
                                gender.Results.Add(new Result(eLevel.L2, "Quality Check Plan R-343 - If present, DonorGender value and Amelogenin allele values (<LocusMarker>Amelogenin</LocusMarker>) should be consistent. If Amelogenin is X, then valid DonorGender value is Female or Other, Error Male, Warning Unknown. If Amelogenin is XY, then valid DonorGender value is Male or Other.  Error Female, Warning Unknown.", eResult.Warning, "DonorGender is unknown."));
                                allele.Results.Add(new Result(eLevel.L2, "Quality Check Plan R-343 - If present, DonorGender value and Amelogenin allele values (<LocusMarker>Amelogenin</LocusMarker>) should be consistent. If Amelogenin is X, then valid DonorGender value is Female or Other, Error Male, Warning Unknown. If Amelogenin is XY, then valid DonorGender value is Male or Other.  Error Female, Warning Unknown.", eResult.Warning, "DonorGender is unknown."));
                            }
                        }
                    }
                }
            }
        }

        private void R345_LocusMarker_Shall_Be_Unique_Per_Representations()
        {
            // The set lives for the whole Representation, so uniqueness spans every DnaDataBlock,
            // LociInformation and LocusInformation in it, not just one block.
            HashSet<string> seenMarkers = new HashSet<string>();

            DnaDataBlocks blocks = GetElementByType<DnaDataBlocks>();
            if (blocks is null)
            {
                return;
            }

            List<DnaDataBlock> dataBlocks = blocks.GetElementsByType<DnaDataBlock>();
            if (dataBlocks is null)
            {
                return;
            }

            foreach (DnaDataBlock block in dataBlocks)
            {
                List<LociInformation> lociInformations = block.GetElementsByType<LociInformation>();
                if (lociInformations is null)
                {
                    continue;
                }

                foreach (LociInformation lociInfo in lociInformations)
                {
                    List<LocusInformation> locusInformations = lociInfo.GetElementsByType<LocusInformation>();
                    if (locusInformations is null)
                    {
                        continue;
                    }

                    foreach (LocusInformation locusInfo in locusInformations)
                    {
                        LocusHeader header = locusInfo.GetElementByType<LocusHeader>();
                        if (header is null)
                        {
                            continue;
                        }

                        LocusMarker marker = header.GetElementByType<LocusMarker>();
                        if (marker is null)
                        {
                            continue;
                        }

                        // The duplicate check runs before the alias branches. Because of this, a
                        // repeated alias name is reported as a duplicate instead of being
                        // re-added. Matching uses the default HashSet string comparer, which is
                        // exact and case-sensitive, so "dys19" and "DYS19" are different markers.
                        // Each duplicate occurrence adds one result to the marker and one to the
                        // Representation. Three copies of a marker therefore give two
                        // Representation-level failures.
                        if (seenMarkers.Contains(marker.Value))
                        {
                            // The marker is marked at element level, and the Representation
                            // summary names the repeated value.
                            marker.Results.Add(new Result(eLevel.L2, "Quality Check Plan R-345 - The value of LocusMarker shall be unique in a Representation.", eResult.Error, "LocusMarker was not unique."));
                            Results.Add(new Result(eLevel.L2, "Quality Check Plan R-345 - The value of LocusMarker shall be unique in a Representation.", eResult.Error, string.Format("Not all LocusMarkers were unique in this Representation. Duplicate LocusMarker \"{0}\"", marker.Value)));
                        }
                        else if (marker.Value.Equals("DYS19") || marker.Value.Equals("DYS394"))
                        {
                            // Seeing either name of an alias pair marks both names as seen, so a
                            // later occurrence of the other name counts as a duplicate. For
                            // example, DYS19 followed by DYS394 in the same Representation makes
                            // the second one fail R-345. The same applies to each pair below.
                            seenMarkers.Add("DYS19");
                            seenMarkers.Add("DYS394");
                            marker.Results.Add(new Result(eLevel.L2, "Quality Check Plan R-345 - The value of LocusMarker shall be unique in a Representation.", eResult.Ok, "LocusMarker has an alternate (DYS19 = DYS394); added both to list of unique markers. This was the first instance of this LocusMarker, it was not previously found. This does not preclude it being found later."));
                        }
                        else if (marker.Value.Equals("DYS527a") || marker.Value.Equals("DYF401a"))
                        {
                            seenMarkers.Add("DYS527a");
                            seenMarkers.Add("DYF401a");
                            marker.Results.Add(new Result(eLevel.L2, "Quality Check Plan R-345 - The value of LocusMarker shall be unique in a Representation.", eResult.Ok, "LocusMarker has an alternate (DYS527a = DYF401a); added both to list of unique markers. This was the first instance of this LocusMarker, it was not previously found. This does not preclude it being found later."));
                        }
                        else if (marker.Value.Equals("DYS527b") || marker.Value.Equals("DYF401b"))
                        {
                            seenMarkers.Add("DYS527b");
                            seenMarkers.Add("DYF401b");
                            marker.Results.Add(new Result(eLevel.L2, "Quality Check Plan R-345 - The value of LocusMarker shall be unique in a Representation.", eResult.Ok, "LocusMarker has an alternate (DYS527b = DYF401b); added both to list of unique markers. This was the first instance of this LocusMarker, it was not previously found. This does not preclude it being found later."));
                        }
                        else if (marker.Value.Equals("DYS635") || marker.Value.Equals("Y-GATA-C4"))
                        {
                            seenMarkers.Add("DYS635");
                            seenMarkers.Add("Y-GATA-C4");
                            marker.Results.Add(new Result(eLevel.L2, "Quality Check Plan R-345 - The value of LocusMarker shall be unique in a Representation.", eResult.Ok, "LocusMarker has an alternate (DYS635 = Y-GATA-C4); added both to list of unique markers. This was the first instance of this LocusMarker, it was not previously found. This does not preclude it being found later."));
                        }
                        else if (marker.Value.Equals("DYS724a") || marker.Value.Equals("CDYa"))
                        {
                            seenMarkers.Add("DYS724a");
                            seenMarkers.Add("CDYa");
                            marker.Results.Add(new Result(eLevel.L2, "Quality Check Plan R-345 - The value of LocusMarker shall be unique in a Representation.", eResult.Ok, "LocusMarker has an alternate (DYS724a = CDYa); added both to list of unique markers. This was the first instance of this LocusMarker, it was not previously found. This does not preclude it being found later."));
                        }
                        else if (marker.Value.Equals("DYS724b") || marker.Value.Equals("CDYb"))
                        {
                            seenMarkers.Add("DYS724b");
                            seenMarkers.Add("CDYb");
                            marker.Results.Add(new Result(eLevel.L2, "Quality Check Plan R-345 - The value of LocusMarker shall be unique in a Representation.", eResult.Ok, "LocusMarker has an alternate (DYS724b = CDYb); added both to list of unique markers. This was the first instance of this LocusMarker, it was not previously found. This does not preclude it being found later."));
                        }
                        else
                        {
                            // A marker with no alias is added under its own name only.
                            seenMarkers.Add(marker.Value);
                            // PASS here only means the marker had not been seen before this point.
                            // A later copy is flagged on that later element, not on this one.
                            marker.Results.Add(new Result(eLevel.L2, "Quality Check Plan R-345 - The value of LocusMarker shall be unique in a Representation.", eResult.Ok, "First instance of this LocusMarker, it was not previously found. This does not preclude it being found later."));
                        }
                    }
                }
            }
        }

        private void R348_RepresentationSource_AlleleValue_Uniqueness_In_LocusInformation()
        {
            RepresentationSource source = GetElementByType<RepresentationSource>();
            if (source is null)
            {
                return;
            }

            // cover disjoint RepresentationSource values, so at most one of them
            // records results for a Representation. A source value outside both sets is checked by
            // neither.
            if (!source.Value.Equals("Composite") && !source.Value.Equals("Person") && !source.Value.Equals("SingleSourceStain"))
            {
                return;
            }

            DnaDataBlocks blocks = GetElementByType<DnaDataBlocks>();
            if (blocks is null)
            {
                return;
            }

            List<DnaDataBlock> dataBlocks = blocks.GetElementsByType<DnaDataBlock>();
            if (dataBlocks is null)
            {
                return;
            }

            foreach (DnaDataBlock block in dataBlocks)
            {
                List<LociInformation> lociInformations = block.GetElementsByType<LociInformation>();
                if (lociInformations is null)
                {
                    continue;
                }

                foreach (LociInformation lociInfo in lociInformations)
                {
                    List<LocusInformation> locusInformations = lociInfo.GetElementsByType<LocusInformation>();
                    if (locusInformations is null)
                    {
                        continue;
                    }

                    foreach (LocusInformation locusInfo in locusInformations)
                    {
                        AlleleCalls calls = locusInfo.GetElementByType<AlleleCalls>();
                        if (calls is null)
                        {
                            continue;
                        }

                        List<AlleleCall> allCalls = calls.GetElementsByType<AlleleCall>();
                        if (allCalls is null)
                        {
                            continue;
                        }

                        // The seen list is created per LocusInformation. The same value at
                        // different loci is allowed, and only repeats within one AlleleCalls are
                        // flagged. For example, calls 12, 12, 13 mark the second 12 as WARN and
                        // the other two as PASS.
                        List<string> seenAlleleValues = new List<string>();
                        foreach (AlleleCall call in allCalls)
                        {
                            AlleleValue alleleValue = call.GetElementByType<AlleleValue>();
                            if (alleleValue is null)
                            {
                                continue;
                            }

                            // List.Contains uses ordinal, case-sensitive string equality, so "12"
                            // and "12.0" count as distinct values.
                            if (seenAlleleValues.Contains(alleleValue.Value))
                            {
                                // Under R-348 a repeated value is only a conformance warning.
                                // R-349 reports the same situation as FAIL for mixed-stain
                                // sources.
                                alleleValue.Results.Add(new Result(eLevel.L2, "Quality Check Plan R-348 - When RepresentationSource is \"Composite\", \"Person\", or \"SingleSourceStain\", then the value of  AlleleValue should be unique in a LocusInformation.  A conformance warning should be displayed if this is not the case.", eResult.Warning, "AlleleValue is not unique in this LocusInformation."));
                            }
                            else
                            {
                                seenAlleleValues.Add(alleleValue.Value);
                                // The first copy is recorded so that later calls in the same locus
                                // can be compared against it.
                                alleleValue.Results.Add(new Result(eLevel.L2, "Quality Check Plan R-348 - When RepresentationSource is \"Composite\", \"Person\", or \"SingleSourceStain\", then the value of  AlleleValue should be unique in a LocusInformation.  A conformance warning should be displayed if this is not the case.", eResult.Ok, "First instance of this AlleleValue in this LocusInformation, it was not previously found. This does not preclude it being found later."));
                            }
                        }
                    }
                }
            }
        }

        private void R349_RepresentationSource_AlleleValue_Uniqueness_In_LocusInformation_Error()
        {
            RepresentationSource source = GetElementByType<RepresentationSource>();
            if (source is null)
            {
                return;
            }

            // These source values make allele uniqueness a "shall" rule, so repeats are recorded
            // as FAIL rather than WARN.
            if (!source.Value.Equals("MixedStain") && !source.Value.Equals("MixedOrSingleSourceStain") && !source.Value.Equals("DeconvolutedFromMixedStain"))
            {
                return;
            }

            DnaDataBlocks blocks = GetElementByType<DnaDataBlocks>();
            if (blocks is null)
            {
                return;
            }

            List<DnaDataBlock> dataBlocks = blocks.GetElementsByType<DnaDataBlock>();
            if (dataBlocks is null)
            {
                return;
            }

            foreach (DnaDataBlock block in dataBlocks)
            {
                List<LociInformation> lociInformations = block.GetElementsByType<LociInformation>();
                if (lociInformations is null)
                {
                    continue;
                }

                foreach (LociInformation lociInfo in lociInformations)
                {
                    List<LocusInformation> locusInformations = lociInfo.GetElementsByType<LocusInformation>();
                    if (locusInformations is null)
                    {
                        continue;
                    }

                    foreach (LocusInformation locusInfo in locusInformations)
                    {
                        AlleleCalls calls = locusInfo.GetElementByType<AlleleCalls>();
                        if (calls is null)
                        {
                            continue;
                        }

                        List<AlleleCall> allCalls = calls.GetElementsByType<AlleleCall>();
                        if (allCalls is null)
                        {
                            continue;
                        }

                        // As in R-348, uniqueness is tracked per LocusInformation and reset for
                        // each locus.
                        List<string> seenAlleleValues = new List<string>();
                        foreach (AlleleCall call in allCalls)
                        {
                            AlleleValue alleleValue = call.GetElementByType<AlleleValue>();
                            if (alleleValue is null)
                            {
                                continue;
                            }

                            // Only the second and later copies are flagged. The first copy of a
                            // value keeps its PASS result.
                            if (seenAlleleValues.Contains(alleleValue.Value))
                            {
                                alleleValue.Results.Add(new Result(eLevel.L2, "Quality Check Plan R-349 - When RepresentationSource is \"MixedStain\", \"MixedOrSingleSourceStain\", or \"DeconvolutedFromMixedStain\", then the value of AlleleValue shall be unique in a LocusInformation.", eResult.Error, "AlleleValue is not unique in this LocusInformation."));
                            }
                            else
                            {
                                seenAlleleValues.Add(alleleValue.Value);
                                // As in R-348, PASS only covers the calls seen so far in this
                                // locus.
                                alleleValue.Results.Add(new Result(eLevel.L2, "Quality Check Plan R-349 - When RepresentationSource is \"MixedStain\", \"MixedOrSingleSourceStain\", or \"DeconvolutedFromMixedStain\", then the value of AlleleValue shall be unique in a LocusInformation.", eResult.Ok, "First instance of this AlleleValue in this LocusInformation, it was not previously found. This does not preclude it being found later."));
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Parse our RootNode for individual elements
        /// </summary>
        protected override void Parse()
        {
            // Only direct children are handled here. Each created element is passed the same
            // prefix and parses its own subtree.
            foreach (XElement child in RootNode.Elements())
            {
                Refine(child);
            }
        }

        public void Refine(XElement child)
        {
            // Each child is compared by its fully qualified name, built from the type-specific
            // prefix and the element name. This means the prefix given to the constructor must
            // match the one used in the document, or known elements fall through to
            // UndefinedElement. Request and Response are matched using the Pedigree element names,
            // but they are built as the types in scope here.
            if (child.FullyQualifiedName() == CombinePrefixAndName(_typeSpecificPrefix, PedigreeElems.Request.Info.Name))
            {
                Elements.Add(new Request(child, _typeSpecificPrefix));
            }
            else if (child.FullyQualifiedName() == CombinePrefixAndName(_typeSpecificPrefix, PedigreeElems.Response.Info.Name))
            {
                Elements.Add(new Response(child, _typeSpecificPrefix));
            }
            else if (child.FullyQualifiedName() == CombinePrefixAndName(_typeSpecificPrefix, DnaProfileIdBlock.Info.Name))
            {
                Elements.Add(new DnaProfileIdBlock(child, _typeSpecificPrefix));
            }
            else if (child.FullyQualifiedName() == CombinePrefixAndName(_typeSpecificPrefix, RepresentationSource.Info.Name))
            {
                Elements.Add(new RepresentationSource(child, _typeSpecificPrefix));
            }
            else if (child.FullyQualifiedName() == CombinePrefixAndName(_typeSpecificPrefix, RepresentationCategory.Info.Name))
            {
                Elements.Add(new RepresentationCategory(child, _typeSpecificPrefix));
            }
            else if (child.FullyQualifiedName() == CombinePrefixAndName(_typeSpecificPrefix, RepresentationDonor.Info.Name))
            {
                Elements.Add(new RepresentationDonor(child, _typeSpecificPrefix));
            }
            else if (child.FullyQualifiedName() == CombinePrefixAndName(_typeSpecificPrefix, CaseUrgencyIndicator.Info.Name))
            {
                Elements.Add(new CaseUrgencyIndicator(child, _typeSpecificPrefix));
            }
            else if (child.FullyQualifiedName() == CombinePrefixAndName(_typeSpecificPrefix, SupplementaryMessage.Info.Name))
            {
                Elements.Add(new SupplementaryMessage(child, _typeSpecificPrefix));
            }
            else if (child.FullyQualifiedName() == CombinePrefixAndName(_typeSpecificPrefix, DnaDataBlocks.Info.Name))
            {
                Elements.Add(new DnaDataBlocks(child, _typeSpecificPrefix));
            }
            else
            {
                // Unrecognised children are still kept as UndefinedElement, so they remain in
                // Elements and no child of the root is dropped.
                Elements.Add(new UndefinedElement(child));
            }
        }

        /// <summary>
        /// Static Xml Information
        /// </summary>
        public new static Xml_Information
            Info = new("Representation", Xml_Namespace.DNADataRecord);
    }
}
