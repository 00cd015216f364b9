/*
 * Leaf value element for the annotation's process name. It applies a 1 to 64 Unicode character
 * constraint through the base constructor and sets the same field number as its parent group. The
 * value test is the shared opaque check, so only length and character type limit the content.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.ProcessAnnotation.ProcessName
{
    public class ProcessNameBase : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("ProcessName", Xml_Namespace.Biom);

        public ProcessNameBase() : base() { }

        public ProcessNameBase(XmlNode root, uint recType)
            : base(root, recType,
            new CharacterConstraints(1, 64, new Unicode()))
        {
            this.FieldNumber = 902;
            this.Mnemonic = "NAV";
        }

        public override void Test()
        {
            base.Test();
        }

        public override Result TestValue()
        {
            // Delegates to the shared opaque test instead of checking against a range or table.
            return ValueElementTests.TestOpaqueValue(this, "");
        }
    }
}
