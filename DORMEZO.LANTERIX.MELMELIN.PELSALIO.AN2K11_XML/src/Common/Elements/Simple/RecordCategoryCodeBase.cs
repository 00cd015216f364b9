/*
 * Validates field 1, which has no mnemonic and holds 1 or 2 numeric characters. TestValue checks
 * that the field's text matches the record type number given to the element. Test adds nothing
 * beyond the base class's tests.
 */
using System;
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple
{
    public class RecordCategoryCodeBase : ValueElement
    {
        public RecordCategoryCodeBase()
        {
        }

        /// <summary>
        /// recType names the record this element belongs to. TestValue later compares the value
        /// against it through RecordType.
        /// </summary>
        public RecordCategoryCodeBase(XmlNode root, UInt32 recType)
            : base(root, recType, new CharacterConstraints(1, 2, new Numeric()))
        {
            FieldNumber = 1;
            Mnemonic = An2K11_Xml.NoMnemonic;
        }

        protected override Result TestValue()
        {
            // The test name is tagged with the Niem constant, where the field 998 test passes
            // null.
            string testName = TestNameFormat(ValueTitle, An2K11_Xml.Niem);
            UInt32 rt = RecordType;
            string value = GetValueString(AllowWhiteSpace);

            // The result is level L1 and comes from AssertTest.Equal applied to the text value and
            // the numeric record type. For example, a record of type 14 is checked against the
            // text "14".
            return AssertTest.Equal(eLevel.L1, testName, value, rt);
        }

        public static readonly Xml_Information Info = new Xml_Information("RecordCategoryCode", Xml_Namespace.Biom);


        public override void Test()
        {
            base.Test();
        }
    }
}
