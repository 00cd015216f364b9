using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Batch;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using Result = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes.Result;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate.GeographicCoordinateLongitude.LongitudeDegreeValue
{
	/// <summary>
	/// Class definition for the LongitudeDegreeValueBase element type.
	/// </summary>
	public class LongitudeDegreeValueBase : ValueElement
	{
		#region Constructors

		/// <summary>
		/// Default constructor
		/// </summary>
		public LongitudeDegreeValueBase()
		{
		}

		/// <summary>
		/// Constructor to populate the member elements of this element value from the given XmlNode values.
		/// </summary>
		/// <param name="root">XmlNode to derive member element values from.</param>
		/// <param name="recType">Information about this elements owner record</param>
		public LongitudeDegreeValueBase(XmlNode root, uint recType) : base(root, recType,
			new CharacterConstraints(1, 10, new NumericSpecial(CharTypeSpecial.NegativeDecimalSpecialChars())))
		{
			// Field number 998 is shared by every capture location element here, so the mnemonic
			// is what tells them apart in results.
			this.FieldNumber = 998;
			this.Mnemonic = "LGD";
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
			string tName = this.TestNameFormat("Value");

			// Both ends of -180 to 180 are accepted, so -180, 180 and a value such as -122.4194
			// all pass. The 1 to 10 character constraint allows a sign and a decimal point in the
			// text form.
			return AssertTest.InclusiveRange(eLevel.FIVE, tName, this.GetValueString(), -180d, 180d);
		}

		#endregion Methods

		#region Information

		/// <summary>
		/// Namespace qualified element name
		/// </summary>
		public static readonly Xml_Information Info = new Xml_Information("LongitudeDegreeValue", Xml_Namespace.Nc);

		#endregion Information
	}
}
