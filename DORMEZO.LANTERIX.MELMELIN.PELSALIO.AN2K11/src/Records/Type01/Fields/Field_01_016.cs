/*
 * Models a field of 1 to 99 subfields, each meant to hold three items ordered as organization,
 * name and version. When built from a generic field that already has this shape, each item is
 * rewrapped by position as APO, APN or APV so it carries its own description and checks. Test
 * records the field-level count checks first and stops before item checks when the shape is wrong.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type01.Fields
{
	/// <summary>
	/// 
	/// </summary>
	[Serializable]
	[XmlInclude(typeof(Field_01_016.APN))]
	[XmlInclude(typeof(Field_01_016.APV))]
	[XmlInclude(typeof(Field_01_016.APO))]
	public class Field_01_016: Field
	{
		/// <summary>
		/// 
		/// </summary>
		private const uint minLength = 1;
		/// <summary>
		/// 
		/// </summary>
		public Field_01_016(): base() { }
		/// <summary>
		/// 
		/// </summary>
		public Field_01_016(Field baseField): base(baseField)
		{
			Name = "Application Profile Specification";
			Abbreviation = "APS";
			Condition = eCondition.Optional;
			Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
			
			// Runs after the base copy, so SubFields already holds the parsed data; a field with
			// the wrong shape keeps its generic items.
			RefineInfoItems();
		}
		/// <summary>
		/// 
		/// </summary>
		public override bool ProperShape
		{
			get
			{
				// For example, two subfields of three items each gives true, while zero subfields,
				// 100 subfields or any subfield with two items gives false.
				return ((SubFields.Count >= 1 && SubFields.Count <= 99) && 
				    SubFields.All(sf => sf.InformationItems.Count == 3));
			}
		}
		/// <summary>
		/// 
		/// </summary>
		private static Func<SubField, bool> lr;
		/// <summary>
		/// 
		/// </summary>
		private void RefineInfoItems()
		{
			// Without this guard, indexing items 0 to 2 would fail on a subfield holding fewer
			// than three items.
			if(!ProperShape) { return; }
			foreach(SubField sf in SubFields)
			{
				// The order matters: position 0 is the organization, 1 the name and 2 the version,
				// so swapping these lines would mislabel the data.
				sf.InformationItems[0] = new APO(sf.InformationItems[0]);
				sf.InformationItems[1] = new APN(sf.InformationItems[1]);
				sf.InformationItems[2] = new APV(sf.InformationItems[2]);
			}
		}
		/// <summary>
		/// 
		/// </summary>
		public override void Test()
		{
			base.Test();
			// The count checks run before the shape guard, so a field with 100 subfields still
			// gets these results before Test returns.
			Results.Add(FieldLevelTests.SubFieldCountRange(this, 1, 99));
			SubFieldLevelTests.InfoItemCountMandatoryAllSubfields(this, 3);
			// Item-level tests run only when every subfield has exactly three items.
			if(!ProperShape) { return; }
			TestInfoItems();
		}
		/// <summary>
		/// 
		/// </summary>
		[Serializable]
		public class APN: InformationItem
		{
			/// <summary>
			/// 
			/// </summary>
			public APN(): base() {}
			/// <summary>
			/// 
			/// </summary>
			public APN(IInformationItem item)
			{
				Mnemonic = "APN";
				Description = "application profile name";
				Data = item.Data;
				// Results and the parent identifiers are carried over from the wrapped item, so
				// the new item still reports under the same record type and field number.
				Results = item.Results;
				ParentRecordType = item.ParentRecordType;
				ParentFieldNumber = item.ParentFieldNumber;
				Condition = eCondition.Mandatory;
			}
			/// <summary>
			/// 
			/// </summary>
			public override void Test()
			{
				base.Test();
				// The APO and APV classes run the same three checks: ASCII characters only, at
				// least one character, and an opaque value.
				Results.Add(InformationItemLevelTests.CharType(this, eCharType.Ascii));
				Results.Add(InformationItemLevelTests.CharCountGreaterThanEqual(this, 1));
				Results.Add(InformationItemLevelTests.ValueOpaque(this));
			}
		}
		/// <summary>
		/// 
		/// </summary>
		[Serializable]
		public class APO: InformationItem
		{
			/// <summary>
			/// 
			/// </summary>
			public APO(): base() {}
			/// <summary>
			/// 
			/// </summary>
			public APO(IInformationItem item)
			{
				Mnemonic = "APO";
				Description = "application profile organization";
				Data = item.Data;
				Results = item.Results;
				ParentRecordType = item.ParentRecordType;
				ParentFieldNumber = item.ParentFieldNumber;
				Condition = eCondition.Mandatory;
			}
			/// <summary>
			/// 
			/// </summary>
			public override void Test()
			{
				base.Test();
				Results.Add(InformationItemLevelTests.CharType(this, eCharType.Ascii));
				Results.Add(InformationItemLevelTests.CharCountGreaterThanEqual(this, 1));
				Results.Add(InformationItemLevelTests.ValueOpaque(this));
			}
		}
		/// <summary>
		/// 
		/// </summary>
		[Serializable]
		public class APV: InformationItem
		{
			/// <summary>
			/// 
			/// </summary>
			public APV(): base() {}
			/// <summary>
			/// 
			/// </summary>
			public APV(IInformationItem item)
			{
				Mnemonic = "APV";
				Description = "application profile version number";
				Data = item.Data;
				Results = item.Results;
				ParentRecordType = item.ParentRecordType;
				ParentFieldNumber = item.ParentFieldNumber;
				Condition = eCondition.Mandatory;
			}
			/// <summary>
			/// 
			/// </summary>
			public override void Test()
			{
				base.Test();
				Results.Add(InformationItemLevelTests.CharType(this, eCharType.Ascii));
				Results.Add(InformationItemLevelTests.CharCountGreaterThanEqual(this, 1));
				Results.Add(InformationItemLevelTests.ValueOpaque(this));
			}
		}
	}
}
