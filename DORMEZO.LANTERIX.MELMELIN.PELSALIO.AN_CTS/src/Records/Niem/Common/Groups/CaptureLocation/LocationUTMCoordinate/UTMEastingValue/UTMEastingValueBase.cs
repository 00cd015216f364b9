using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Exceptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using Result = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes.Result;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.CaptureLocation.LocationUTMCoordinate.UTMEastingValue
{
	/// <summary>
	/// Class definition for the UTMEastingValueBase element type.
	/// </summary>
	public class UTMEastingValueBase : ValueElement
	{
		#region Constructors

		/// <summary>
		/// Default constructor
		/// </summary>
		public UTMEastingValueBase()
		{
		}

		/// <summary>
		/// Constructor to populate the member elements of this element value from the given XmlNode values.
		/// </summary>
		/// <param name="root">XmlNode to derive member element values from.</param>
		/// <param name="recType">Information about this elements owner record</param>
		public UTMEastingValueBase(XmlNode root, uint recType) : base(root, recType,
			new CharacterConstraints(1, 6, new Numeric()))
		{
			// Field number 998 is shared with the other capture location elements, so results are
			// told apart by the mnemonic.
			this.FieldNumber = 998;
			this.Mnemonic = "GCE";
			this.CardinalityMin = 0;
			this.CardinalityMax = 1;
		}

		#endregion Constructors

		#region Methods

		/// <summary>
		/// Method the implements the conformance testing for the element.
		/// </summary>
		public override void Test()
		{
			base.Test();
		}

		/// <summary>
		/// Method to determine if the elements value is conformant.
		/// </summary>
		/// <returns></returns>
		public override Result TestValue()
		{
			// No range of its own is applied here. Beyond TestOpaqueValue, only the 1 to 6 digit
			// constraint limits the value, capping it at 999999 with no tie to the grid zone.
			return ValueElementTests.TestOpaqueValue(this);
		}

		#endregion Methods

		#region Information

		/// <summary>
		/// Namespace qualified element name
		/// </summary>
		public static readonly Xml_Information Info = new Xml_Information("UTMEastingValue", Xml_Namespace.Nc);

		#endregion Information
	}
}
