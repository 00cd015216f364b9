/*
 * Parses a segmentation block and checks that segment coordinates are unique. Parse reads seven
 * header fields and a segment count; a count of 255 ends parsing, otherwise each segment adds a
 * finger position, a quality, a coordinate count, that many X/Y pairs and an orientation. Test
 * runs the base checks, then pairs the i-th XCoordinate with the i-th YCoordinate across the whole
 * block and attaches a valid or invalid result to both fields of each point.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_4_2011.ExtendedDataTypes.SegmentationArea.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_4_2011.ExtendedDataTypes.SegmentationArea
{
    [XmlInclude(typeof(SegmentationOwner))]
    [XmlInclude(typeof(FingerPosition))]
    [XmlInclude(typeof(XCoordinate))]
    [XmlInclude(typeof(YCoordinate))]
    [XmlInclude(typeof(FingerOrientation))]
    [XmlInclude(typeof(NumberOfSegments))]
    [XmlInclude(typeof(FingerImageQualityOwnerID))]
    [XmlInclude(typeof(FingerQuality))]
    [XmlInclude(typeof(NumberCoordinates))]
    [XmlInclude(typeof(TypeIdentificationCode))]
    [XmlInclude(typeof(LengthOfData))]
    [XmlInclude(typeof(SegmentationAlgorithmId))]
    [XmlInclude(typeof(SegmentationQualityScore))]
    [XmlInclude(typeof(FingerImageQualityAlgorithm))]
    public class Segmentation : ExtendedData
    {
        #region Parse

        public Segmentation()
        {
        }

        public Segmentation(byte[] data, ulong index)
        {
            Parse(data, index);
        }

        /// <summary>
        /// Every field is read at index + Length taken after the previous Add, so the order of
        /// these calls is the byte layout and must not be rearranged.
        /// </summary>
        public sealed override void Parse(byte[] data, ulong index)
        {
            Fields.Add(new TypeIdentificationCode(data, index + Length));
            Fields.Add(new LengthOfData(data, index + Length));
            Fields.Add(new SegmentationOwner(data, index + Length));
            Fields.Add(new SegmentationAlgorithmId(data, index + Length));
            Fields.Add(new SegmentationQualityScore(data, index + Length));
            Fields.Add(new FingerImageQualityAlgorithm(data, index + Length));
            Fields.Add(new FingerImageQualityOwnerID(data, index + Length));
            var numSegs = new NumberOfSegments(data, index + Length);
            Fields.Add(numSegs);
            // 255 marks that no segmentation was performed, so the field list ends at the count
            // with no segment fields.
            if (numSegs.NumericValue == 255)
                return; //No Segmentation Performed
            // Example: 2 segments with 4 coordinates each add 2 × (3 + 8 + 1) = 24 fields after
            // the header.
            for (var i = 0; i < numSegs.NumericValue; i++)
            {
                Fields.Add(new FingerPosition(data, index + Length));
                Fields.Add(new FingerQuality(data, index + Length));
                var numCoords = new NumberCoordinates(data, index + Length);
                Fields.Add(numCoords);
                // A stored coordinate count of 0 or 1 still parses here; only the
                // NumberCoordinates test flags it.
                for (var j = 0; j < numCoords.NumericValue; j++)
                {
                    Fields.Add(new XCoordinate(data, index + Length));
                    Fields.Add(new YCoordinate(data, index + Length));
                }
                Fields.Add(new FingerOrientation(data, index + Length));
            }
        }

        #endregion

        public override void Test()
        {
            base.Test();
            UniqueCoordinates();
        }

        /// <summary>
        /// Pairs are built from all X and Y fields in the block, so a point repeated in two
        /// different segments counts as a duplicate too.
        /// </summary>
        private void UniqueCoordinates()
        {
            var testID = $"{ISO_IEC_19794_4.GetFormattedAssertion("32.3 and 32.4")}: Segment Coordinate is Unique";

            //Gather Segment Coordinates
            var segCoordinates = new List<Coordinate>();
            var xCoords = GetAllFieldsByType(typeof(XCoordinate));
            var yCoords = GetAllFieldsByType(typeof(YCoordinate));
            // When the X and Y counts differ, no point can be paired reliably and no uniqueness
            // result is added to any coordinate.
            if (xCoords.Count != yCoords.Count)
                return;
            // iterations is the last index; empty lists give -1, so no loop body runs and nothing
            // is added.
            var iterations = xCoords.Count - 1;
            for (var i = 0; i <= iterations; i++)
            {
                segCoordinates.Add(new Coordinate((XCoordinate)xCoords[i], (YCoordinate)yCoords[i]));
            }
            //Create List of Duplicates
            var duplicateIndexList = new List<int>();
            // The same two Result objects are shared by every coordinate field they are added to.
            var duplicateResult = new Result(eLevel.InternalConsistency, testID, eResult.Invalid);
            var validResult = new Result(eLevel.InternalConsistency, testID, eResult.Valid);
            // Every pair is compared once; example: points A, B, A flag indexes 0 and 2 as invalid
            // and leave 1 valid. A point matched by several others receives the invalid result
            // once per match.
            for (var i = 0; i <= iterations; i++)
                for (var j = i + 1; j <= iterations; j++)
                {
                    if (!segCoordinates[i].Equals(segCoordinates[j]))
                        continue;
                    segCoordinates[i].SetResult(duplicateResult);
                    segCoordinates[j].SetResult(duplicateResult);
                    duplicateIndexList.Add(i);
                    duplicateIndexList.Add(j);
                }
            //Set All Coordinates Not In List to Valid
            for (var i = 0; i <= iterations; i++)
            {
                // An index may appear in the list more than once; a single occurrence is enough to
                // skip the valid result.
                if (duplicateIndexList.Contains(i))
                    continue;
                segCoordinates[i].SetResult(validResult);
            }
        }

        #region Nested type: Coordinate

        /// <summary>
        /// Holds the two field objects of one point; they are class instances, so SetResult on a
        /// copy returned by the list indexer still reaches the real fields.
        /// </summary>
        private struct Coordinate
        {
            private readonly XCoordinate _xCoord;
            private readonly YCoordinate _yCoord;

            public Coordinate(XCoordinate xCoord, YCoordinate yCoord)
            {
                _xCoord = xCoord;
                _yCoord = yCoord;
            }

            /// <summary>
            /// Compares only the numeric values of X and Y, not the field objects themselves.
            /// </summary>
            public bool Equals(Coordinate other)
            {
                return _xCoord.NumericValue == other._xCoord.NumericValue && _yCoord.NumericValue == other._yCoord.NumericValue;
            }

            public void SetResult(Result r)
            {
                _xCoord.Results.Add(r);
                _yCoord.Results.Add(r);
            }
        }

        #endregion
    }
}
