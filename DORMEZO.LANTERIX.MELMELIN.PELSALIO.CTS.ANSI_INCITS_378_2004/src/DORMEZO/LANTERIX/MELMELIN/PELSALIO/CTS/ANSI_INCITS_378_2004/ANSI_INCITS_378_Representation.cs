/*
 * Models one view as four leading fields, a run of four-field minutia groups, and a closing
 * extended data block length. Parse reads the minutia count first and uses its NumericValue to
 * decide how many groups to read, while SetupAvailableFields lays out exactly one group for a
 * template. Test runs the base checks and a length assertion, then two cross-field checks over the
 * parsed fields. The first checks that the count equals the number of X fields read, and the
 * second that no two minutiae share both X and Y. Results go either to the representation's
 * Results or onto the fields involved.
 */
using System;
using System.Xml.Linq;
using System.Xml.Serialization;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_378_2004.Fields.Representation;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_378_2004
{
    /// <summary>
    /// Names every representation field type for XmlSerializer, which would otherwise not write
    /// these derived types when they sit in base-typed lists.
    /// </summary>
    [XmlInclude(typeof(FingerQuality))]
    [XmlInclude(typeof(MinutiaAngle))]
    [XmlInclude(typeof(MinutiaQuality))]
    [XmlInclude(typeof(ExtendedDataBlockLength))]
    [XmlInclude(typeof(NumberofMinutia))]
    [XmlInclude(typeof(FingerPosition))]
    [XmlInclude(typeof(ViewNumberandImpressionType))]
    [XmlInclude(typeof(MinutiaTypeandXLocation))]
    [XmlInclude(typeof(MinutiaYLocation))]
    public class ANSI_INCITS_378_Representation : Binary.Classes.Representation
    {
        /// <summary>
        /// Builds a template field list with one minutia, the count the NumberofMinutia template
        /// holds; Parse follows the record's own minutia count.
        /// </summary>
        public override void SetupAvailableFields()
        {
            AvailableFields.Clear();
            AvailableFields.Add(new FingerPosition());
            AvailableFields.Add(new ViewNumberandImpressionType());
            AvailableFields.Add(new FingerQuality());
            AvailableFields.Add(new NumberofMinutia());
            for (int i = 0; i < 1; i++)
            {
                AvailableFields.Add(new MinutiaTypeandXLocation());
                AvailableFields.Add(new MinutiaYLocation());
                AvailableFields.Add(new MinutiaAngle());
                AvailableFields.Add(new MinutiaQuality());
            }
            // The extended data block length comes after the minutia groups, both here and in
            // Parse.
            AvailableFields.Add(new ExtendedDataBlockLength());
        }

        /// <summary>
        /// Fields are added in record order, each at index + Length, with Length from the base
        /// class.
        /// </summary>
        public override void Parse(byte[] data, ulong index)
        {
            Fields.Add(new FingerPosition(data, index + Length));
            Fields.Add(new ViewNumberandImpressionType(data, index + Length));
            Fields.Add(new FingerQuality(data, index + Length));
            // The count is kept in a local because its value decides how many minutia groups
            // follow.
            NumberofMinutia NOM = new NumberofMinutia(data, index + Length);
            Fields.Add(NOM);
            // Reads NumericValue groups of X, Y, angle and quality. A count of 3 adds 12 fields,
            // while a count of 0 adds none, so the extended data block length is then read
            // straight after the count.
            for (int i = 1; i <= NOM.NumericValue; i++)
            {
                Fields.Add(new MinutiaTypeandXLocation(data, index + Length));
                Fields.Add(new MinutiaYLocation(data, index + Length));
                Fields.Add(new MinutiaAngle(data, index + Length));
                Fields.Add(new MinutiaQuality(data, index + Length));
            }
            Fields.Add(new ExtendedDataBlockLength(data, index + Length));
        }

        public override void AddXmlElements(XDocument doc, XElement root)
        {}

        #region Assertion 21: Representation Length

        /// <summary>
        /// Base checks run first, then the length assertion from the base class, then the two
        /// minutia checks. A mismatch between X and Y counts adds a Critical result from each of
        /// the two checks.
        /// </summary>
        public override void Test()
        {
            base.Test();
            RepresentationLengthTest("Assertion 21.1");
            NumberOfMinutiaMatchesCounted();
            UniqueMinutiaPoints();
        }

        /// <summary>
        /// Pairs the i-th X field with the i-th Y field and compares every pair of points once.
        /// With no minutiae, End is -1, both loops are skipped, and an Ok summary is recorded.
        /// </summary>
        private void UniqueMinutiaPoints()
        {
            List<Binary.Classes.Field> XCoords = GetAllFieldsByType(typeof(MinutiaTypeandXLocation));
            List<Binary.Classes.Field> YCoords = GetAllFieldsByType(typeof(MinutiaYLocation));
            // Without equal counts the X and Y fields cannot be paired by position, so the check
            // stops after one Critical result.
            if (XCoords.Count != YCoords.Count)
            {
                Results.Add(new Library.Classes.Result(Library.Enumerations.eLevel.L2, String.Format("# of Minutia X {0} != # of Minutia Y {1}", XCoords.Count, YCoords.Count), Library.Enumerations.eResult.Critical, ""));
                return;
            }
                
            List<MinutiaCoords> Coordinates = new List<MinutiaCoords>();
            int End = XCoords.Count - 1;
            bool Failed = false;
            for (int i = 0; i <= End; i++)
            {
                Coordinates.Add(new MinutiaCoords(
                    (MinutiaTypeandXLocation)XCoords[i],
                    (MinutiaYLocation)YCoords[i]));
            }
            // j starts at i + 1 so each unordered pair is compared once: 4 points give 6
            // comparisons. A point that matches two others collects one result per matching pair.
            for (int i = 0; i <= End; i++)
                for (int j = i + 1; j <= End; j++)
                    if (Coordinates[i].XCoord.X == Coordinates[j].XCoord.X
                        && Coordinates[i].YCoord.Y == Coordinates[j].YCoord.Y)
                    {
                        Failed = true;
                        // Each matching pair marks both fields of both points using 1-based point
                        // numbers. For i = 0 and j = 2, point 1 is told "#3" and point 3 is told
                        // "#1".
                        Coordinates[i].XCoord.Results.Add(new Library.Classes.Result(
                            Library.Enumerations.eLevel.L2,
                            "Assertion 22: Minutia Positions are Unique",
                            Library.Enumerations.eResult.Critical,
                            String.Format("Duplicate of Minutia Point #{0}", j + 1)));
                        Coordinates[i].YCoord.Results.Add(new Library.Classes.Result(
                            Library.Enumerations.eLevel.L2,
                            "Assertion 22: Minutia Positions are Unique",
                            Library.Enumerations.eResult.Critical,
                            String.Format("Duplicate of Minutia Point #{0}", j + 1)));

                        Coordinates[j].XCoord.Results.Add(new Library.Classes.Result(
                            Library.Enumerations.eLevel.L2,
                            "Assertion 22: Minutia Positions are Unique",
                            Library.Enumerations.eResult.Critical,
                            String.Format("Duplicate of Minutia Point #{0}", i + 1)));
                        Coordinates[j].YCoord.Results.Add(new Library.Classes.Result(
                            Library.Enumerations.eLevel.L2,
                            "Assertion 22: Minutia Positions are Unique",
                            Library.Enumerations.eResult.Critical,
                            String.Format("Duplicate of Minutia Point #{0}", i + 1)));
                    }
            // One summary result on the representation follows the per-field marks: Critical if
            // any pair matched, Ok otherwise.
            if (Failed)
                Results.Add(new Library.Classes.Result(
                        Library.Enumerations.eLevel.L2,
                        "Assertion 22: Minutia Positions are Unique",
                        Library.Enumerations.eResult.Critical,
                        String.Format("Not all Minutia Points were Unique")));
            else
                Results.Add(new Library.Classes.Result(
                        Library.Enumerations.eLevel.L2,
                        "Assertion 22: Minutia Positions are Unique",
                        Library.Enumerations.eResult.Ok,
                        String.Format("All Minutia Points were Unique")));
        }

        /// <summary>
        /// Attaches the count comparison to the NumberofMinutia field itself. When the four minutia
        /// field types differ in count, AllMinutiaFieldsSameCount reports that instead and no
        /// comparison is added.
        /// </summary>
        private void NumberOfMinutiaMatchesCounted()
        {
            Binary.Interfaces.IField NOM = GetFirstFieldByType(typeof(NumberofMinutia));
            // Minutiae are counted by X fields alone; the same-count check below is what confirms
            // that Y, angle and quality agree with this number.
            int CountedMinutia = GetAllFieldsByType(typeof(MinutiaTypeandXLocation)).Count;
            if (!AllMinutiaFieldsSameCount())
                return;
            // A stored count of 5 passes when 5 X fields are present and fails against any other
            // number.
            NOM.Results.Add(Library.AssertTest.Equal(Library.Enumerations.eLevel.L2, "Number of Minutia vs. Counted Minutia", NOM.NumericValue, CountedMinutia, false));
        }

        /// <summary>
        /// Returns true only when all four minutia field lists have equal length; otherwise it adds
        /// one Critical result to the representation and returns false.
        /// </summary>
        private bool AllMinutiaFieldsSameCount()
        {
            List<Binary.Classes.Field> X = GetAllFieldsByType(typeof(MinutiaTypeandXLocation));
            List<Binary.Classes.Field> Y = GetAllFieldsByType(typeof(MinutiaYLocation));
            List<Binary.Classes.Field> Angle = GetAllFieldsByType(typeof(MinutiaAngle));
            List<Binary.Classes.Field> Quality = GetAllFieldsByType(typeof(MinutiaQuality));

            bool Success = (X.Count == Y.Count && X.Count == Angle.Count && X.Count == Quality.Count);
            if (!Success)
            {
                Results.Add(new Library.Classes.Result(Library.Enumerations.eLevel.L2, "All Minutia Fields Present for each Minutia", Library.Enumerations.eResult.Critical, ""));
                return false;
            }
            return true;
        }
        #endregion
        #region HelperStruct
        /// <summary>
        /// Holds references to one minutia's X and Y field objects. Because both are class
        /// instances, results added through a copy taken from the list still land on the fields
        /// themselves.
        /// </summary>
        private struct MinutiaCoords
        {
            public readonly MinutiaTypeandXLocation XCoord;
            public readonly MinutiaYLocation YCoord;
            public MinutiaCoords(MinutiaTypeandXLocation xCoord, MinutiaYLocation yCoord)
            {
                XCoord = xCoord;
                YCoord = yCoord;
            }
        }
        #endregion
    }
}
