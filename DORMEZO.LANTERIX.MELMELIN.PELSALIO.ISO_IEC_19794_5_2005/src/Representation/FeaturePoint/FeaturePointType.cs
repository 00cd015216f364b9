/*
 * Describes a one-byte feature point type field and requires its parsed value to equal exactly 1.
 * This is checked with AssertTest.Equal after the base checks, unless override data is present.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.ISO_IEC_19794_5_2005.Fields.Representation.FeaturePoint
{
    public class FeaturePointType : Binary.Classes.Field
    {
        public FeaturePointType() 
        { 
            base.FieldName = "Feature Point Type";
            base.FieldNumber = 18; 
            base.MinLength = 1;
            base.MaxLength = 1; 
            base.SpecialType = eSpecial.BigEndian; 
        }

        /// <summary>
        /// Parses at index after this() has set the field metadata.
        /// </summary>
        public FeaturePointType(byte[] data, uint index) : this() { base.Data = base.Parse(data, index); }

        public override void Test() 
        {
            base.Test();
            if (base.OverrideData != null) return;
            base.Results.Add(this.Value());
        }

        public Library.Classes.Result Value()
        {
            // Only 1 is accepted, so for example 0 and 2 both fall outside the single allowed
            // value.
            return AssertTest.Equal(eLevel.Field, "Value", base.Data, 1);
        }
    }
}
