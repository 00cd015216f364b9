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

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.CaptureLocation.LocationUTMCoordinate.UTMNorthingValue
{
	/// <summary>
	/// Class definition for the UTMNorthingValueBase element type.
	/// </summary>
	public class UTMNorthingValueBase : ValueElement
	{
		#region Constructors

		/// <summary>
		/// Default constructor
		/// </summary>
		public UTMNorthingValueBase()
		{
		}

		/// <summary>
		/// Constructor to populate the member elements of this element value from the given XmlNode values.
		/// </summary>
		/// <param name="root">XmlNode to derive member element values from.</param>
		/// <param name="recType">Information about this elements owner record</param>
		public UTMNorthingValueBase(XmlNode root, uint recType) : base(root, recType,
			new CharacterConstraints(1, 8, new Numeric()))
		{
			// Digits only, 1 to 8 characters, two more than the easting allows, so values up to
			// 99999999 pass the character check.
			this.FieldNumber = 998;
			this.Mnemonic = "GCN";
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
			// As with easting, no range or relation to the grid zone is checked here beyond
			// TestOpaqueValue and the character constraint.
			return ValueElementTests.TestOpaqueValue(this);
		}

		#endregion Methods

		#region Information

		/// <summary>
		/// Namespace qualified element name
		/// </summary>
		public static readonly Xml_Information Info = new Xml_Information("UTMNorthingValue", Xml_Namespace.Nc);

		#endregion Information
	}
}
