using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2005;
using ExtendedData = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes.ExtendedData;
using RidgeCountArea = DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2005.ExtendedDataAreas.RidgeCount.RidgeCountArea;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2005
{
    /// <summary>
    /// Ch 4.1, Table 2
    /// </summary>
    public class ISO_IEC_19794_2_Representation : Representation
    {
        /// <summary>
        /// Pairs the X and Y fields of one minutia so that UniqueMinutiaPoints can compare points
        /// by their decoded MinutiaX and MinutiaY values.
        /// </summary>
        private struct MinutiaCoords
        {
            public readonly Fields.Representation.MinutiaType_Minutia_X XCoord;
            public readonly Fields.Representation.Reserved_Minutia_Y YCoord;

            public MinutiaCoords(Fields.Representation.MinutiaType_Minutia_X xCoord,
                Fields.Representation.Reserved_Minutia_Y yCoord)
            {
                this.XCoord = xCoord;
                this.YCoord = yCoord;
            }
        }
        public override void AddXmlElements(XDocument doc, XElement root)
        {
        }

        /// <summary>
        /// Data is parsed into the object and all fields are stored in a list. All fields are declared then
        /// their length is set. <br/>
        /// <br/>Stores all defined fields into the <value> root.Fields</value> as <see cref="Field"/>. <br/>
        /// <br/>Stores all extended data into the <value> root.ExtendedDataAreas</value> as <see cref="ExtendedData"/>.
        /// </summary>
        /// <param name="data">Data to Parse.</param>
        /// <param name="index">Start index from which to parse from data.</param>
        public override void Parse(byte[] data, ulong index)
        {
            // Every field below is read at index + this.Length. The order of the Add calls
            // therefore has to follow the byte order of the record, and reordering them would
            // shift every later field.
            this.StartIdx = index;

            // Finger Position
            this.Fields.Add(new Fields.Representation.FingerPosition(data, index + this.Length));

            // Impression Type / View Number
            this.Fields.Add(new Fields.Representation.ViewNumber_ImpressionType(data, index + this.Length));

            // Finger Quality
            this.Fields.Add(new Fields.Representation.FingerQuality(data, index + this.Length));

            // Number of Minutiae
            var numberOfMinutiae = new Fields.Representation.NumberOfMinutiae(data, index + this.Length);
            this.Fields.Add(numberOfMinutiae);

            // Minutia
            for (var i = 0; i < (int)numberOfMinutiae.NumericValue; i++)
            {
                // Stops reading minutiae once the read position reaches the buffer size. A
                // declared count larger than the data can hold then ends the loop early instead of
                // reading past the end. Because of this, the number of minutia fields can be
                // smaller than NumberOfMinutiae.
                if (index + this.Length >= (ulong)data.Length) break;

                // Minutia Type / Minutia X
                this.Fields.Add(new Fields.Representation.MinutiaType_Minutia_X(data, index + this.Length));

                // Reserved for Minutia Type / Minutia Y
                this.Fields.Add(new Fields.Representation.Reserved_Minutia_Y(data, index + this.Length));

                // Minutia Angle
                this.Fields.Add(new Fields.Representation.Minutia_Angle(data, index + this.Length));

                // Minutia Quality
                this.Fields.Add(new Fields.Representation.Minutia_Quality(data, index + this.Length));
            }

            // The extended data block starts right after the last minutia, so it must be parsed
            // last.
            this.ParseExtended(data, index);
        }

        /// <summary>
        /// Populates the list <value>root.AvailableFields</value> with available <see cref="Field"/>.
        /// </summary>
        /// <remarks><value>root.AvailableFields</value> is cleared then repopulated.</remarks>
        public override void SetupAvailableFields()
        {
            // The list is cleared first so that repeated calls do not collect duplicate entries.
            this.AvailableFields.Clear();
            this.AvailableFields.Add(new Fields.Representation.FingerPosition());
            this.AvailableFields.Add(new Fields.Representation.ViewNumber_ImpressionType());
            this.AvailableFields.Add(new Fields.Representation.FingerQuality());
            this.AvailableFields.Add(new Fields.Representation.NumberOfMinutiae());
            this.AvailableFields.Add(new Fields.Representation.MinutiaType_Minutia_X());
            this.AvailableFields.Add(new Fields.Representation.Reserved_Minutia_Y());
            this.AvailableFields.Add(new Fields.Representation.Minutia_Angle());
            this.AvailableFields.Add(new Fields.Representation.Minutia_Quality());
            this.AvailableFields.Add(new Fields.Representation.ExtendedDataBlockLength());
        }

        /// <summary>
        /// <para>Test each <see cref="Fields" /> to ensure their values fall within the allowable range.</para>
        /// <para>
        /// Produces a <see cref="Result" /> for each instance where the underlying set of bytes lies outside the
        /// allowable range using <see cref="AssertTest" />.
        /// </para>
        /// </summary>
        public override void Test()
        {
            base.Test();

            // These checks run after base.Test() and read fields that Parse has already filled.
            // They assume that Parse ran first and that an ExtendedDataBlockLength field is
            // present.
            ExtDatBlockLengthCompare();
            UniqueMinutiaPoints();
            RidgeCountIndexingConsistency();
            RepresentationLengthTest(null);
        }

        /// <summary>
        /// <para><value>Assertion 2.8</value> -</para>
        /// In non-zero array index each value must be between 1 and the number of minutiae. <br />
        /// Since grouping is done by 4 for the NEIGHBORS_4 and 8 for NEIGHBORS_8, the first index
        /// value in a group needs to have a valid value. The other values in the group must ALL
        /// match that value.
        /// </summary>
        /// <param name="extractionMethod">The extraction method used to determine ridge counts.</param>
        /// <param name="ridgeIndex1">The first ridge index number.</param>
        /// <param name="numberOfMinutia">The number of minutia.</param>
        private static void RidgeIndex1(uint extractionMethod, IList<Field> ridgeIndex1, uint numberOfMinutia)
        {
            var assertion = ISO_IEC_19794_2.GetFormattedAssertion("28") + " - Ridge Index 1 Consistency";

            // Extraction method 1 groups the entries by 4 and any other method groups them by 8.
            // Method 0 still gets a group size here, but below every entry is range-checked on its
            // own instead of being compared with its group starter.
            var zeroValue = extractionMethod == 1 ? 4 : 8;
            if (ridgeIndex1.Count == 0) return;
            // Expects at least one index 1 field. Element 0 is always a group starter and must lie
            // in 1..numberOfMinutia.
            var allowedZeroMemberValue = ridgeIndex1[0];

            allowedZeroMemberValue.Results.Add(AssertTest.InclusiveRange(eLevel.L2, assertion,
                allowedZeroMemberValue.NumericValue,
                1u, numberOfMinutia));

            for (var i = 1; i < ridgeIndex1.Count; i++)
            {
                // A new group starts every zeroValue entries. With a group size of 4, the starters
                // are at positions 0, 4, 8 and so on, and each of them becomes the value that the
                // rest of its group must equal.
                if (i % zeroValue == 0)
                {
                    allowedZeroMemberValue = ridgeIndex1[i];
                    allowedZeroMemberValue.Results.Add(AssertTest.InclusiveRange(eLevel.L2, assertion,
                        allowedZeroMemberValue.NumericValue,
                        1u, numberOfMinutia));
                }

                // Method 0 has no grouping, so each index 1 value only has to lie within
                // 1..numberOfMinutia.
                if (extractionMethod == 0)
                {
                    ridgeIndex1[i].Results.Add(AssertTest.InclusiveRange(eLevel.L2, assertion,
                        ridgeIndex1[i].NumericValue, 1u, numberOfMinutia));
                }
                else
                {
                    // For grouped methods, every member of a group must repeat its starter's
                    // value. For example, with a group size of 4, entries 1 to 3 must equal entry
                    // 0.
                    ridgeIndex1[i].Results.Add(AssertTest.Equal(eLevel.L2, assertion,
                        ridgeIndex1[i].NumericValue,
                        allowedZeroMemberValue.NumericValue));
                }
            }
        }

        /// <summary>
        /// <value>Assertion 2.9</value> -
        /// <para />
        /// In non-zero array index each value must be between 1 and the number of minutiae, inclusive.
        /// </summary>
        /// <param name="extractionMethod">The extraction method used to determine ridge counts.</param>
        /// <param name="ridgeIndex2">Collection of ridge index 2 values.</param>
        /// <param name="numberOfMinutia">The number of minutia.</param>
        private static void RidgeIndex2(uint extractionMethod, IEnumerable<Field> ridgeIndex2,
            uint numberOfMinutia)
        {
            var assertion = ISO_IEC_19794_2.GetFormattedAssertion("29") + " - Ridge Index 2 Consistency";

            foreach (var field in ridgeIndex2)
            {
                // Method 0 requires values of 1 or more. Grouped methods also allow 0, which marks
                // an unused neighbour slot. The upper bound is always the minutia count.
                var zeroValue = extractionMethod == 0 ? (uint)1 : 0;

                field.Results.Add(AssertTest.InclusiveRange(eLevel.L2, assertion,
                    field.NumericValue, zeroValue,
                    numberOfMinutia));
            }
        }

        /// <summary>
        /// <value>Assertion 2.10</value> - In the presence of a zero ridge index 2 the ridge count must also be zero.
        /// </summary>
        private static void ZeroRidgeCountIndex2(uint extractionMethod, List<Field> ridgeIndex2,
            List<Field> ridgeCounts)
        {
            var assertion = ISO_IEC_19794_2.GetFormattedAssertion("30") + " - Zero Ridge Count Index 2";
            // The pairing is only done when both lists have the same length, so that index i
            // refers to the same ridge count entry in each list. Otherwise no result is added.
            if (ridgeIndex2.Count != ridgeCounts.Count) return;
            // The zero index rule is only checked for the grouped extraction methods.
            if (extractionMethod == 0) return;

            var count = ridgeIndex2.Count - 1;
            for (var i = 0; i <= count; i++)
            {
                if (ridgeIndex2[i].NumericValue != 0) continue;

                ridgeCounts[i].Results.Add(AssertTest.Equal(eLevel.L2, assertion,
                    ridgeCounts[i].NumericValue, 0u));
            }
        }

        /// <summary>
        /// <value>Assertion 2.4.2</value> - Extended Data Block Length must match the sum of the extended data block lengths.
        /// </summary>
        private void ExtDatBlockLengthCompare()
        {
            var assertion = ISO_IEC_19794_2.GetFormattedAssertion("24.2") +
                            " - Extended Data Block Length Equals Counted Extended Data Areas";
            var extDatBlockField = GetFirstFieldByType(typeof(Fields.Representation.ExtendedDataBlockLength));

            // Adds up the lengths of the areas that were actually parsed. For example, areas of 10
            // and 6 bytes give 16, which must equal the declared block length.
            var edaBlockLength = ExtendedDataAreas.Aggregate<ExtendedData, ulong>(0,
                (current, extBlock) => current + extBlock.Length);

            extDatBlockField.Results.Add(AssertTest.Equal(eLevel.L2, assertion,
                extDatBlockField.NumericValue,
                edaBlockLength));
        }

        /// <summary>
        /// Loops through <see cref="Fields"/> adding <see cref="Field"/>, then <see cref="Extended Data Area"/>s. <br/>
        /// <br/> <seealso cref="ISO_IEC_19794_2_Representation"/>
        /// </summary>
        /// <param name="data">Data to Parse.</param>
        /// <param name="index">Start index from which to parse from data.</param>
        private void ParseExtended(byte[] data, ulong index)
        {
            var extDatBlockLength =
                new Fields.Representation.ExtendedDataBlockLength(data, index + this.Length);
            this.Fields.Add(extDatBlockLength);

            // A declared length of 0 means that no extended data areas follow, and the list stays
            // empty.
            if (extDatBlockLength.NumericValue == 0) return;

            ulong edaLength = 0;
            // Reading continues until the summed area lengths reach the declared length or the
            // buffer runs out. Because whole areas are added, the sum can exceed the declared
            // length, and ExtDatBlockLengthCompare then reports the mismatch.
            while (edaLength < extDatBlockLength.NumericValue && index + this.Length < (ulong)data.Length)
            {
                //get eda code
                ExtendedData eda;
                // The type code is read without being added to Fields. Each area parses its own
                // type code again from the same position.
                var edaCode = new ExtendedDataAreas.ExtendedDataAreaTypeCode(data, index + this.Length).NumericValue;

                switch (edaCode)
                {
                    case 0x0001: //Ridge Count Data
                        eda = new RidgeCountArea(data, index + this.Length);
                        this.ExtendedDataAreas.Add(eda);
                        break;
                    case 0x0002: //Core/Delta Data
                        eda = new ExtendedDataAreas.CoreAndDelta.CoreDeltaArea(data, index + this.Length);
                        this.ExtendedDataAreas.Add(eda);
                        break;
                    case 0x0003: //Zone Quality Data
                        eda = new ExtendedDataAreas.ZoneQuality.ZoneQualityArea(data, index + this.Length);
                        this.ExtendedDataAreas.Add(eda);
                        break;
                    // Codes from 0x0101 to 0xFFFF are vendor specific. Code 0 and codes 0x0004 to
                    // 0x0100 fall through to the Reserved case.
                    case >= 0x0101 and <= 0xFFFF: //Vendor Specific
                        eda = new ExtendedDataAreas.VendorSpecific.VendorSpecificArea(data, index + this.Length);
                        this.ExtendedDataAreas.Add(eda);
                        break;
                    default: //Reserved
                        eda = new ExtendedDataAreas.Reserved.ReservedArea(data, index + this.Length);
                        this.ExtendedDataAreas.Add(eda);
                        break;
                }

                // Sum eda length
                edaLength += eda.Length;
            }
        }

        /// <summary>
        /// Loop over extended data blocks and test their ridge indexes and counts.
        /// </summary>
        private void RidgeCountIndexingConsistency()
        {
            // Expects the Number of Minutiae field to exist. Its value is the upper bound for
            // every ridge index check below.
            var totalMinutiae = GetFirstFieldByType(typeof(Fields.Representation.NumberOfMinutiae)).NumericValue;

            foreach (var eda in this.ExtendedDataAreas)
            {
                var edaType = eda.GetFirstFieldByType(typeof(ExtendedDataAreas.ExtendedDataAreaTypeCode));
                // Only ridge count areas, type code 1, carry ridge indexes, so all other area
                // types are skipped.
                if (edaType.NumericValue != 1 /*Ridge Count Data*/) continue;

                var extractionMethod = eda.GetFirstFieldByType(typeof(ExtendedDataAreas.RidgeCount.Fields.
                    RidgeCountExtractionMethod)).NumericValue;

                var ridgeIndex1 =
                    eda.GetAllFieldsByType(typeof(ExtendedDataAreas.RidgeCount.Fields.RidgeCountData_Index_1));
                var ridgeIndex2 =
                    eda.GetAllFieldsByType(typeof(ExtendedDataAreas.RidgeCount.Fields.RidgeCountData_Index_2));
                var ridgeCounts =
                    eda.GetAllFieldsByType(typeof(ExtendedDataAreas.RidgeCount.Fields.RidgeCountData_Count));

                RidgeIndex1(extractionMethod, ridgeIndex1, totalMinutiae);
                RidgeIndex2(extractionMethod, ridgeIndex2, totalMinutiae);

                // These checks use the same extraction method as the range checks above, so the
                // grouping stays consistent across all of them.
                RidgeIndex1UniqueGroup(extractionMethod, ridgeIndex1);
                RidgeIndex2Unique(extractionMethod, ridgeIndex2);
                ZeroRidgeCountIndex2(extractionMethod, ridgeIndex2, ridgeCounts);
            }
        }

        /// <summary>
        /// <value>Assertion 2.8.1</value> -
        /// <para />
        /// In the presence of group of ridge index 1 group starters ensure they are all unique.
        /// </summary>
        /// <param name="extractionMethod">The extraction method used to determine ridge counts.</param>
        /// <param name="ridgeIndex1">The ridge index 1 count.</param>
        private void RidgeIndex1UniqueGroup(uint extractionMethod, IEnumerable<Field> ridgeIndex1)
        {
            // Method 0 has no groups, so there are no group starters to compare.
            if (extractionMethod == 0) return;
            // The group size must match RidgeIndex1 so that the same positions are treated as
            // group starters.
            var neighbors = extractionMethod == 1 ? 4 : 8;
            // Keeps only the first entry of each group. For example, with a group size of 4,
            // positions 0, 4 and 8 are kept.
            var groupStarters =
                ridgeIndex1.Where((_, i) => i % neighbors == 0)
                    .ToList();
            var isDuplicateFound = false;

            for (var i = 0; i < groupStarters.Count; i++)
            {
                for (var k = i + 1; k < groupStarters.Count; k++)
                {
                    if (groupStarters[i].NumericValue != groupStarters[k].NumericValue) continue;

                    isDuplicateFound = true;
                    var result = new Result(eLevel.L2, "Ridge Index 1 Unique Across Groups",
                        eResult.Error, $"Duplicate ridge index 1 value " +
                                      $"({groupStarters[i].NumericValue}) found in group starters");

                    // Both starters of a duplicate pair get the failure. A value that appears
                    // three times therefore collects one failure per pair.
                    groupStarters[i].Results.Add(result);
                    groupStarters[k].Results.Add(result);
                }
            }

            // A pass is recorded only when no duplicates were found. Failures are attached to the
            // fields themselves, not to this representation.
            if (isDuplicateFound) return;
            this.Results.Add(new Result(eLevel.L2, "Ridge Index 1 Unique Across Groups",
                eResult.Ok, "All Group Starting Ridge Index 1 were unique"));
        }

        /// <summary>
        /// <value>Assertion 29.1</value>
        /// <para />
        /// Test the non-zero ridge index 2 values of each group to ensure they are unique.
        /// </summary>
        /// <param name="extractionMethod">The extraction method used to determine ridge counts.</param>
        /// <param name="ridgeIndex2">Collection of 'root.Fields' flagged by <see cref="ExtendedDataAreas.RidgeCount.Fields.RidgeCountData_Index_2" />.</param>
        private void RidgeIndex2Unique(uint extractionMethod, List<Field> ridgeIndex2)
        {
            var assertion = ISO_IEC_19794_2.GetFormattedAssertion("29.1") + " - Ridge Index 2 Uniqueness";
            // Method 0 has no groups, so uniqueness within a group does not apply.
            if (extractionMethod == 0) return;
            var numberNeighbors = extractionMethod == 1 ? 4 : 8;

            var fieldGroup = new List<Field>();
            var isDuplicateFound = false;

            var ridgeIndex2Count = ridgeIndex2.Count();
            // The loop runs one step past the end so that the final group is checked even when it
            // is partial. For example, 10 entries with a group size of 4 give groups of 4, 4 and
            // 2.
            for (var i = 0; i <= ridgeIndex2Count; i++)
            {
                if ((i == ridgeIndex2Count || i % numberNeighbors == 0) && fieldGroup.Count > 0)
                {
                    for (var j = 0; j < fieldGroup.Count; j++)
                    {
                        for (var k = j + 1; k < fieldGroup.Count; k++)
                        {
                            // Zero values mark unused slots and may repeat inside a group. Only
                            // equal non-zero values count as duplicates.
                            if (fieldGroup[j].NumericValue != fieldGroup[k].NumericValue ||
                                fieldGroup[j].NumericValue == 0 ||
                                fieldGroup[k].NumericValue == 0) continue;

                            isDuplicateFound = true;
                            var result = new Result(eLevel.L2, assertion,
                                eResult.Error, $"Index is not Unique");

                            fieldGroup[j].Results.Add(result);
                            fieldGroup[k].Results.Add(result);
                        }
                    }

                    // The buffer is cleared only after its group has been checked. The current
                    // entry is then added below as the first member of the next group.
                    fieldGroup.Clear();
                }

                if (i < ridgeIndex2Count) fieldGroup.Add(ridgeIndex2[i]);
            }

            // A summary result is always added, and it is FAIL whenever any group had a duplicate.
            this.Results.Add(new Result(eLevel.L2, assertion,
                isDuplicateFound ? eResult.Error : eResult.Ok, ""));
        }


        /// <summary>
        /// Assertion 2.1 - Ensurse each minutiae coordinate pair is unique.
        /// </summary>
        private void UniqueMinutiaPoints()
        {
            var assertion = ISO_IEC_19794_2.GetFormattedAssertion("21") + " - Unique Minutia Point";
            var minutiaXs = GetAllFieldsByType(typeof(Fields.Representation.MinutiaType_Minutia_X));
            var minutiaYs = GetAllFieldsByType(typeof(Fields.Representation.Reserved_Minutia_Y));

            // The counts can differ only when the fields were not parsed in X and Y pairs. The
            // pairwise comparison needs both lists to line up by index.
            if (minutiaXs.Count != minutiaYs.Count)
            {
                Results.Add(new Result(eLevel.L2, assertion, eResult.Error,
                    $"Minutia coordinate count mismatch: X={minutiaXs.Count}, Y={minutiaYs.Count}"));
                return;
            }

            var coordinates = new List<MinutiaCoords>();
            var count = minutiaXs.Count - 1;
            // One shared result instance is attached to every field involved in a duplicate, not a
            // separate result per pair.
            var assertionResult = new Result(eLevel.L2, assertion, eResult.Error, "");
            var duplicateFound = false;

            for (var i = 0; i <= count; i++)
                coordinates.Add(new MinutiaCoords((Fields.Representation.MinutiaType_Minutia_X)minutiaXs[i],
                    (Fields.Representation.Reserved_Minutia_Y)minutiaYs[i]));

            for (var i = 0; i <= count; i++)
            {
                for (var j = i + 1; j <= count; j++)
                {
                    // Compares the decoded X and Y values, so two minutiae that differ only in
                    // type are still treated as the same point.
                    if (coordinates[i].XCoord.MinutiaX != coordinates[j].XCoord.MinutiaX ||
                        coordinates[i].YCoord.MinutiaY != coordinates[j].YCoord.MinutiaY) continue;

                    duplicateFound = true;
                    coordinates[i].XCoord.Results.Add(assertionResult);
                    coordinates[i].YCoord.Results.Add(assertionResult);
                    coordinates[j].XCoord.Results.Add(assertionResult);
                    coordinates[j].YCoord.Results.Add(assertionResult);
                }
            }

            if (duplicateFound)
            {
                Results.Add(new Result(eLevel.L2, assertion, eResult.Error, "Not all Minutia Points were Unique"));
            }
            else
            {
                Results.Add(new Result(eLevel.L2, assertion, eResult.Ok,
                    "All Minutia Points were Unique"));
            }
        }
    }
}
