/*
 * Holds a base64 value element with mnemonic "DATA" and a field number chosen by the caller. Its
 * value test is delegated to ValueElementTests.TestOpaqueValue, its character-type test always
 * reports success, and GetBinaryImageValue decodes the text into bytes.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using System.Xml;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Simple
{
	public class BinaryBase64ObjectBase : ValueElement
	{
		public BinaryBase64ObjectBase ()
		{
		}

		public BinaryBase64ObjectBase (XmlNode root, uint recType, uint fldNum)
			: base (root, recType,
				new CharacterConstraints (1, null, new Base64 ()))
		{
			FieldNumber = fldNum;
			Mnemonic = "DATA";
			// Whitespace is permitted here, and Convert.FromBase64String skips spaces, tabs and
			// line breaks, so wrapped base64 still decodes in GetBinaryImageValue.
			AllowWhiteSpace = true;
		}

		public override Result TestValue ()
		{
			return ValueElementTests.TestOpaqueValue (this, "");
		}

		public override Result TestCharType ()
		{
			return new Result (eLevel.MANDATORY,
				TestNameFormat ("CharType"),
				eResult.SUCCESS, "The character type is tested by the schema validation for BinaryBase64Objects.");
		}

		/// <summary>
		/// When decoding throws, for example on a character outside the base64 alphabet, this
		/// returns false with an empty, non-null array, so callers can check the flag and still use
		/// the array.
		/// </summary>
		public bool GetBinaryImageValue (out byte[] imageArray)
		{
			try {
				imageArray = Convert.FromBase64String (GetValueString ());
				return true;
			} catch (Exception) {
				imageArray = new byte[0];
				return false;
			}
		}

		//////////////////////
		//Static Information//
		//////////////////////
		public static readonly Xml_Information Info = new Xml_Information ("BinaryBase64Object", Xml_Namespace.Nc);
	}
}
