/*
 * Holds the 2-byte count of feature points, which the representation reads to decide how many
 * five-field point groups follow. Its template is 1. The value itself is not range-checked: Value
 * returns an opaque result labelled "Value" and is static because it reads no field data.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_385_2004.Fields.Representation
{
    public class NumberofFeaturePoints : Field
    {
        public NumberofFeaturePoints()
        {
            FieldName = "Number of Feature Points";
            MinLength = 2;
            MaxLength = 2;
            SpecialType = eSpecial.None;
        }

        public NumberofFeaturePoints(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data, index);
        }

        /// <summary>
        /// The template count of 1 agrees with the single point group that the representation's
        /// SetupAvailableFields lists.
        /// </summary>
        public override void GetTemplate()
        {
            Data = new byte[2] {0x00, 0x01};
        }

        public override void Test()
        {
            base.Test();

            if (OverrideData != null)
                return;

            Results.Add(Value());
        }

        #region ---------- Tests ----------

        public static Result Value()
        {
            const string assertion = "Value";
            return AssertTest.Opaque(eLevel.L1, assertion);
        }
        #endregion
    }
}
