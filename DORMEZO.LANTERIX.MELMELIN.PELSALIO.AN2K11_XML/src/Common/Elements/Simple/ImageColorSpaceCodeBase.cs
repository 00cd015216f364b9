using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11Helpers;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple
{
	/// <summary>
	/// Image Color Space - shall be present in Type-13 records if the byte order indicator consistently indicate a video image is colored. Used here, the term "video image” means an image that has been registered (and possibly rotated) from the coordinate system of the orginal image; further, all pixels within a frame shall be either colored or colormap pixels. If order indicator consistently does not indicate colored images, then this field shall not be present. Note that this field decription is included in this table only to make a correspondence with the data item HLL definitions given below. This field is no longer present in Type-13 records. See Note 1.
	/// </summary>
	public class ImageColorSpaceCodeBase : ValueElement
	{
		/// <summary>
		/// ImageColorSpaceCodeBase Information - Used to return the xml version annotation back to the caller.
		/// </summary>
		public static readonly Xml_Information Info = new Xml_Information("ImageColorSpaceCode", Xml_Namespace.Biom);

		/// <summary>
		/// Default Constructor, only used for Serialization
		/// </summary>
		public ImageColorSpaceCodeBase()
		{
		}

		/// <summary>
		/// Constructor used to parse the information from the source node.
		/// </summary>
		/// <param name="root">The source node.</param>
		/// <param name="recType">The type of record this belongs in.</param>
		/// <param name="fldNum">The field this needs to appear in.</param>
		public ImageColorSpaceCodeBase(XmlNode root, uint recType, uint fldNum)
			: base(root, recType, new CharacterConstraints(3, 4, new Alphabetic()))
		{
			// The field number comes from the caller because this element can sit in different
			// fields.
			FieldNumber = fldNum;
			Mnemonic = "CSP";
		}

		/// <summary>
		/// Tests this instance.
		/// </summary>
		public override void Test()
		{
			base.Test();
		}

		/// <summary>
		/// Test Image Color Space Code.
		/// </summary>
		/// <returns>a result</returns>
		protected override Result TestValue()
		{
			var name = TestNameFormat(ValueTitle);
			// The value passes only if it appears in Table16; the constraint above limits it to 3
			// to 4 alphabetic characters.
			return ValueElementTests.TestValueInTable(this, name, Tables.Table16);
		}
	}
}
