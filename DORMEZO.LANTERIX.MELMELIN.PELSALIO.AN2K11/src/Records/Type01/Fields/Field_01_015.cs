/*
 * Checks a tagged field that describes a character encoding as one subfield of three items: a
 * numeric set index, a set name and a set version. The constructor copies a parsed base field,
 * sets its metadata, then swaps the generic items for the typed CSI, CSN and CSV classes, each of
 * which has its own Test. Test repeats that swap first, then adds count checks. Only when the
 * shape fits does it add the check that the name matches the index and run the item tests.
 * RefineInfoItems and CsnValue both index items 0 to 2, so each depends on ProperShape being true.
 */
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using Enumerations = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using System.Xml.Serialization;
using Result = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes.Result;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type01.Fields {

	/// <summary>
	/// XmlInclude lists the nested item subtypes so that XmlSerializer recognises items that have
	/// been replaced by CSI, CSN or CSV.
	/// </summary>
	[XmlInclude(typeof(Field_01_015.CSN))]
	[XmlInclude(typeof(Field_01_015.CSI))]
	[XmlInclude(typeof(Field_01_015.CSV))]
	public class Field_01_015 : Field {

		#region Constructors

		public Field_01_015() : base() { }

		public Field_01_015(Field baseField) : base(baseField) {
			Name = "Character Encoding";
			Abbreviation = "DCS";
			Condition = Enumerations.eCondition.Optional;
			Structure = Enumerations.eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
			// Runs after the base constructor has copied the subfields, so it sees the parsed
			// items; if the shape does not fit, the items stay generic.
			RefineInfoItems();
		}

		#endregion

		#region Methods

		/// <returns> true, if number of SubFields is equal to 1 and number of InformationItems is equal to 3; otherwise, false. </returns>
		public override bool ProperShape {
			get {
				// True only for exactly one subfield holding exactly three items. For example, a
				// subfield with two items (version left out) gives false, so the items are not
				// typed and CsnValue is skipped.
				if (SubFields.Count == 1) {
					var infoItemCount = SubFields[0].InformationItems.Count;
					return infoItemCount == 3;
				}
				return false;
			}
		}

		//Remember to always check ProperShape
		private void RefineInfoItems() {
			// Guards the fixed indices 0 to 2 below against a subfield with fewer items.
			if (!ProperShape) return;
			var subField = SubFields[0];
			subField.InformationItems[0] = new CSI(subField.InformationItems[0]);
			subField.InformationItems[1] = new CSN(subField.InformationItems[1]);
			// The version item is wrapped only when the utility reports both tag and data present
			// for subfield 0, item 2; otherwise it stays generic.
			if (SubFieldUtilities.InfoItemTagAndDataPresent(this, 0, 2)) subField.InformationItems[2] = new CSV(subField.InformationItems[2]);
		}

		public override void Test() {
			// Typing is repeated here so that the checks below see CSI, CSN and CSV items, even on
			// an instance not built through the base-field constructor.
			RefineInfoItems();
			base.Test();
			Results.Add(FieldLevelTests.SubFieldCountEquals(this, 1));
			var optionalIndices = new List<uint> { 3 };
			SubFieldLevelTests.InfoItemCountMandatoryAndOptionalAllSubfields(this, 3, optionalIndices);
			// Stops before CsnValue and the item tests, which read items 0 to 2.
			if (!ProperShape) return;
			Results.Add(CsnValue());
			TestInfoItems();
		}

		/// <summary>
		/// Cross-checks the name against the index. It returns an Error "Cannot Test" result if
		/// either item is missing or empty. For indices 0 to 4 it requires an exact name. For any
		/// other index it returns Ok without comparing.
		/// </summary>
		private Result CsnValue() {
			var csi = SubFieldUtilities.GetInformationItemAt(this, 0, 0);
			if (SubFieldUtilities.InformationItemIsNullOrEmpty(csi)) return new Result(eLevel.L1, "1.015-DCS-CSN-Value", eResult.Error, "Cannot Test (Missing CSI)");

			var csiValue = Ascii.ToNumber(csi.Data);
			var csn = SubFieldUtilities.GetInformationItemAt(this, 0, 1);
			if (SubFieldUtilities.InformationItemIsNullOrEmpty(csn)) return new Result(eLevel.L1, "1.015-DCS-CSN-Value", eResult.Error, "Cannot Test (Missing CSN)");

			var csnValue = Ascii.ToString(csn.Data);
			var isValid = false;
			var expectedCsn = string.Empty;
			switch (csiValue) {
				case 0: expectedCsn = "ASCII"; break;
				case 1: expectedCsn = "8-bit ASCII"; break;
				case 2: expectedCsn = "UTF-16"; break;
				case 3: expectedCsn = "UTF-8"; break;
				case 4: expectedCsn = "UTF-32"; break;
				// Any index outside 0 to 4 returns Ok at once. For example, index 200 accepts any
				// name.
				default: return new Result(eLevel.L1, "1.015-DCS-CSN-Value", eResult.Ok, "CSN Opaque For Reserved Or User-Defined CSI Value " + csiValue);
			}
			// C# string == is an ordinal, case-sensitive comparison. For example, index 3 with
			// "UTF-8" is Ok, but "utf-8" is an Error.
			isValid = (csnValue == expectedCsn);
			return new Result(eLevel.L1, "1.015-DCS-CSN-Value", isValid ? eResult.Ok : eResult.Error, "" + csnValue + " Equals " + expectedCsn + " Associated With CSI Value " + csiValue);
		}

		#endregion

		#region InfoItems

		/// <summary>
		/// Wraps a generic item as the mandatory index item, carrying over its data, results and
		/// parent record and field numbers.
		/// </summary>
		public class CSI : InformationItem {

			#region Constructors

			public CSI() : base() { }

			public CSI(IInformationItem item) : base() {
				Mnemonic = "CSI";
				Description = "character encoding set index";
				Data = item.Data;
				Results = item.Results;
				ParentRecordType = item.ParentRecordType;
				ParentFieldNumber = item.ParentFieldNumber;
				Condition = Enumerations.eCondition.Mandatory;
			}

			#endregion

			/// <summary>
			/// The index must be 1 to 3 numeric characters, and then its value is checked.
			/// </summary>
			public override void Test() {
				base.Test();
				Results.Add(InformationItemLevelTests.CharCountRange(this, 1, 3));
				Results.Add(InformationItemLevelTests.CharType(this, Enumerations.eCharType.Numeric));
				Results.Add(CsiValue());
			}

			/// <summary>
			/// 1 is tested first, so it yields a Warning rather than Ok. 0, 2, 3, 4 and 128 to 999
			/// are Ok. Anything else, for example 50, is an Error.
			/// </summary>
			private Result CsiValue() {
				var csiValue = Ascii.ToNumber(Data);
				if (csiValue == 1) {
					return new Result(eLevel.L1, "1.015-DCS-CSI-Value", eResult.Warning, "1 is a Legacy Value");
				}
				else if ((csiValue >= 0 && csiValue <= 4) || (csiValue >= 128 && csiValue <= 999)) {
					return new Result(eLevel.L1, "1.015-DCS-CSI-Value", eResult.Ok, "");
				}
				return new Result(eLevel.L1, "1.015-DCS-CSI-Value", eResult.Error, "");
			}
		}

		/// <summary>
		/// The mandatory name item must be 1 to 16 ASCII characters; its match against the index is
		/// checked by CsnValue in the enclosing field.
		/// </summary>
		public class CSN : InformationItem {

			#region Constructors

			public CSN() : base() { }

			public CSN(IInformationItem item) : base() {
				Mnemonic = "CSN";
				Description = "character encoding set name";
				Data = item.Data;
				Results = item.Results;
				ParentRecordType = item.ParentRecordType;
				ParentFieldNumber = item.ParentFieldNumber;
				Condition = Enumerations.eCondition.Mandatory;
			}

			#endregion

			public override void Test() {
				base.Test();
				Results.Add(InformationItemLevelTests.CharType(this, Enumerations.eCharType.Ascii));
				Results.Add(InformationItemLevelTests.CharCountRange(this, 1, 16));
			}
		}

		/// <summary>
		/// The optional version item must be 1 to 16 ASCII characters, and its content is otherwise
		/// treated as opaque.
		/// </summary>
		public class CSV : InformationItem {

			#region Constructors

			public CSV() : base() { }

			public CSV(IInformationItem item) : base() {
				Mnemonic = "CSV";
				Description = "character encoding set version";
				Data = item.Data;
				Results = item.Results;
				ParentRecordType = item.ParentRecordType;
				ParentFieldNumber = item.ParentFieldNumber;
				Condition = Enumerations.eCondition.Optional;
			}

			#endregion

			public override void Test() {
				base.Test();
				Results.Add(InformationItemLevelTests.CharType(this, Enumerations.eCharType.Ascii));
				Results.Add(InformationItemLevelTests.CharCountRange(this, 1, 16));
				Results.Add(InformationItemLevelTests.ValueOpaque(this));
			}
		}

		#endregion

	}
}
