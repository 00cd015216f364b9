/*
 * Declares the Type-99 capture date field with only a name, an abbreviation and an Unknown
 * condition. No structure is set and neither ProperShape nor Test is overridden, so its checks are
 * those of the base Field class.
 */
using System.Security.Cryptography;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Utilities;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type99.Fields
{
    //Biometric Capture Date
    public class Field_99_005 : Classes.Tagged.Field
    {
        public Field_99_005() { }
        public Field_99_005(Classes.Tagged.Field baseField)
            : base(baseField)
        {
            Name = "Biometric Capture Date";
            Abbreviation = "BCD";
            Condition = eCondition.Unknown;
        }
    }
}
