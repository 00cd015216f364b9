/*
 * Reuses the shared Field_XX_999 behaviour for record type 15 and only renames it; the name is
 * assigned after the base constructor runs, so it replaces any name the base sets.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using System.Xml.Serialization;



namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type15.Fields
{
    /// <summary>
    /// Palmprint Image
    /// </summary>
    public class Field_15_999 : Field_XX_999
    {
        public Field_15_999() : base() {}

        public Field_15_999(Field baseField)
            : base(baseField)
        {
            Name = "Palmprint Image";
        }
    }
}
