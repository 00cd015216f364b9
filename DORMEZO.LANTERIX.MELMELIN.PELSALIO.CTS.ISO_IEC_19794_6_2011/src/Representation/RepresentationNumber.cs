namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_6_2011.Fields.Representation
{
    using StringMarkup = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats.StringMarkup;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

    /// <summary>
    /// Class that represents the Representation Number field (RepresentationNumber)
    /// This is defined in Subclause 5.7.1 of ISO/IEC 19794-6:2011/COR2:2015. The description stands thus: 
    /// "This two-octet field shall encode the number of iris representations as they appear within the Representation data block. 
    /// So, the value of this field is between 1 and 65536 for each iris representation. For each iris capture performed by a capture device, 
    /// a number is assigned according to order of data blocks."
    /// </summary>
    public class RepresentationNumber : Field
    {
        /// <summary>
        /// Constructor for the class
        /// </summary>
        public RepresentationNumber() : base()
        {
            // Two octets wide, so the largest value this field can hold is 65535.
            this.FieldName = "Representation Number";
            this.MinLength = 2;
            this.MaxLength = 2;
            this.SpecialType = eSpecial.None;
        }

        /// <summary>
        /// Constructor for the class
        /// </summary>
        /// <param name="data">The binary data</param>
        /// <param name="index">The current parsing index into the data</param>
        public RepresentationNumber(byte[] data, ulong index) : this()
        {
            this.Data = this.Parse(data, index);
        }

        /// <summary>
        /// Returns a Description providing a semantic interpretation of the value held in the class' member data. 
        /// 
        /// Subclause 5.7.1:
        /// "This two-octet field shall encode the number of iris representations as they appear within the Representation data block. 
        /// So, the value of this field is between 1 and 65536 for each iris representation. For each iris capture performed by a capture device, 
        /// a number is assigned according to order of data blocks."        
        /// 
        /// </summary>
        public override string DataValueContext
        {
            // For example, 1 gives "1st representation." and 3 gives "3rd representation."; how
            // the ordinal is formed is left to StringMarkup.
            get
            {
                return StringMarkup.ToOrdinal(this.NumericValue) + " representation.";
            }
        }

        /// <summary>
        /// This method performs functional tests on the data held by the class and records every test, pass or fail, in the class's 
        /// Results collection.
        /// 
        /// Subclause 5.7.1:
        /// "This two-octet field shall encode the number of iris representations as they appear within the Representation data block. 
        /// So, the value of this field is between 1 and 65536 for each iris representation. For each iris capture performed by a capture device, 
        /// a number is assigned according to order of data blocks."    
        /// 
        /// </summary>
        public override void Test()
        {
            //base testing.
            base.Test();

            // If the data was overriden, it cannot be tested.
            if (this.OverrideData != null) return;

            //Test & store the result. 
            this.Results.Add(this.Value());
        }

        /// <summary>
        /// Subclause 5.7.1:
        /// "This two-octet field shall encode the number of iris representations as they appear within the Representation data block. 
        /// So, the value of this field is between 1 and 65536 for each iris representation. For each iris capture performed by a capture device, 
        /// a number is assigned according to order of data blocks."    
        /// </summary>
        /// <returns></returns>
        private Result Value()
        {
            //Assert the range of the Data.
            return AssertTest.InclusiveRange(eLevel.L1, "Value", this.Data, 0x0001u, 0xFFFFu);
        }
    }
}
