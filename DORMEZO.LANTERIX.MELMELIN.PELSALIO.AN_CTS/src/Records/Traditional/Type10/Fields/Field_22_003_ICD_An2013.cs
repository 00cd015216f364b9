using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type22;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type10.Fields
{
    /// <summary>
    /// XmlInclude lets the serializer handle the Info_22_003_ICD_2013 descriptions this field
    /// returns.
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(Info_22_003_ICD_2013))]
    public class Field_22_003_ICD_An2013 : ValueTaggedField
    {
        public Field_22_003_ICD_An2013()
            : base()
        { }

        public Field_22_003_ICD_An2013(TaggedField baseField)
            : base(baseField)
        { }

        #region Accessor Methods

        //Implementing classes should implement ValueDescriptions
        public override ValueDescriptions ValueDescriptions
        {
            get
            {
                // A new descriptions object is built on every access.
                return new Info_22_003_ICD_2013();
            }
        }

        #endregion
        #region Test Methods

        /// <summary>
        /// Performs tests that apply at the field level. These tests do not 
        /// require the reader to know anything about the "type" of field 
        /// being tested and derive from the rules in Section 5.3 of the
        /// ANSI/PELSALIO-MELMELIN 1-2011 Standard.
        /// </summary>
        public override void Test()
        {
            // Base tests run first, then the local date check is appended to the same Results
            // list.
            base.Test();
            this.Results.Add(this.TestDate());
        }

        /// <summary>
        /// Performs tests specific for the contents of this field
        /// </summary>
        /// <returns></returns>
        protected virtual DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes.Result TestDate()
        {
            ValueTests valueTests = new ValueTests();
            return valueTests.TestValidLocalDate(this);
        }

        #endregion
    }
}
