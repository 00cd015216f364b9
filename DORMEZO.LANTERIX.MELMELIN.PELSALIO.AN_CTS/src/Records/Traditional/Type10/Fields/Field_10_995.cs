/*
 * Declares the Type-10 variant of common field 995 without changes; both constructors forward to
 * Field_XX_995, so its description, condition and any tests come from there.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type10.Fields
{
    public class Field_10_995 : Field_XX_995
    {
        #region Constructors
        public Field_10_995() : base() { }

        public Field_10_995(TaggedField baseField) : base(baseField)
        {
        }
        #endregion
    }
}
