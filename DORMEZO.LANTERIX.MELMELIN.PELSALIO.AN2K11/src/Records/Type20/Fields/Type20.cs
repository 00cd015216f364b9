/*
 * Declares three fields of record type 20. Field 993 is inherited whole from Field_XX_993, while
 * fields 014 and 003 only set a name, an abbreviation and an Unknown condition.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type20.Fields
{
    public class Field_20_993 : Field_XX_993
    {
        #region Constructors

        public Field_20_993() { }
        public Field_20_993(Field baseField) : base(baseField) { }

        #endregion 

    }
    public class Field_20_014 : Field
    {
        #region Constructors

        public Field_20_014() { }
        public Field_20_014(Field baseField)
            : base(baseField)
        {
            // No ProperShape or Test override follows, so this field is tested only by whatever
            // the base Field class does.
            Name = "Acquisition Source";
            Abbreviation = "AQS";
            Condition = eCondition.Unknown;
        }
        #endregion 
    }
    public class Field_20_003 : Field
    {
        #region Constructors

        public Field_20_003() { }
        public Field_20_003(Field baseField)
            : base(baseField)
        {
            // As with field 014, only metadata is set here, and Condition is left Unknown after
            // the base constructor.
            Name = "SRN Cardinality";
            Abbreviation = "CAR";
            Condition = eCondition.Unknown;
        }
        #endregion
    }
}
