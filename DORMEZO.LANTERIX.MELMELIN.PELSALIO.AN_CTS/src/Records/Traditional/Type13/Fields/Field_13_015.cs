/*
 * Declares the Type-13 form of field 015 with no members of its own; both constructors pass
 * straight to Field_13_14_015, so any description, condition and tests this field has are defined
 * there.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type13.Fields
{
    public class Field_13_015 : Field_13_14_015
    {
        #region Constructors
        public Field_13_015() : base() { }

        public Field_13_015(TaggedField baseField) : base(baseField)
        {
        }
        #endregion
    }
}
