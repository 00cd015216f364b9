/*
 * Gives a generic parsed field the name Examiner Analysis Assessment and the abbreviation EAA for
 * Type 9 records, and marks its condition Unknown. It adds no Test override, so any checks come
 * from the base Field.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type09.Fields.EFS
{
    public class Field_09_353 : Field
    {
        public Field_09_353() { }
        public Field_09_353(Field baseField)
            : base(baseField)
        {
            Name = "Examiner Analysis Assessment";
            Abbreviation = "EAA";
            Condition = eCondition.Unknown;
        }
    }
}
