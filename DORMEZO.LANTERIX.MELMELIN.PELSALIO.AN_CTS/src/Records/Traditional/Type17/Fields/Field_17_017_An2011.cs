/*
 * Declares Type 17 field 017 as a subclass of Field_XX_903_An2011 that adds no members. Its
 * description, shape rule and tests all come from that base class, and both constructors only pass
 * their arguments on to it.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type17.InfoItems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type17.Fields
{
    public class Field_17_017_An2011: Field_XX_903_An2011
    {
        public Field_17_017_An2011()
            : base()
        {
        }

        public Field_17_017_An2011(TaggedField baseField)
            : base(baseField)
        {
        }
    }
}
