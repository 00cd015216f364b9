/*
 * Declares the Type-9 pattern classification field with only its name, abbreviation and an Unknown
 * condition. It sets no Structure and overrides neither ProperShape nor Test, so validation is
 * whatever the base Field class does.
 */
using System.Security.Cryptography;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type09.Fields.EFS
{
    //Pattern Classification
    public class Field_09_307 : Classes.Tagged.Field
    {
        /// <summary>
        /// The parameterless constructor leaves all three values unset.
        /// </summary>
        public Field_09_307() { }
        public Field_09_307(Classes.Tagged.Field baseField)
            : base(baseField)
        {
            Name = "Pattern Classification";
            Abbreviation = "PAT";
            Condition = eCondition.Unknown;
        }
    }
}
