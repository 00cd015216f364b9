/*
 * Reads a core-and-delta extended data area as an ordered list of fields, then checks that the
 * bytes it read match what each entry's information type implies. The constructor that takes data
 * calls Parse. Parse reads the type code, the length and the core count, then the core entries,
 * then the delta count and the delta entries. Each entry's information type decides whether angle
 * fields follow. Test later finds these fields by type in Fields. It recomputes the expected core
 * and delta lengths and attaches each comparison to the matching count field.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_2_2005.ExtendedDataAreas.CoreAndDelta.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_2_2005.ExtendedDataAreas.CoreAndDelta
{
    /// <summary>
    /// Extended Data Area Containing Core and Delta (Minutiae) Data, According to ISO/IEC 19794-2-2005
    /// </summary>
    [XmlInclude(typeof(ExtendedDataAreaTypeCode))]
    [XmlInclude(typeof(ExtendedDataAreaLength))]
    [XmlInclude(typeof(NumberOfCores))]
    [XmlInclude(typeof(CoreInformationType_XCoordinate))]
    [XmlInclude(typeof(Core_Reserved_YCoordinate))]
    [XmlInclude(typeof(CoreAngle))]
    [XmlInclude(typeof(NumberOfDeltas))]
    [XmlInclude(typeof(DeltaInformationType_XCoordinate))]
    [XmlInclude(typeof(Delta_Reserved_YCoordinate))]
    [XmlInclude(typeof(DeltaAngle_1))]
    [XmlInclude(typeof(DeltaAngle_2))]
    [XmlInclude(typeof(DeltaAngle_3))]
    public class CoreDeltaArea : ExtendedData
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public CoreDeltaArea()
        {
        }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="data">byte[]</param>
        /// <param name="index">ulong</param>
        public CoreDeltaArea(byte[] data, ulong index)
        {
            // Parsing happens during construction, so an instance built this way already holds the
            // fields read from data starting at index.
            Parse(data, index);
        }
        /// <summary>
        /// Parse fields from array
        /// </summary>
        /// <param name="data">byte[]</param>
        /// <param name="index">ulong</param>
        public sealed override void Parse(byte[] data, ulong index)
        {
            //Extended Data Area Type Code
            Fields.Add(new ExtendedDataAreaTypeCode(data, index + Length));
            //Extended Data Area Length
            var len = new ExtendedDataAreaLength(data, index + Length);
            // Each field is read at index + Length, so its offset depends on the fields already
            // added; changing the order of these adds changes which bytes every later field reads.
            Fields.Add(len);
            //Number of Cores
            var cores = new NumberOfCores(data, index + Length);
            // The core count must be added before the loop so that the first core entry is read
            // after it.
            Fields.Add(cores);
            // The count read just above sets how many core entries follow; a count of zero goes
            // straight to the delta count.
            for (var i = 0; i < (int) cores.NumericValue; i++)
            {
                var coreinformationType = new CoreInformationType_XCoordinate(data, index + Length);
                Fields.Add(coreinformationType);
                //Core - Reserved YCoordinate Box
                Fields.Add(new Core_Reserved_YCoordinate(data, index + Length));
                //Core Angle
                if (coreinformationType.CoreInformationType == 0)
                    continue;
                {
                    // This line is reached only when the core's information type is non-zero; type
                    // 0 entries end after the Y coordinate field and carry no angle.
                    Fields.Add(new CoreAngle(data, index + Length));
                }
            }

            //Number of Deltas
            var deltas = new NumberOfDeltas(data, index + Length);
            // The delta count is read right after the last core entry, so a wrong core count
            // shifts every delta offset.
            Fields.Add(deltas);
            // Each delta entry is read in turn, always starting with its information type and X
            // coordinate field.
            for (var i = 0; i < (int) deltas.NumericValue; i++)
            {
                var deltaInformationType = new DeltaInformationType_XCoordinate(data, index + Length);
                Fields.Add(deltaInformationType);

//Delta - Reserved YCoordinate Box
                Fields.Add(new Delta_Reserved_YCoordinate(data, index + Length));
                // A zero delta information type skips all three angle fields; any other value
                // reads all three in order.
                if (deltaInformationType.DeltaInformationType == 0)
                    continue;
                {
                    //Delta Angle 1
                    Fields.Add(new DeltaAngle_1(data, index + Length));
                    //Delta Angle 2

                    Fields.Add(new DeltaAngle_2(data, index + Length));
                    //Delta Angle 3
                    Fields.Add(new DeltaAngle_3(data, index + Length));
                }
            }
        }
        /// <summary>
        /// Test
        /// </summary>
        public override void Test()
        {
            // The base checks run first, then the core and delta length checks.
            base.Test();
            CoreType1Expected();
            DeltaType1Expected();
        }
        /// <summary>
        /// Calculates Core Length and asserts that is the Same Value Read
        /// </summary>
        public void CoreType1Expected()
        {
            var nvlen = GetFirstFieldByType(typeof(NumberOfCores));
            var fldType = GetAllFieldsByType(typeof(CoreInformationType_XCoordinate));
            var fldResBit = GetAllFieldsByType(typeof(Core_Reserved_YCoordinate));
            var fldAngle = GetAllFieldsByType(typeof(CoreAngle));
            // Both totals start from the count field's own length, so only the per-entry sums can
            // make them differ.
            ulong expected = nvlen.Length;
            ulong actual = nvlen.Length;
            // The loop indexes fldType by position, so it expects one stored information-type
            // field for each counted core.
            for (var i = 0; i < nvlen.NumericValue; i++)
            {
                var field = (CoreInformationType_XCoordinate) fldType[i];
                // A type 0x01 core is expected to take 1 + 4 bytes and any other type 4. For
                // example, a 1-byte count with one type-1 core and one type-0 core expects 1 + 5 +
                // 4 = 10.
                if (field.CoreInformationType == 0x01)
                {
                    expected = expected + 1 + 4;
                }
                else
                {
                    expected = expected + 4;
                }
            }

            // The actual total adds up the lengths of the core fields that Parse stored, whatever
            // their types were.
            actual = fldType.Aggregate(actual, (current, fld) => current + fld.Length);
            actual = fldResBit.Aggregate(actual, (current, fld) => current + fld.Length);
            actual = fldAngle.Aggregate(actual, (current, fld) => current + fld.Length);


            // A mismatch is recorded as a MEDIUM-level result on the NumberOfCores field.
            nvlen.Results.Add(AssertTest.Equal(eLevel.MEDIUM, "Core Length Expected", expected, actual));
        }
        /// <summary>
        /// Calculates Delta Length and asserts that is the Same Value Read
        /// </summary>
        public void DeltaType1Expected()
        {
            var nvlen = GetFirstFieldByType(typeof(NumberOfDeltas));
            var fldType = GetAllFieldsByType(typeof(DeltaInformationType_XCoordinate));
            var fldResBit = GetAllFieldsByType(typeof(Delta_Reserved_YCoordinate));
            var fdAngleOne = GetAllFieldsByType(typeof(DeltaAngle_1));
            var fdAngleTwo = GetAllFieldsByType(typeof(DeltaAngle_2));
            var fdAngleThree = GetAllFieldsByType(typeof(DeltaAngle_3));
            ulong expected = nvlen.Length;
            ulong actual = nvlen.Length;
            for (var i = 0; i < nvlen.NumericValue; i++)
            {
                var field = (DeltaInformationType_XCoordinate) fldType[i];
                // A type 0x01 delta is expected to take 1 + 2 + 2 + 2 = 7 bytes and any other type
                // 4. For example, a 1-byte count with one type-1 delta expects 8.
                if (field.DeltaInformationType == 0x01)
                {
                    expected = expected + 1 + 2 + 2 + 2;
                }
                else
                {
                    expected = expected + 4;
                }
            }

            // The actual total sums the stored delta fields, including every angle field that
            // Parse added.
            actual = fldType.Aggregate(actual, (current, fld) => current + fld.Length);
            actual = fldResBit.Aggregate(actual, (current, fld) => current + fld.Length);
            actual = fdAngleOne.Aggregate(actual, (current, fld) => current + fld.Length);
            actual = fdAngleTwo.Aggregate(actual, (current, fld) => current + fld.Length);
            actual = fdAngleThree.Aggregate(actual, (current, fld) => current + fld.Length);
            // A mismatch is recorded as a MEDIUM-level result on the NumberOfDeltas field.
            nvlen.Results.Add(AssertTest.Equal(eLevel.MEDIUM, "Delta Length Expected", expected, actual));
        }
    }
}
