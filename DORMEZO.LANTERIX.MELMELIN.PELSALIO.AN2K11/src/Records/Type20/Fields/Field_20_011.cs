using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using System.Xml.Serialization;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type20.Fields
{
    /// <summary>
    /// Class Field_20_011
    /// </summary>
    public class Field_20_011
        : Field
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Field_20_011"/> class.
        /// </summary>
        public Field_20_011()
            : base()
        {

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Field_20_011"/> class.
        /// </summary>
        /// <param name="baseField">The base field.</param>
        public Field_20_011(Field baseField)
            : base(baseField)
        {
            // No Structure is set and ProperShape is not overridden, so the only field-specific
            // check is table membership.
            Name = "Compression Algorithm";
            Abbreviation = "CGA";
            Condition = eCondition.Unknown;
        }

        /// <summary>
        /// Validates this field
        /// </summary>
        public override void Test()
        {
            base.Test();
            // The value must appear in Table15, compared as a string.
            Results.Add(FieldLevelTests.ValueMemberOfTable<string>(this, Common.Tables.Table15));
        }
    }
}
