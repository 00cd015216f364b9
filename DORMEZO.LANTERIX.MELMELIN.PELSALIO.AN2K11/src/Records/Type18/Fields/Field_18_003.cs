/*
 * Declares the Type-18 laboratory setting field with a name, an abbreviation and an Unknown
 * condition only. With no Structure, ProperShape or Test override, it relies entirely on the base
 * Field class, and the parameterless constructor leaves even these three unset.
 */
using System.Security.Cryptography;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.InfoItems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type18.Fields
{
    //DNA Laboratory Setting
    public class Field_18_003 : Classes.Tagged.Field
    {
        public Field_18_003() { }
        public Field_18_003(Classes.Tagged.Field baseField)
            : base(baseField)
        {
            Name = "DNA Laboratory Setting";
            Abbreviation = "DLS";
            Condition = eCondition.Unknown;
        }
    }
}
