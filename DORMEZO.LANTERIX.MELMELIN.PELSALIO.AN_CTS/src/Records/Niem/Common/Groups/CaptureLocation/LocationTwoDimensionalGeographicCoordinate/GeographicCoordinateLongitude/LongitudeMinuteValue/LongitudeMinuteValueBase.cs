using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Batch;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using Result = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes.Result;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.CaptureLocation.LocationTwoDimensionalGeographicCoordinate.GeographicCoordinateLongitude.LongitudeMinuteValue
{
	/// <summary>
	/// Class definition for the LongitudeMinuteValueBase element type.
	/// </summary>
	public class LongitudeMinuteValueBase : ValueElement
	{
		#region Constructors

		/// <summary>
		/// Default constructor
		/// </summary>
		public LongitudeMinuteValueBase()
		{
		}

		/// <summary>
		/// Constructor to populate the member elements of this element value from the given XmlNode values.
		/// </summary>
		/// <param name="root">XmlNode to derive member element values from.</param>
		/// <param name="recType">Information about this elements owner record</param>
		public LongitudeMinuteValueBase(XmlNode root, uint recType) : base(root, recType,
			new CharacterConstraints(1, 8, new NumericSpecial(CharTypeSpecial.PeriodSpecialChar())))
		{
			// Only the period is allowed besides digits, so a minus sign fails the character check
			// and the text can never be negative. Up to 8 characters are allowed, for example
			// 59.99999.
			this.FieldNumber = 998;
			this.Mnemonic = "LGM";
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

			// Checked against 0 to 60 with InclusiveRangeLower, not the InclusiveRange used for
			// degrees. Keep this in step with LongitudeSecondValueBase, which uses the same call
			// and the same bounds.
			return AssertTest.InclusiveRangeLower(eLevel.FIVE, tName, this.GetValueString(), 0d, 60d);
		}

		#endregion Methods

		#region Information

		/// <summary>
		/// Namespace qualified element name
		/// </summary>
		public static readonly Xml_Information Info = new Xml_Information("LongitudeMinuteValue", Xml_Namespace.Nc);

		#endregion Information
	}
}
