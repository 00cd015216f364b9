/*
 * Holds the capture device model text as a Unicode value element with CharacterConstraints of 1
 * and 50, mnemonic MOD and cardinality 0 to 1. The two-argument constructor fixes field 904, while
 * the three-argument one uses fldNum so the element can sit under other fields. TestValue defers
 * to ValueElementTests.TestOpaqueValue with an empty string.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Formats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using View = System.Xml;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.MakeModelSerialNumber
{
    public class CaptureDeviceModelTextBase : ValueElement
    {
        public CaptureDeviceModelTextBase()
        {
        }

        /// <summary>
        /// View is an alias for System.Xml declared above, so View.XmlNode is the ordinary XmlNode
        /// type.
        /// </summary>
        public CaptureDeviceModelTextBase(View.XmlNode root, uint recType)
            : base(root, recType,
                new CharacterConstraints(1, 50, new Unicode()))
        {
            FieldNumber = 904;
            Mnemonic = "MOD";
            CardinalityMin = 0;
            CardinalityMax = 1;
        }

        public CaptureDeviceModelTextBase(View.XmlNode root, uint recType, uint fldNum)
            : base(root, recType,
                new CharacterConstraints(1, 50, new Unicode()))
        {
            FieldNumber = fldNum;
            Mnemonic = "MOD";
            CardinalityMin = 0;
            CardinalityMax = 1;
        }

        public override void Test()
        {
            base.Test();
        }

        /// <summary>
        /// Result is written with its full namespace because Library.Classes is not imported in
        /// this file.
        /// </summary>
        public override DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes.Result TestValue()
        {
            return ValueElementTests.TestOpaqueValue(this, "");
        }

        public static readonly Xml_Information Info = new Xml_Information("CaptureDeviceModelText", Xml_Namespace.Biom);
    }
}
