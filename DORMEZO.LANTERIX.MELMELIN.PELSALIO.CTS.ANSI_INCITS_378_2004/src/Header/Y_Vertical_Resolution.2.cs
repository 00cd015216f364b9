/*
 * Defines the two-byte vertical resolution header field. At parse time it also re-reads the
 * horizontal resolution bytes, so that Test can require both values to be equal.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_378_2004.Fields.Header
{
    public class Y_Vertical_Resolution : Binary.Classes.Field
    {
        /// <summary>
        /// Holds the X resolution bytes taken by the data constructor; it stays null when the field
        /// is made with the default constructor.
        /// </summary>
        private byte[] xData;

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
            // The earlier header fields take 4+4+4+4+2+2+2+2 = 24 bytes, so Y is read at offset 24
            // from the header start and X is read again at offset 22.
            this.Data = Parse(data, index);
            // The record's X resolution is the two bytes just before this field.
            xData = new X_Horizontal_Resolution(data, index - 2).Data;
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
            // The Y bytes are compared with the saved X bytes, so 197 against 197 passes and 197
            // against 200 fails.
            return Library.AssertTest.Equal(eLevel.Type1, Assertion, Data, xData);
        }
        #endregion
    }
}
