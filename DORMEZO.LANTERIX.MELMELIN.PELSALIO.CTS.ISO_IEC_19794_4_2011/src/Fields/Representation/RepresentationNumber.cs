using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_4_2011.Fields.Representation
{
    /// <summary>
    /// One-byte index of this representation within the data record.
    /// </summary>
    public class RepresentationNumber : Field
    {
        #region Representation Number
        /*
         *  Sequence: 21
         * Name: 3.2, Representation Number
         * Contents: This shall identify the number of the Representation within the Data Record. The
         * Representation number shall have a value between 0 and 15.
         * Content units:
         *  Relative importance:
         * Aspects of conformance/interoperability tested: Image
         * 
         **/
        #endregion

        public RepresentationNumber()
        {
            FieldName = "Representation Number";
            MinLength = 1;
            MaxLength = 1;

            SpecialType = eSpecial.None;
        }

        public RepresentationNumber(byte[] data, ulong index)
            : this()
        {
            Data = Parse(data, index);
        }

        public override string DataValueContext
        {
            // Shown as an ordinal, so index 0 reads as the zeroth representation in whatever form
            // ToOrdinal produces.
            get { return StringMarkup.ToOrdinal(NumericValue) + " representation."; }
        }

        public override void Test()
        {
            base.Test();

            if (OverrideData != null)
                return;

            Results.Add(Value());
        }

        Result Value()
        {
            // Accepts 0x0 to 0xF, which allows 16 representations.
            return AssertTest.InclusiveRange(eLevel.L1, "Value",
                                                                Data, 0X0, 0XF);
        }
    }
}
