/*
 * Parses a core-and-delta extended data area into one ordered list of fields, then checks that the
 * bytes parsed agree with the counts and type flags they carry. Parse reads a type code and a
 * length, then a core count and that many core records, then a delta count and that many delta
 * records. A record gets its angle fields only when its information type is nonzero. Test runs the
 * base checks and then two length comparisons. Each comparison recomputes an expected size from
 * the type flags, compares it with the summed lengths of the parsed fields, and stores the result
 * on the matching count field.
 */
using System.Collections.Generic;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2005.ExtendedDataAreas.CoreAndDelta.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2005.ExtendedDataAreas.RidgeCount.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2005.ExtendedDataAreas.CoreAndDelta
{
    public class CoreDeltaArea : ExtendedData
    {
        #region Objects and Variables
        #endregion

        #region Accessors
        #endregion

        #region Constructors
        public CoreDeltaArea()
        {
        }

        public CoreDeltaArea(byte[] data, ulong index)
        {
            Parse(data, index);
        }
        #endregion

        #region Methods
        /// <summary>
        /// Expected size is the count field's length plus 5 bytes for each core whose information
        /// type is 1 and 4 bytes for any other core. Actual size is the count field's length plus
        /// the lengths of all fields of the three core types. Example: two cores of types 1 and 0
        /// with a one-byte count give expected 1 + 5 + 4 = 10 and actual 1 + 2 + 2 + 2 + 2 + 1 =
        /// 10.
        /// </summary>
        public void CoreType1Expected()
        {
            string assertion;
            assertion = ISO_IEC_19794_2.GetFormattedAssertion("31.1") + " - Core Length Expected";

            IField coreField =  GetFirstFieldByType(typeof(NumberOfCores));
            List<Field> coreInfoFieldList = GetAllFieldsByType(typeof(CoreInformationType_XCoordinate));
            List<Field> coreResBytelist = GetAllFieldsByType(typeof(Core_Reserved_YCoordinate));
            List<Field> coreAngleList = GetAllFieldsByType(typeof(CoreAngle));
            ulong coreLength = coreField.Length;
            ulong dataLength = coreField.Length;
            // Indexes the info list by core number, so it relies on Parse having added one info
            // field per counted core; a count above the list size would throw on the list index.
            for (int i = 0; i < coreField.NumericValue; i++)
            {
                if (((CoreInformationType_XCoordinate)coreInfoFieldList[i]).CoreInformationType == 1)
                    coreLength += 5;
                else
                    coreLength += 4;
            }
            dataLength = coreInfoFieldList.Aggregate(dataLength, (current, fld) => current + fld.Length);
            dataLength = coreResBytelist.Aggregate(dataLength, (current, fld) => current + fld.Length);
            dataLength = coreAngleList.Aggregate(dataLength, (current, fld) => current + fld.Length);

            // The comparison is recorded at L2 and attached to the count field, not to the area.
            coreField.Results.Add(AssertTest.Equal(eLevel.L2, assertion, coreLength, dataLength));
        }

        /// <summary>
        /// Same scheme for deltas: 7 bytes for each delta whose information type is 1, 4 otherwise,
        /// compared with the count field's length plus the lengths of every delta field. Example:
        /// three deltas of type 0 and a count of length c give expected c + 12.
        /// </summary>
        public void DeltaType1Expected()
        {
            string assertion;
            assertion = ISO_IEC_19794_2.GetFormattedAssertion("36.1") + " - Delta Length Expected";

            IField deltaField = GetFirstFieldByType(typeof(NumberOfDeltas));
            List<Field> deltaInfoFieldList = GetAllFieldsByType(typeof(DeltaInformationType_XCoordinate));
            List<Field> deltaResBytelist = GetAllFieldsByType(typeof(Delta_Reserved_YCoordinate));
            List<Field> deltaAngle1List = GetAllFieldsByType(typeof(DeltaAngle_1));
            List<Field> deltaAngle2List = GetAllFieldsByType(typeof(DeltaAngle_2));
            List<Field> deltaAngle3List = GetAllFieldsByType(typeof(DeltaAngle_3));
            ulong deltaLength = deltaField.Length;
            ulong dataLength = deltaField.Length;
            for (int i = 0; i < deltaField.NumericValue; i++)
            {
                if (((DeltaInformationType_XCoordinate)deltaInfoFieldList[i]).DeltaInformationType == 1)
                    deltaLength += 7;
                else
                    deltaLength += 4;
            }
            dataLength = deltaInfoFieldList.Aggregate(dataLength, (current, fld) => current + fld.Length);
            dataLength = deltaResBytelist.Aggregate(dataLength, (current, fld) => current + fld.Length);
            dataLength = deltaAngle1List.Aggregate(dataLength, (current, fld) => current + fld.Length);
            dataLength = deltaAngle2List.Aggregate(dataLength, (current, fld) => current + fld.Length);
            dataLength = deltaAngle3List.Aggregate(dataLength, (current, fld) => current + fld.Length);

            // The delta result also goes on its count field, at L2.
            deltaField.Results.Add(AssertTest.Equal(eLevel.L2, assertion, deltaLength, dataLength));
        }

        /// <summary>
        /// Each field is read at index + Length, evaluated after the previous field was added, so
        /// the Add calls must follow the byte order of the area. Each count is read before its
        /// records so the loop bound is known.
        /// </summary>
        public sealed override void Parse(byte[] data, ulong index)
        {
            Fields.Add(new ExtendedDataAreaTypeCode(data, index + Length));
            ExtendedDataAreaLength extendedDataAreaLength = new ExtendedDataAreaLength(data, index + Length);
            Fields.Add(extendedDataAreaLength);
            NumberOfCores coreLength = new NumberOfCores(data, index + Length);
            Fields.Add(coreLength);
            for (int i = 0; i < coreLength.NumericValue; i++)
            {
                CoreInformationType_XCoordinate coreXCoordinate = new CoreInformationType_XCoordinate(data, index + Length);
                Fields.Add(coreXCoordinate);
                Fields.Add(new Core_Reserved_YCoordinate(data, index + Length));
                // Any nonzero type, not only 1, brings a one-byte angle; type 0 records stop after
                // the two coordinate fields.
                if (coreXCoordinate.CoreInformationType != 0)
                {
                    Fields.Add(new CoreAngle(data, index + Length));
                }
            }
            NumberOfDeltas deltaLength = new NumberOfDeltas(data, index + Length);
            Fields.Add(deltaLength);
            for (int i = 0; i < deltaLength.NumericValue; i++)
            {
                DeltaInformationType_XCoordinate deltaType = new DeltaInformationType_XCoordinate(data, index + Length);
                Fields.Add(deltaType);
                Fields.Add(new Delta_Reserved_YCoordinate(data, index + Length));
                // A delta with a nonzero type carries three angle fields after its two coordinate
                // fields.
                if (deltaType.DeltaInformationType != 0)
                {
                    Fields.Add(new DeltaAngle_1(data, index + Length));
                    Fields.Add(new DeltaAngle_2(data, index + Length));
                    Fields.Add(new DeltaAngle_3(data, index + Length));
                }
            }
        }

        /// <summary>
        /// Base checks run first, then the core and delta length comparisons; both expect the count
        /// fields that Parse adds.
        /// </summary>
        public override void Test()
        {
            base.Test();

            CoreType1Expected();
            DeltaType1Expected();
        }
        #endregion
    }
}
