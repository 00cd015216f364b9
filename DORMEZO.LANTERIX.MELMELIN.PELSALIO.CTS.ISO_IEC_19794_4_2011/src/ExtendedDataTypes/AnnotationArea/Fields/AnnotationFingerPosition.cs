using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using System.Linq;
using System.Collections.Generic;

using ValueType = System.ValueType;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_4_2011.ExtendedDataTypes.AnnotationArea.Fields
{
    public class AnnotationFingerPosition : DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes.Field
    {
        public AnnotationFingerPosition()
        {
            base.FieldName = "Finger Position";
            base.MinLength = 1u;
            base.MaxLength = 1u;
            base.SpecialType = Binary.Enumerations.eSpecial.None;
        }

        public AnnotationFingerPosition
        (
            byte[]      data,
            ulong       index
        ) : this()
        {
            base.Data = this.Parse(data, index);
        }

        /// <summary>
        /// Positions from tables 6, 7 and 8 are merged into one lookup. ToDictionary throws on a
        /// key repeated across tables, which would fail this type's static initialisation.
        /// </summary>
        private static readonly Dictionary<uint, string> DataValueContextMapping = ISO_IEC_19794_4.Table6Values.Concat(ISO_IEC_19794_4.Table7Values).Concat(ISO_IEC_19794_4.Table8Values).ToDictionary(k => k.Key, v => v.Value);

        /// <summary>
        /// Returns the data value context based on:
        ///     Table 6 : Finger(s) with impression annotations
        ///     Table 7 : Palm(s) with impression annotations
        ///     Table 8 : Face(s) with impression annotations
        /// </summary>
        public override string DataValueContext => DataValueContextMapping.GetValueOrDefault((uint)base.NumericValue) ?? "Undefined.";

        /// <summary>
        /// When override data is set, the table membership assertion is skipped.
        /// </summary>
        public override void Test()
        {
            base.Test();

            if (base.OverrideData != null)
            {
                return;
            }

            base.Results.Add(this.Value());
        }

        /// <summary>
        /// Checks if the field value is member of:
        ///     Table 6 : Finger(s) with impression annotations
        ///     Table 7 : Palm(s) with impression annotations
        ///     Table 8 : Face(s) with impression annotations
        /// </summary>
        /// <returns></returns>
        private Library.Classes.Result Value()
        {
            var assertion = ISO_IEC_19794_4.GetFormattedAssertion("34") + ": " + Library.TestType.Member;

            //  Take the enum values from Table 6, 7, 8 to be the valid set.
            var validValues = DataValueContextMapping.Keys.ToArray(); 

            return Library.AssertTest.MemberOf
                   (
                       Library.Enumerations.eLevel.L1,
                       assertion,
                       base.Data,
                       validValues
                   );
        }
    }
}
