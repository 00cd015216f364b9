/*
 * Two-byte numeric field that is read but not checked: Value returns an opaque result labeled with
 * the plain text Value. Test adds it unless OverrideData is set.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_385.Fields.Representation
{
    public class NumberofFeaturePoints : Field
    {
        #region Constructors
        public NumberofFeaturePoints() : base()
        {
            FieldName = "Number of Feature Points";
            MinLength = 2;
            MaxLength = 2;
            SpecialType = eSpecial.Numeric;
        }

        public NumberofFeaturePoints(Byte[] data, UInt64 index)
            : this()
        {
            Data = Parse(data, index);
        }
        #endregion

        public override void Test()
        {
            base.Test();
            if (OverrideData != null) return;

            Results.Add(Value());
        }

        public Result Value()
        {
            //no assertion
            return AssertTest.Opaque(eLevel.Standard, "Value", "");
        }

        /// <summary>
        /// GetTemplate writes the bytes 0 and 1, while AutoFix is not overridden. Because Value
        /// never inspects Data, the template is not tested against any count here.
        /// </summary>
        public override void GetTemplate()
        {
            this.Data = new Byte[] { 0, 1 };
        }


    }
}
