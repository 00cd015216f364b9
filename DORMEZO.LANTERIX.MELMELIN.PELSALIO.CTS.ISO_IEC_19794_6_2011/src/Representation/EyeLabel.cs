namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.ISO_IEC_19794_6_2011.Fields.Representation
{
    using System;
    using System.Linq;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Binary.Enumerations;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

    /// <summary>
    /// The class that represents the eye label (EyeLabel). 
    /// This is defined in Subclause 5.7.8 of ISO/IEC 19794-6:2011/COR2:2015. The description stands thus:
    /// "The one-octet value shall specify whether the iris image is taken from the right or left eye of the subject. 
    /// In some applications, each image contains both eyes; in other applications, each contains a single eye."
    /// </summary>
    public class EyeLabel : Field
    {
        /// <summary>
        /// Constructor for the class
        /// </summary>
        public EyeLabel() : base()
        {
            // One octet wide, with 0, 1 and 2 as the enumerated values.
            this.FieldName = "Eye Label";
            this.MinLength = 1;
            this.MaxLength = 1;
            this.SpecialType = eSpecial.None;
        }

        /// <summary>
        /// Constructor for the class
        /// </summary>
        /// <param name="data">The binary data</param>
        /// <param name="index">The current parsing index into the data</param>
        public EyeLabel(byte[] data, ulong index) : this()
        {
            this.Data = this.Parse(data, index);
        }

        /// <summary>
        /// Returns a Description providing a semantic interpretation of the value held in the class' member data. 
        /// 
        /// Subclause 5.7.8:
        /// "The one-octet value shall specify whether the iris image is taken from the right or left eye of the subject. 
        /// In some applications, each image contains both eyes; in other applications, each contains a single eye."
        /// 
        /// </summary>
        public override string DataValueContext
        {
            get
            {
                string context;

                // Any value other than 0, 1 or 2 yields an empty string rather than a description.
                switch (this.NumericValue)
                {
                    case 0:
                        context = $"SUBJECT_EYE_LABEL_UNDEF.";
                        break;
                    case 1:
                        context = $"SUBJECT_EYE_LABEL_RIGHT.";
                        break;
                    case 2:
                        context = $"SUBJECT_EYE_LABEL_LEFT.";
                        break;
                    default:
                        context = String.Empty;
                        break;
                }

                return context;
            }
        }

        /// <summary>
        /// This method performs functional tests on the data held by the class and records every test, pass or fail, in the class's 
        /// Results collection.
        /// 
        /// Subclause 5.7.8:
        /// "The one-octet value shall specify whether the iris image is taken from the right or left eye of the subject. 
        /// In some applications, each image contains both eyes; in other applications, each contains a single eye."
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
        /// Subclause 5.7.8:
        /// "The one-octet value shall specify whether the iris image is taken from the right or left eye of the subject. 
        /// In some applications, each image contains both eyes; in other applications, each contains a single eye."
        /// </summary>
        /// <returns></returns>
        private Result Value()
        {
            // Assert the enumerated range.
            uint[] ENUMERATED = { 0x0, 0x1, 0x2 };
            // MemberOf passes only 0, 1 or 2, matching the cases in DataValueContext.
            return AssertTest.MemberOf(eLevel.L1, "Value", this.Data, ENUMERATED);
        }
    }
}
