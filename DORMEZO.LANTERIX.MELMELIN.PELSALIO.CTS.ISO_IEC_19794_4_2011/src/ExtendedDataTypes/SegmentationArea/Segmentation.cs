using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using System;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_4_2011.ExtendedDataTypes.SegmentationArea.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

#nullable enable

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_4_2011.ExtendedDataTypes.SegmentationArea;

/// <summary>
/// A Segmentation data block within the ISO/IEC 19794-4-2011 standard.
/// </summary>
public class Segmentation : Binary.Classes.ExtendedData
{
    /// <summary>
    /// Instantiates a Segmentation data block.
    /// </summary>
    public Segmentation()
    {
    }

    /// <summary>
    /// Instantiates a Segmentation data block with the given data at the specified index.
    /// </summary>
    /// <param name="data">The data that is being parsed.</param>
    /// <param name="index">The current index of the data.</param>
    public Segmentation(byte[] data, ulong index)
        => Parse(data, index);

    /// <inheritdoc/>
    public sealed override void Parse(byte[] data, ulong index)
    {
        // Add the Type Identification Code Field
        Fields.Add(new TypeIdentificationCode(data, index + Length));

        // Add the Length of Data Field
        Fields.Add(new LengthOfData(data, index + Length));

        // Add the Segmentation Owner Field
        Fields.Add(new ExtendedDataTypes.SegmentationArea.Fields.SegmentationOwner(data, index + Length));

        // Add the Segmentation Algorithm ID Field
        Fields.Add(new SegmentationAlgorithmId(data, index + Length));

        // Add the Segmentation Quality Score Field
        Fields.Add(new SegmentationQualityScore(data, index + Length));

        // Add the Finger Image Quality Owner ID Field
        Fields.Add(new FingerImageQualityOwnerID(data, index + Length));

        // Add the Finger Image Quality Algorithm Field
        Fields.Add(new FingerImageQualityAlgorithm(data, index + Length));

        // Add the Number of Segments Field
        NumberOfSegments numberOfSegments = new(data, index + Length);
        // Added before the 255 check so the count is reported even when no segments follow.
        Fields.Add(numberOfSegments);

        // Return early if the Number of Segments is Special Case: Failed Segmentation Attempt
        if (numberOfSegments.NumericValue == 255u)
            return;

        // Add the fields of the Segmentation for each individual segment.
        for (int i = 0; i < numberOfSegments.NumericValue; i++)
        {
            Fields.Add(new FingerPosition(data, index + Length));
            Fields.Add(new FingerQuality(data, index + Length));

            var numberCoordinates = new NumberCoordinates(data, index + Length);
            Fields.Add(numberCoordinates);

            // Each coordinate is an X then a Y; the loop keeps them paired in read order.
            for (int j = 0; j < numberCoordinates.NumericValue; j++)
            {
                Fields.Add(new XCoordinate(data, index + Length));
                Fields.Add(new YCoordinate(data, index + Length));
            }

            Fields.Add(new FingerOrientation(data, index + Length));
        }
    }

    public override void Test()
    {
        // Base tests run first so each field's own results come before the uniqueness results
        // added to coordinates.
        base.Test();

        UniqueCoordinates();
    }

    /// <summary>
    /// 32.3 - 32.4	Segment Coordinate(s): Size and Order.
    /// Specific to ISO/IEC 19794-4.
    /// </summary>
    private void UniqueCoordinates()
    {
        // The check compares every coordinate in the block, across all segments, not only within
        // one segment.
        string assertion = $"{ISO_IEC_19794_4.GetFormattedAssertion("32.3 and 32.4")}: Segment Coordinate is Unique";

        List<Coordinate> coords = [];

        // Grab all Coordinates.
        List<Field> xCoordinates = GetAllFieldsByType(typeof(XCoordinate));
        List<Field> yCoordinates = GetAllFieldsByType(typeof(YCoordinate));

        // Create a list of coordinates out of both.
        if (xCoordinates.Count != yCoordinates.Count)
            return;

        // Index of the last pair, so the loops below use <=; with no coordinates this is -1 and
        // nothing runs.
        int numKeysAndValues = xCoordinates.Count - 1;

        for (int i = 0; i <= numKeysAndValues; i++)
            coords.Add(new Coordinate((XCoordinate)xCoordinates[i], (YCoordinate)yCoordinates[i]));

        // Don't overwrite a Duplicate Result if later in the sequence you reach a duplicate.
        List<int> duplicateIndices = [];
        Result duplicateResult = new(eLevel.L2, assertion, eResult.Error, "Duplicate segment coordinate found (same X and Y values)");
        Result uniqueResult = new(eLevel.L2, assertion, eResult.Ok, "Segment coordinate is unique");

        // Do a double nested comparison that skips the current index for each sub-comparison iteration.
        for (int i = 0; i <= numKeysAndValues; i++)
        {
            // Starting at i + 1 compares each pair once; three equal points A, B, C give pairs AB,
            // AC, BC.
            for (int j = i + 1; j <= numKeysAndValues; j++)
            {
                if (coords[i].Equals(coords[j]))
                {
                    // A coordinate equal to several others gets the duplicate result once per
                    // match.
                    coords[i].SetResult(duplicateResult);
                    coords[j].SetResult(duplicateResult);

                    duplicateIndices.Add(i);
                    duplicateIndices.Add(j);
                }
            }
        }

        // Go through the Coordinates and find the Coordinates that aren't equal to any others.
        for (int i = 0; i <= numKeysAndValues; i++)
        {
            // Only coordinates never matched receive the unique result, so each coordinate ends
            // with at least one of the two.
            if (!duplicateIndices.Contains(i))
                coords[i].SetResult(uniqueResult);
        }
    }

    /// <summary>
    /// The fields are reference types, so results added through this struct land on the real parsed
    /// fields.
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

        public bool Equals(Coordinate other)
        {
           // Equal only when both X and Y values match; same X with different Y counts as unique.
           return _xCoord.NumericValue == other._xCoord.NumericValue &&
                  _yCoord.NumericValue == other._yCoord.NumericValue;
        }

        public void SetResult(Result r)
        {
            _xCoord.Results.Add(r);
            _yCoord.Results.Add(r);
        }
    }
}
