using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type17.Fields
{
    /// <summary>
    /// Rotation uncertainty: one hexadecimal item of one to four characters ranging from 0 to FFFF.
    /// </summary>
    public class Field_17_015 : TaggedField
    {
        public Field_17_015()
            : base()
        { }

        public Field_17_015(TaggedField baseField)
            : base(baseField)
        {
            this.ContentDescription = "Rotation Uncertainty";
            this.Mnemonic = "RAU";
            this.CondCode = eCondition.Dependent;
            this.Structure = eFieldStructure.SingleInformationItem;
        }

        #region ANSI/PELSALIO-MELMELIN-2011 Parameters

        //ANSI/PELSALIO-MELMELIN 1-2011 Update 2013, Section 4.2.6.5.Z.17.15 UID: [17.015]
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

            this.Results.Add(FieldLevelTests.CharType((TaggedField)this, eCharType.Hex));
            this.Results.Add(FieldLevelTests.CharCountRange((TaggedField)this, (ushort)1, (ushort)4));
            //Part28 - AN_CTS_Standard_cleanup_031213.pdf says the number >= 0, not 2.
            this.Results.Add(FieldLevelTests.ValueRangeHexString(this, "0", "FFFF", 2));
        }

        #endregion
    }
}
