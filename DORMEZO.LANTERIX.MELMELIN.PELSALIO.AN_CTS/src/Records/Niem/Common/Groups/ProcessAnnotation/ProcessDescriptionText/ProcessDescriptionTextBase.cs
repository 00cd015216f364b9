/*
 * Leaf value element for the annotation's description text. The base constructor receives a
 * constraint of 1 to 255 Unicode characters, and this class fixes the field number and mnemonic.
 * Its value test only delegates to the shared opaque-value check.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.ProcessAnnotation.ProcessDescriptionText
{
    public class ProcessDescriptionTextBase : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("ProcessDescriptionText", Xml_Namespace.Biom);

        public ProcessDescriptionTextBase() : base() { }
        public ProcessDescriptionTextBase(XmlNode root, uint recType)
            : base(root, recType,
            new CharacterConstraints(1, 255, new Unicode()))
        {
            // The field number is hardcoded here, unlike the feature-point classes, which take it
            // from the caller.
            this.FieldNumber = 902;
            this.Mnemonic = "PRO";
        }

        /// <summary>
        /// Adds nothing beyond the base element tests.
        /// </summary>
        public override void Test()
        {
            base.Test();
        }

        public override Result TestValue()
        {
            // Content is not validated beyond the character constraints; the shared opaque test
            // builds the result.
            return ValueElementTests.TestOpaqueValue(this, "");
        }
    }
}
