/*
 * Defines the one-byte view number and impression type field, checked at level Type1 against the
 * fixed value 0x21.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_378_2004.Fields.Representation
{
    public class ViewNumberandImpressionType : Binary.Classes.Field
    {
        #region Constructor
        public ViewNumberandImpressionType()
        {
            FieldName = "View Number and Impression Type";
            MinLength = 1;
            MaxLength = 1;
            SpecialType = eSpecial.Dependant;
        }

        public ViewNumberandImpressionType(byte[] data, ulong index)
            : this()
        {

            this.Data = Parse(data, index);
        }
        #endregion

        public override void Test()
        {
            base.Test();
            // When OverrideData is set, only the base checks run.
            if (OverrideData != null)
                return;

            Results.Add(Value());
        }

        private Result Value()
        {
            string Assertion = String.Format("{0}: Value", ANSI_INCITS_378.GetScientificFormattedAssertion(30, 1, "a2"));
            // Data is compared with the int literal 0x21, and the result is recorded whether it
            // passes or fails.
            return Library.AssertTest.Equal(eLevel.Type1, Assertion, Data, 0x21);
        }
    }
}
