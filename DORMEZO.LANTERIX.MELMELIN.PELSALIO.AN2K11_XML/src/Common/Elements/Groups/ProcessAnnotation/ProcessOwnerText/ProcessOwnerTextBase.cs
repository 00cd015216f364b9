/*
 * Describes one owner-text value element, field 902 with mnemonic OWN, whose value must be 1 to 64
 * Unicode characters. Its value test does not inspect the content. It hands off to
 * ValueElementTests.TestOpaqueValue, which reports an opaque result named from the element's test
 * name.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.ProcessAnnotation.ProcessOwnerText
{
    public class ProcessOwnerTextBase : ValueElement
    {
        public ProcessOwnerTextBase() { }

        public ProcessOwnerTextBase(XmlNode root, uint recType)
            : base(root, recType, new CharacterConstraints(1, 64, new Unicode()))
        {
            FieldNumber = 902;
            Mnemonic = "OWN";
        }

        public static readonly Xml_Information Info = new Xml_Information("ProcessOwnerText", Xml_Namespace.Biom);

        public override void Test()
        {
            base.Test();
        }

        /// <summary>
        /// No prefix is passed, so the test name comes from the one-argument
        /// TestNameFormat("Value") call.
        /// </summary>
        protected override Result TestValue()
        {
            return ValueElementTests.TestOpaqueValue(this);
        }
    }
}
