using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type17.Fields
{
    /// <summary>
    /// Iris diameter: one numeric item of two to four digits with a value from 10 to 9999.
    /// </summary>
    public class Field_17_026 : TaggedField
    {
        public Field_17_026()
            : base()
        { }

        public Field_17_026(TaggedField baseField)
            : base(baseField)
        {
            this.ContentDescription = "Iris Diameter";
            this.Mnemonic = "IRD";
            this.CondCode = eCondition.Optional;
            this.Structure = eFieldStructure.SingleInformationItem;
        }

        #region ANSI/PELSALIO-MELMELIN-2011 Parameters

        //ANSI/PELSALIO-MELMELIN 1-2011 Update 2013, Section 4.2.6.5.Z.17.26 UID: [17.026]
        public override bool ProperShape
        {
            get
            {
                return FieldLevelTests.ProperShape_Is1x1(this);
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
            base.Test();

            FieldLevelTests.SingleInfoItemFieldCounts(this);

            // Value checks assume one item, so an improper shape stops after the count tests.
            if (!ProperShape)
                return;

            this.Results.Add(FieldLevelTests.CharType((TaggedField)this, eCharType.Numeric));
            this.Results.Add(FieldLevelTests.CharCountRange((TaggedField)this, (ushort)2, (ushort)4));
            this.Results.Add(FieldLevelTests.ValueInclusiveRange((TaggedField)this, 10, 9999));
        }

        #endregion
    }
}
