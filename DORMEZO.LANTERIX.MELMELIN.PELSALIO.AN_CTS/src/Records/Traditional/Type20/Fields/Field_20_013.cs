/*
 * Field_20_013 describes the color space field and checks it against a standard table. Test runs
 * the inherited tests, then adds one result saying whether the field's value belongs to Table16 of
 * the 2011 tables.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type20.Fields
{
    /// <summary>
    /// 20.013 Color Space
    /// </summary>
    public class Field_20_013 : TaggedField
    {
        #region Constructors

        /// <summary>
        /// No-arg constructor
        /// </summary>
        public Field_20_013()
            : base()
        {

        }

        /// <summary>
        /// Conversion Constructor from Tagged Field base class.
        /// </summary>
        /// <param name="baseField"></param>
        public Field_20_013(TaggedField baseField)
            : base(baseField)
        {
            // These properties are set only when converting from a TaggedField.
            ContentDescription = "Color Space";
            Mnemonic = "CSP";
            CondCode = eCondition.Unknown;
        }

        #endregion

        /// <summary>
        /// 
        /// </summary>
        public override void Test()
        {
            // Unlike the single-item fields above, this field has no shape guard, so the table
            // check is always added after the base tests, whatever the field's structure.
            base.Test();

            // Tests from ANSI/PELSALIO standard
            Results.Add(FieldLevelTests.ValueMemberOfTable<string>(this, AnsiPelsalioTables_2011.Table16));
        }

    }
}
