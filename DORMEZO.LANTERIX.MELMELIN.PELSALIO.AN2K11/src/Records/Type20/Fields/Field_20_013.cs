using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type20.Fields
{
    /// <summary>
    /// 20.013 Color Space
    /// </summary>
    public class Field_20_013 : Field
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
        public Field_20_013(Field baseField)
            : base(baseField)
        {
            // The value must be a member of Table16; anything else fails the table check below.
            Name = "Color Space";
            Abbreviation = "CSP";
            Condition = eCondition.Unknown;
        }

        #endregion

        /// <summary>
        /// 
        /// </summary>
        public override void Test()
        {
            // Base tests run first so structural results precede the table membership result.
            base.Test();

            // Tests from ANSI/PELSALIO standard
            Results.Add(FieldLevelTests.ValueMemberOfTable<string>(this, Tables.Table16));
        }

    }
}
