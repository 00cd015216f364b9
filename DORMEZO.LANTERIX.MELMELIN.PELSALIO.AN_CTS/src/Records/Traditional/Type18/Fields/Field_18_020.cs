/*
 * Declares a type 18 field with an Unknown condition and no shape override. Test runs the base
 * checks and then adds a single length check of 1 to 126 characters, without first gating on
 * shape.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type18.Fields
{
    public class Field_18_020 : TaggedField
    {
        #region Constructors
		public Field_18_020() : base() { }
        public Field_18_020(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "DNA Genotype Distribution";
            Mnemonic = "DGD";
            CondCode = eCondition.Unknown;
        }
        #endregion

        public override void Test()
        {
            base.Test();

            Results.Add(FieldLevelTests.CharCountRange(this, (uint)1, (uint)126, false));
        }
    }
}
