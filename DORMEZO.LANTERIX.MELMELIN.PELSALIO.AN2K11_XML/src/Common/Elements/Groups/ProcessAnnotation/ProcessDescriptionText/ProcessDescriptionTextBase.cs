/*
 * Describes a free-text process description as a value element with field number 902 and mnemonic
 * PRO. It allows 1 to 255 Unicode characters and sets no cardinality, so the base defaults apply.
 * The value check is delegated to ValueElementTests.TestOpaqueValue.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;
using System.Xml;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.ProcessAnnotation.ProcessDescriptionText
{
    public class ProcessDescriptionTextBase : ValueElement
    {
        public ProcessDescriptionTextBase() { }

        public ProcessDescriptionTextBase(XmlNode root, uint recType)
            : base(root, recType, new CharacterConstraints(1, 255, new Unicode()))
        {
            FieldNumber = 902;
            Mnemonic = "PRO";
        }
        /// <summary>
        /// Adds nothing of its own and defers entirely to the base checks.
        /// </summary>
        public override void Test()
        {
            base.Test();
        }
        protected override Result TestValue()
        {
            // Passes this element and an empty string to TestOpaqueValue; no range or format check
            // is done here.
            return ValueElementTests.TestOpaqueValue(this, "");
        }
        public static readonly Xml_Information Info = new Xml_Information("ProcessDescriptionText", Xml_Namespace.Biom);
    }
}
