/*
 * Describes the two-byte field that packs a core's information type and its X coordinate. The type
 * decides whether the core-and-delta area reads an angle after this record. The display text and
 * the tests split the numeric value into those two parts.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_2_2005.ExtendedDataAreas.CoreAndDelta.Fields
{
    public class CoreInformationType_XCoordinate : Field
    {
        #region Constructors
        public CoreInformationType_XCoordinate()
        {
            FieldName = "Core - Core Information Type / X Coordinate";
            MinLength = 2;
            MaxLength = 2;
            SpecialType = eSpecial.None;
        }

        public CoreInformationType_XCoordinate(byte[] data, ulong index) : this()
        {
            Data = Parse(data, index);
        }
        #endregion

        #region Accessors
        /// <summary>
        /// Shifting right by 14 keeps the top two bits of a two-byte value, so the type ranges from
        /// 0 to 3; 0x4123 gives 1.
        /// </summary>
        public uint CoreInformationType => NumericValue >> 14;

        public override string DataValueContext
        {
            get
            {
                string description;

                // Only 0 and 1 have a meaning; 2 and 3 are shown as invalid, which matches the
                // range test below.
                switch (CoreInformationType)
                {
                    case 0:
                        description = "No Angular Information is present for the cores.";
                        break;
                    case 1:
                        description = "Core Has Angular Information.";
                        break;
                    default:
                        description = "Core Information Type was not a valid value.";
                        break;
                }

                return description + Environment.NewLine + Environment.NewLine + $"X Coordinate is: {X_Coordinate}";
            }
        }

        public uint X_Coordinate => NumericValue & 0xffff3fff;
        #endregion

        #region Methods

        public override void Test()
        {
            base.Test();

            // Override data skips both range checks and leaves only the base checks.
            if (OverrideData != null)
                return;

            Results.Add(CoreInformationTypeValue());
            Results.Add(XCoordinateValue());
        }

        /// <summary>
        /// Types 0 and 1 pass; 2 or 3 fails at L1.
        /// </summary>
        private  Result CoreInformationTypeValue()
        {
            string assertion;
            assertion = ISO_IEC_19794_2.GetFormattedAssertion("32") + " - Core Information Type Value Within Range";

            return AssertTest.InclusiveRange(eLevel.L1, assertion, CoreInformationType, 0U, 1U);
        }

        /// <summary>
        /// The upper bound 0x3fff is the largest value 14 bits can hold.
        /// </summary>
        private Result XCoordinateValue()
        {
            string assertion;
            assertion = ISO_IEC_19794_2.GetFormattedAssertion("33") + " - X Coordinate Value Within Range";

            return AssertTest.InclusiveRange(eLevel.L1, assertion, X_Coordinate, 0U, 0x3fffU);
        }
        #endregion
    }
}
