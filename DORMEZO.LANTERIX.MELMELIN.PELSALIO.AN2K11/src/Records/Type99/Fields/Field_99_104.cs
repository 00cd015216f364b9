/*
 * Names the Type-99 format type field, sets its abbreviation and an Unknown condition, and adds
 * nothing else. Shape and content validation are left entirely to the base Field class.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Utilities;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type99.Fields
{
    //BDB Format Type
    public class Field_99_104 : Classes.Tagged.Field
    {
        public Field_99_104() { }
        public Field_99_104(Classes.Tagged.Field baseField)
            : base(baseField)
        {
            Name = "BDB Format Type";
            Abbreviation = "BFT";
            Condition = eCondition.Unknown;
        }
    }
}
