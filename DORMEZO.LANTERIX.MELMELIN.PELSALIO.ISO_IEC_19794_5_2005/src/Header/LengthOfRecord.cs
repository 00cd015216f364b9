/*
 * Describes and checks a four-byte header field. The default constructor sets its name, number,
 * fixed length and conversion type, and Test adds a range check on the parsed bytes.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_5_2005.Fields.Header
{
    public class LengthOfRecord : Binary.Classes.Field
    {
        public LengthOfRecord() 
        { 
            base.FieldName = "Length of Record";
            base.FieldNumber = 3; 
            base.MinLength = 4;
            base.MaxLength = 4; 
            base.SpecialType = eSpecial.None; 
        }

        /// <summary>
        /// this() runs first, so the field's metadata is already set when base.Parse reads from
        /// data at index.
        /// </summary>
        public LengthOfRecord(byte[] data, uint index) : this() { base.Data = base.Parse(data, index); }

        public override void Test()
        {
            base.Test();
            // When OverrideData is set, only the base checks are kept and the range check is
            // skipped.
            if (base.OverrideData != null) return;
            base.Results.Add(this.Value());
        }
    
        public Library.Classes.Result Value()
        {            
            //Length of record with a singule image, minimum, is defined to be 57
            return AssertTest.InclusiveRange(eLevel.Field, "Value", base.Data, 57, UInt32.MaxValue);
        }
    }
}
