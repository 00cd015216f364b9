/*
 * Holds a capture device serial number as a Unicode value element with CharacterConstraints of 1
 * and 50, mnemonic SER and cardinality 0 to 1. Construction without a field number sets 904, and
 * the overload taking fldNum lets the same element belong to another field. Its value test is
 * delegated to ValueElementTests.TestOpaqueValue, which receives this element and an empty string.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Formats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.MakeModelSerialNumber
{
    public class CaptureDeviceSerialNumberTextBase : ValueElement
    {
        public CaptureDeviceSerialNumberTextBase()
        {
        }

        public CaptureDeviceSerialNumberTextBase(XmlNode root, uint recType)
            : base(root, recType,
                new CharacterConstraints(1, 50, new Unicode()))
        {
            FieldNumber = 904;
            Mnemonic = "SER";
            CardinalityMin = 0;
            CardinalityMax = 1;
        }

        /// <summary>
        /// Identical to the two-argument constructor except that FieldNumber comes from fldNum.
        /// </summary>
        public CaptureDeviceSerialNumberTextBase(XmlNode root, uint recType, uint fldNum)
            : base(root, recType,
                new CharacterConstraints(1, 50, new Unicode()))
        {
            FieldNumber = fldNum;
            Mnemonic = "SER";
            CardinalityMin = 0;
            CardinalityMax = 1;
        }

        public override void Test()
        {
            base.Test();
        }

        /// <summary>
        /// The result is returned directly; Test runs only base.Test and adds nothing of its own.
        /// </summary>
        public override Result TestValue()
        {
            return ValueElementTests.TestOpaqueValue(this, "");
        }

        public static readonly Xml_Information Info = new Xml_Information("CaptureDeviceSerialNumberText",
            Xml_Namespace.Biom);
    }
}
