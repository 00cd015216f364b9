/*
 * Declares the Type-16 pixel scale field with a name, an abbreviation and an Unknown condition
 * only. It has no Structure, ProperShape or Test override, so it is validated solely by the base
 * Field class.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Utilities;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type16.Fields
{
    //Transmitted Horizontal Pixel Scale
    public class Field_16_009 : Classes.Tagged.Field
    {
        public Field_16_009() { }
        public Field_16_009(Classes.Tagged.Field baseField)
            : base(baseField)
        {
            Name = "Transmitted Horizontal Pixel Scale";
            Abbreviation = "TVPS";
            Condition = eCondition.Unknown;
        }
    }
}
