using System;
using System.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ANSI_INCITS_385.Fields.Header
{
    /// <summary>
    /// Number of Facial Images field from the transaction header.
    /// </summary>
    /// <remarks>
    /// This method creates the "Number of Facial Images" field of the transaction header. 
    /// It sets the appropriate name, special type, and length. The method also handles
    /// validation. Note that as of version 1.33, this field is optional, however, the "Facial
    /// Image Cluster Subdivision" is conditioned on this field as follows: 
    /// "Field shall be mandatory if this field exists.This field shall be absent 
    /// if there are no facial information records in this transaction." 
    /// </remarks>
    public class NumberofFacialImages : DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes.Field
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public NumberofFacialImages()
        {
            /// Field Name.......................Number of Facial Images
            this.FieldName = "Number of Facial Images";
             /// Min Field Length ................2
            this.MinLength = 2;
             /// Max Field Length.................2
            this.MaxLength = 2;
             /// Special Type.....................CALCULATE 
            this.SpecialType = Binary.Enumerations.eSpecial.CALCULATE;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="data">Data.</param>
        /// <param name="index">Index.</param>
        public NumberofFacialImages(byte[] data, ulong index) : this()
        {
            // The this() call runs first, so the name, 2-byte length and CALCULATE type are
            // already set when Parse reads the bytes at index.
            this.Data = base.Parse(data, index);
        }

        /// <summary>
        /// Runs object tests.
        /// </summary>
        public override void Test()
        {
            /// Test common to all non-special type fields.
            base.Test();

            // Base checks that apply to every field always run first, whether or not an override
            // is present.
            if (this.OverrideData != null)
            {
                /// Data Type ........................N/A 
                /// If overriding the data disable this part of the test.
            }
            else
            {
                // The count check runs only when no override data is set, so an overridden value
                // is never asserted to be one or more.
                this.Results.Add(Value());
            }
        }

        /// <summary>
        /// This function run the "Value()" test for the "Number of
        /// Facial Images".
        /// </summary>
        /// <returns>Test result.</returns>
        /// <remarks>
        /// Table 1: Condition: This field is conditioned on the Content Package 
        /// (Type 1.003) field. Contents: For a Type-2 and Type-10 Content Package, 
        /// field value shall indicate "0" for a Transaction without facial information.
        /// Oterhwise, field value shall indicate the number of Facial information 
        /// records in this transaction.
        /// 
        /// Table 2: Supplemental, Optional on Type-2, Type-10 records. Provides the 
        /// number of FIR’s; should be used to define the Facial Image Cluster Subdivision.
        /// </remarks>
        public DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes.Result Value()
        {
            // The assertion text comes from entry 4 of the base-format Table 2 assertions; it
            // labels the result and does not change the comparison.
            String assertion = ANSI_INCITS_385.GetBaseFormatTable2Assertion(4);
            /// One or more FIRs.
            return DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.AssertTest.GreaterThanEqual(Library.Enumerations.eLevel.EFTS,
                assertion, this.Data, 1u, true, null);
        }

        /// <summary>
        ///  Build a valid template.
        /// </summary>
        public override void GetTemplate()
        {
            // Two bytes fill the fixed 2-byte length set in the constructor; read big-endian they
            // give a count of 1, the smallest value that passes Value().
            this.Data = new byte[] { 0x00, 0x01 };
        }
    }
}
