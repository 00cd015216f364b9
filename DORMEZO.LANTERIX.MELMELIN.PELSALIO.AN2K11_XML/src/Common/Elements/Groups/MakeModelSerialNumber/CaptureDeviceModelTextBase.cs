/*
 * Holds the capture device model text as one value element of 1 to 50 Unicode characters, with
 * mnemonic MOD and at most one occurrence. One constructor fixes the field number at 904, and the
 * other takes it from the caller; otherwise both set the same metadata. Test adds nothing to the
 * base check, and the value test hands off to the shared opaque-value test in ValueElementTests.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;
using System.Xml;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.MakeModelSerialNumber
{
	public class CaptureDeviceModelTextBase : ValueElement
	{
		public static readonly Xml_Information Info = new Xml_Information("CaptureDeviceModelText", Xml_Namespace.Biom);

		public CaptureDeviceModelTextBase()
		{
		}

		public CaptureDeviceModelTextBase(XmlNode root, uint recType)
			: base(root, recType, new CharacterConstraints(1u, 50u, new Unicode()))
		{
			FieldNumber = 904u;
			Mnemonic = "MOD";
			CardinalityMin = 0u;
			CardinalityMax = 1u;
		}

		/// <summary>
		/// The field number is taken from the fldNum argument.
		/// </summary>
		public CaptureDeviceModelTextBase(XmlNode root, uint recType, uint fldNum)
			: base(root, recType, new CharacterConstraints(1u, 50u, new Unicode()))
		{
			FieldNumber = fldNum;
			Mnemonic = "MOD";
			CardinalityMin = 0u;
			CardinalityMax = 1u;
		}

		public override void Test()
		{
			base.Test();
		}

		protected override Result TestValue()
		{
			// The value is checked here only as opaque text. The 1 to 50 Unicode character rule is
			// a separate constraint, given to the base constructor.
			return ValueElementTests.TestOpaqueValue(this, string.Empty);
		}
	}
}
