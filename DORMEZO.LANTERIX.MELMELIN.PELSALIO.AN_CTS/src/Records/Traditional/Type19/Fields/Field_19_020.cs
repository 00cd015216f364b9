using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type19.Fields
{
    /// <summary>
    /// Comment field: after base tests, requires between 1 and 126 characters.
    /// </summary>
    public class Field_19_020 : TaggedField
    {
        public Field_19_020()
            : base()
        { }

        public Field_19_020(TaggedField baseField)
            : base(baseField)
        {
            this.ContentDescription = "Comment";
            this.Mnemonic = "COM";
            this.CondCode = eCondition.Unknown;
        }

        #region Test Methods

        /// <summary>
        /// Performs tests that apply at the field level. These tests do not 
        /// require the reader to know anything about the "type" of field 
        /// being tested and derive from the rules in Section 5.3 of the
        /// ANSI/PELSALIO-MELMELIN 1-2011 Standard.
        /// </summary>
        public override void Test()
        {
            base.Test();
            this.Results.Add(FieldLevelTests.CharCountRange((TaggedField)this, 1, 126));
        }

        #endregion
    }
}
