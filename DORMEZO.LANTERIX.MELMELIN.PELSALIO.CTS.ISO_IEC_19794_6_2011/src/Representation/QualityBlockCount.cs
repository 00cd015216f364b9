namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_6_2011.Fields.Representation
{
    using System;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

    /// <summary>
    /// The class that represents the Quality Block Count (QualityBlockCount).
    /// This is defined in Subclause 5.7.4 of ISO/IEC 19794-6:2011/COR2:2015. The description stands thus:
    /// "This one-octet field shall encode the count of the number of quality blocks that follow the data in the iris image data. 
    /// An iris image may have an arbitrary number of quality blocks."
    /// </summary>
    public class QualityBlockCount : Field
    {
        /// <summary>
        /// Constructor for the class
        /// </summary>
        public QualityBlockCount() : base()
        {
            // One octet wide, so the count ranges from 0 to 255.
            this.FieldName = "Quality Block Count";
            this.MinLength = 1;
            this.MaxLength = 1;
            this.SpecialType = eSpecial.None;
        }

        /// <summary>
        /// Constructor for the class
        /// </summary>
        /// <param name="data">The binary data</param>
        /// <param name="index">The current parsing index into the data</param>
        public QualityBlockCount(byte[] data, ulong index) : this()
        {
            this.Data = this.Parse(data, index);
        }

        /// <summary>
        /// Returns a Description providing a semantic interpretation of the value held in the class' member data. 
        /// 
        /// Subclause 5.7.4:
        /// "This one-octet field shall encode the count of the number of quality blocks that follow the data in the iris image data. 
        /// An iris image may have an arbitrary number of quality blocks."
        /// 
        /// 
        /// </summary>
        public override string DataValueContext
        {
            // Zero and every value other than 1 take the plural form, for example "0 quality
            // blocks" and "3 quality blocks".
            get
            {
                // Determine number.
                string number = this.NumericValue == 1 ? String.Empty : "s";

                // Return then result
                return $"{this.NumericValue} quality block{number}.";
            }
        }

        /// <summary>
        /// This method performs functional tests on the data held by the class and records every test, pass or fail, in the class's 
        /// Results collection.
        /// 
        /// Subclause 5.7.4:
        /// "This one-octet field shall encode the count of the number of quality blocks that follow the data in the iris image data. 
        /// An iris image may have an arbitrary number of quality blocks."
        /// 
        /// 
        /// </summary>
        public override void Test()
        {
            //base testing.
            base.Test();

            // If the data was overriden, it cannot be tested.
            if (this.OverrideData != null) return;

            //Test & store the result. 
            this.Results.Add(Value());
        }

        /// <summary>
        /// Subclause 5.7.4:
        /// "This one-octet field shall encode the count of the number of quality blocks that follow the data in the iris image data. 
        /// An iris image may have an arbitrary number of quality blocks."
        /// </summary>
        /// <returns></returns>
        public static Result Value()
        {
            //No actual assertion to make.
            return AssertTest.Opaque(eLevel.L1, "Value", String.Empty);
        }
    }
}
