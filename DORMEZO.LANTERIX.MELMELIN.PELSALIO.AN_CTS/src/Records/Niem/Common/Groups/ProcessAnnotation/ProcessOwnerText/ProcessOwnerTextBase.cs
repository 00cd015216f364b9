/*
 * Holds process owner text as a Unicode value element with CharacterConstraints of 1 and 64, fixed
 * at field 902 with mnemonic OWN, and checks its value through ValueElementTests.TestOpaqueValue.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Formats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using View = System.Xml;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.ProcessAnnotation.ProcessOwnerText
{
    public class ProcessOwnerTextBase : ValueElement
    {
        public ProcessOwnerTextBase()
        {
        }

        /// <summary>
        /// Unlike the capture device text elements, this constructor sets no cardinality and has no
        /// field number overload, so it always reports field 902.
        /// </summary>
        public ProcessOwnerTextBase(View.XmlNode root, uint recType)
            : base(root, recType,
                new CharacterConstraints(1, 64, new Unicode()))
        {
            FieldNumber = 902;
            Mnemonic = "OWN";
        }

        public override void Test()
        {
            base.Test();
        }

        /// <summary>
        /// Result is fully qualified because Library.Classes is not imported, and View is an alias
        /// for System.Xml.
        /// </summary>
        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes.Result TestValue()
        {
            return ValueElementTests.TestOpaqueValue(this, "");
        }

        public static readonly Xml_Information Info = new Xml_Information("ProcessOwnerText", Xml_Namespace.Biom);
    }
}
