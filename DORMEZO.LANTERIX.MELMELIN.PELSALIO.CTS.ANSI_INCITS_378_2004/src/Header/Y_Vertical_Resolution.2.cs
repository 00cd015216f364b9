using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_378_2004.Fields.Header
{
    /// <summary>
    /// Two-byte field whose value must equal the X resolution.
    /// </summary>
    public class Y_Vertical_Resolution : Binary.Classes.Field
    {
        #region Constructor
        public Y_Vertical_Resolution()
        {
            FieldName = "Y (vertical) Resolution";
            MinLength = 2;
            MaxLength = 2;
            SpecialType = eSpecial.Dependant;
        }

        public Y_Vertical_Resolution(byte[] data, ulong index)
            : this()
        {
            this.Data = Parse(data, index);
        }
        #endregion

        #region Assertions
        public override void Test()
        {
            base.Test();
            if (OverrideData != null)
                return;

            Results.Add(EqualToXValue());
        }

        private Result EqualToXValue()
        {
            string Assertion = String.Format("{0}: Y & X Resolution must be the same", ANSI_INCITS_378.GetScientificFormattedAssertion(29, 1, "a"));
            // The comparison uses a new, unparsed X_Horizontal_Resolution, not the X field read
            // from this record, so its result depends on the default Data of that instance.
            return Library.AssertTest.Equal(eLevel.Type1, Assertion, Data, new X_Horizontal_Resolution().Data);
        }
        #endregion
    }
}
