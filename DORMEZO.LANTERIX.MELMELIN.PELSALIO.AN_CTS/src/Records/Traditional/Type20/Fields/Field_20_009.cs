/*
 * Declares the Type-20 form of common field 009 with no changes; both constructors forward to
 * Field_XX_009, so unlike the Type-14 form it keeps whatever condition code that base assigns.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type20.Fields
{
    public class Field_20_009 : Field_XX_009
    {
        #region Constructors
        public Field_20_009() : base() { }

        public Field_20_009(TaggedField baseField) : base(baseField)
        {
        }
        #endregion
    }
}
