/*
 * Represents optional image comment text: 1 to 126 Unicode characters, mnemonic COM, at most one
 * occurrence, with the field number supplied by the caller. The value check goes to
 * ValueElementTests.TestOpaqueValue, and Test adds nothing beyond the base tests.
 */
#region Domain/National/Project Usings
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;
#endregion

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple
{
	/// <summary>
	///     Image Comment Text.
	/// </summary>
	public class ImageCommentTextBase : ValueElement
	{
		#region Public Constructors
		public ImageCommentTextBase()
		{
		}

		/// <summary>
		/// The field number comes from the caller and is not fixed here, so the same element type
		/// can carry different field numbers.
		/// </summary>
		public ImageCommentTextBase(XmlNode root, uint recType, uint fldNum)
			: base(root, recType, new CharacterConstraints(1, 126, new Unicode()))
		{
			FieldNumber = fldNum;
			Mnemonic = "COM";
			// A minimum of 0 lets the element be absent, and a maximum of 1 allows only one
			// occurrence.
			CardinalityMin = 0;
			CardinalityMax = 1;
		}
		#endregion Public Constructors

		#region Public Properties

		/// <summary>
		///     The Info object for this element
		/// </summary>
		public static readonly Xml_Information Info = new Xml_Information("ImageCommentText", Xml_Namespace.Biom);
		#endregion Public Properties

		#region Overrides of Element

		/// <summary>
		///     Test if this instance conforms to the standard
		/// </summary>
		public override void Test()
		{
			base.Test();
		}

		protected override Result TestValue()
		{
			// The value is checked as opaque text, with an empty string as the second argument.
			return ValueElementTests.TestOpaqueValue(this, "");
		}

		#endregion Overrides of Element
	}
}
