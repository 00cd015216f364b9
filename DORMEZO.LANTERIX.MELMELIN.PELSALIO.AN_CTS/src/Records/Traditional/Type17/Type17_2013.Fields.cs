/*
 * Represents a Type-17 record under the 2013 rules. It turns each generic parsed TaggedField into
 * the specialised class for its field number, wraps any field it cannot place in an InvalidFormat,
 * and overrides record-level test hooks. GetSpecializedField is the single mapping point, so the
 * XmlInclude list, the dispatch chain and the occurrence lists in FieldOccurrences must change
 * together whenever a field number is added or retired. Record-level checks run through the
 * RecordLevelTests2013 instance in RecordTests. Mandatory-field and field-2 presence checks are
 * emptied and handled instead through the Mandatory list in FieldOccurrences.
 */
using System;
using System.Numerics;
using System.Collections.Generic;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type17.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Version;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.JurisdictionDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ParameterDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Extensions;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type17
{
	// XmlSerializer only handles derived types it has been told about. The field classes
	// GetSpecializedField returns are therefore listed here, together with the Info_* description
	// types passed to ValueTaggedField. A derived type left out of such a list cannot be
	// serialised polymorphically.
	[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type17.Fields.Field_17_009))]
	[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields.InvalidFormat))]
	[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type17.Fields.Field_17_022))]
	[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type17.Fields.Field_17_023))]
	[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields.Legacy))]
	[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type17.Fields.Field_17_024))]
	[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type17.Fields.Field_17_001))]
	[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common.Info_XX_002_IDC_2011))]
	[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type17.Fields.Field_17_003))]
	[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common.Info_XX_004_SRC_2011))]
	[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields.Field_XX_005_An2011))]
	[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type17.Fields.Field_17_006))]
	[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type17.Fields.Field_17_007))]
	[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type17.Fields.Field_17_008))]
	[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type17.Fields.Field_17_030))]
	[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields.UserDefinedTaggedField))]
	[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type17.Fields.Field_17_011))]
	[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type17.Fields.Field_17_012))]
	[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type17.Fields.Field_17_013))]
	[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type17.Fields.Field_17_014))]
	[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type17.Fields.Field_17_015))]
	[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type17.Fields.Field_17_016))]
	[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type17.Fields.Field_17_017))]
	[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type17.Fields.Field_17_019))]
	[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type17.Fields.Field_17_020))]
	[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type17.Fields.Field_17_021))]
	[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type17.Fields.Field_17_036))]
	[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields.Reserved))]
	[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type17.Fields.Field_17_026))]
	[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type17.Fields.Field_17_027))]
	[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type17.Fields.Field_17_028))]
	[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type17.Fields.Field_17_010))]
	[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type17.Fields.Field_17_031))]
	[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type17.Fields.Field_17_032))]
	[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type17.Fields.Field_17_033))]
	[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type17.Fields.Field_17_034))]
	[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type17.Fields.Field_17_035))]
	[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type17.Fields.Field_17_025))]
	[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type17.Fields.Field_17_037))]
	[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type17.Fields.Field_17_040))]
	[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type17.Fields.Field_17_041))]
	[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type17.Fields.Field_17_902))]
	[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common.Info_XX_993_SAN))]
	[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type17.Fields.Field_17_995))]
	[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common.Info_XX_996_HAS_2011))]
	[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type17.Fields.Field_17_997))]
	[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type17.Fields.Field_17_998))]
	[XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type17.Fields.Field_17_999))]

	public class Type17_2013:Type17
	{
		// Holds the 2013 record-level test helpers used by AddTestRecordHeaderLength and
		// FieldOccurrences; XmlIgnore keeps it out of the serialised record.
		[XmlIgnore]
		public RecordLevelTests2013 RecordTests = new RecordLevelTests2013();

		public Type17_2013() : base()
		{
		}

		public Type17_2013(byte[] input) : base()
		{			
		}

		// Maps one parsed field to its Type-17 specialisation by field number. Fields already
		// marked InvalidFormat are returned unchanged. Any other field comes back either
		// specialised or replaced by a new InvalidFormat that lists why it was rejected.
		protected override TaggedField GetSpecializedField(TaggedField field)
		{
			if(field is InvalidFormat)
				return(field);

			// Stays null when no branch matches, for example field number 0 or anything above 999,
			// and that null is what later marks the number as undefined.
			TaggedField newField = null;

			// Intercept with specialized Type 17 fields
			if(field.FieldNumber==1)
			{
				newField = new Field_17_001(field);	
			}			
			else if(field.FieldNumber==2)
			{
				// The Info_* description is constructed with 17, the record type being decoded,
				// and wrapped in a generic ValueTaggedField rather than a dedicated class.
				newField = new ValueTaggedField(field,new Info_XX_002_IDC_2011(17));	
			}
			else if(field.FieldNumber==3)
			{
				newField = new Field_17_003(field);	
			}
			else if(field.FieldNumber==4)
			{
				newField = new ValueTaggedField(field,new Info_XX_004_SRC_2011(17));	
			}
			else if(field.FieldNumber==5)
			{
				newField = new Field_XX_005_An2011(field,"ICD","Iris Capture Date");	
			}
			else if(field.FieldNumber==6)
			{
				newField = new Field_17_006(field);	
			}
			else if(field.FieldNumber==7)
			{
				newField = new Field_17_007(field);	
			}
			else if(field.FieldNumber==8)
			{
				newField = new Field_17_008(field);	
			}
			else if(field.FieldNumber==9)
			{
				newField = new Field_17_009(field);	
			}
			else if(field.FieldNumber==10)
			{
				newField = new Field_17_010(field);	
			}
			else if(field.FieldNumber==11)
			{
				newField = new Field_17_011(field);	
			}
			else if(field.FieldNumber==12)
			{
				newField = new Field_17_012(field);	
			}
			else if(field.FieldNumber==13)
			{
				newField = new Field_17_013(field);	
			}
			else if(field.FieldNumber==14)
			{
				newField = new Field_17_014(field);	
			}
			else if(field.FieldNumber==15)
			{
				newField = new Field_17_015(field);	
			}
			else if(field.FieldNumber==16)
			{
				newField = new Field_17_016(field);	
			}
			else if(field.FieldNumber==17)
			{
				newField = new Field_17_017(field);	
			}
			else if(field.FieldNumber==18)
			{
				// Field 18 is mapped to Legacy under the mnemonic passed here. FieldOccurrences
				// caps it at one occurrence rather than requiring it.
				newField = new Legacy(field,"GUI");	
			}
			else if(field.FieldNumber==19)
			{
				newField = new Field_17_019(field);	
			}
			else if(field.FieldNumber==20)
			{
				newField = new Field_17_020(field);	
			}
			else if(field.FieldNumber==21)
			{
				newField = new Field_17_021(field);	
			}
			else if(field.FieldNumber==22)
			{
				newField = new Field_17_022(field);	
			}
			else if(field.FieldNumber==23)
			{
				newField = new Field_17_023(field);	
			}
			else if(field.FieldNumber==24)
			{
				newField = new Field_17_024(field);	
			}
			else if(field.FieldNumber==25)
			{
				newField = new Field_17_025(field);	
			}
			else if(field.FieldNumber==26)
			{
				newField = new Field_17_026(field);	
			}
			else if(field.FieldNumber==27)
			{
				newField = new Field_17_027(field);	
			}
			else if(field.FieldNumber==28)
			{
				newField = new Field_17_028(field);	
			}
			else if(field.FieldNumber==29)
			{
				// Field 29 is reserved, as are 38–39, 42–199, 901, 903–992 and 994 below. Each of
				// these numbers also appears in the Val_eq_0 list of FieldOccurrences.
				newField = new Reserved(field);	
			}
			else if(field.FieldNumber==30)
			{
				newField = new Field_17_030(field);	
			}
			else if(field.FieldNumber==31)
			{
				newField = new Field_17_031(field);	
			}
			else if(field.FieldNumber==32)
			{
				newField = new Field_17_032(field);	
			}
			else if(field.FieldNumber==33)
			{
				newField = new Field_17_033(field);	
			}
			else if(field.FieldNumber==34)
			{
				newField = new Field_17_034(field);	
			}
			else if(field.FieldNumber==35)
			{
				newField = new Field_17_035(field);	
			}
			else if(field.FieldNumber==36)
			{
				newField = new Field_17_036(field);	
			}
			else if(field.FieldNumber==37)
			{
				newField = new Field_17_037(field);	
			}
			else if(field.FieldNumber>=38 && field.FieldNumber<=39)
			{
				newField = new Reserved(field);	
			}
			else if(field.FieldNumber==40)
			{
				newField = new Field_17_040(field);	
			}
			else if(field.FieldNumber==41)
			{
				newField = new Field_17_041(field);	
			}
			else if(field.FieldNumber>=42 && field.FieldNumber<=199)
			{
				newField = new Reserved(field);	
			}
			else if(field.FieldNumber>=200 && field.FieldNumber<=900)
			{
				// Numbers 200 through 900 are accepted as user-defined fields and appear in none
				// of the occurrence lists built in FieldOccurrences.
				newField = new UserDefinedTaggedField(field);	
			}
			else if(field.FieldNumber==901)
			{
				newField = new Reserved(field);	
			}
			else if(field.FieldNumber==902)
			{
				newField = new Field_17_902(field);	
			}
			else if(field.FieldNumber>=903 && field.FieldNumber<=992)
			{
				newField = new Reserved(field);	
			}
			else if(field.FieldNumber==993)
			{
				// Field 993 uses a value description constructed for record type 17 instead of a
				// Type-17 field class of its own.
				newField = new ValueTaggedField(field,new Info_XX_993_SAN(17));	
			}
			else if(field.FieldNumber==994)
			{
				newField = new Reserved(field);	
			}
			else if(field.FieldNumber==995)
			{
				newField = new Field_17_995(field);	
			}
			else if(field.FieldNumber==996)
			{
				newField = new ValueTaggedField(field,new Info_XX_996_HAS_2011(17));	
			}
			else if(field.FieldNumber==997)
			{
				newField = new Field_17_997(field);	
			}
			else if(field.FieldNumber==998)
			{
				newField = new Field_17_998(field);	
			}
			else if(field.FieldNumber==999)
			{
				newField = new Field_17_999(field);	
			}

			// The record-type check comes after mapping, so a field with a known number but
			// another record type is still rejected. Its specialised instance is simply discarded.
			bool validType = field.RecordType==17;

			// Checks all, and returns invalid if necessary
			if(newField!=null && validType)
			{
				return(newField);
			}
			else
			{
				// Both reasons can be recorded on the same InvalidFormat. For example, field 5 of
				// a Type-14 record gets only RecordTypeUndefined, field 1000 of a Type-17 record
				// gets only FieldNumberUndefined, and field 1000 of a Type-14 record gets both.
				InvalidFormat ift = new InvalidFormat(field);
				if(!validType)
				{
					ift.InvalidTypes.Add(eInvalidType.RecordTypeUndefined);
				}
				if(newField==null)
				{
					ift.InvalidTypes.Add(eInvalidType.FieldNumberUndefined);
				}
				return(ift);
			}
		}		

		// Passes the explicit list 33, 34, 35, 36, 37 as the Type-17 field numbers that
		// ValuesHpoVpo examines for this record.
		protected override void HpoVpoConstrainedValues()
		{
			// This will test to make sure that the combination of VP and HO are permitted per the standard.
			InformationItemLevelTests.ValuesHpoVpo(this,new List<uint>{33,34,35,36,37});
		}

		protected override void AddTestRecordHeaderLength()
		{
			// The header-length result is attached to the first occurrence of field 1, so it is
			// reported alongside that field.
			TraditionalField first = this.GetFirstOccurrenceByNumber(1);

			// With no field 1 present there is nowhere to attach the result, so the header-length
			// test is skipped entirely.
			if(first==null)
				return;

			first.Results.Add(RecordTests.TaggedRecordHeaderEqLength(this,"Value-Dependent"));
		}

		// Left empty, without calling the base, so no separate mandatory-field check runs for this
		// record. Required fields are enforced through the Mandatory list handed to
		// FieldOccurrences2013 instead.
		protected override void MandatoryFields()
		{
			// nothing to do VD
		}

		// Empty for the same reason: field 2 falls inside the 1..5 range of the Mandatory list
		// built in FieldOccurrences.
		protected override void Field002Exists()
		{
			// nothing to do VD
		}

		// Builds four lists of field numbers and hands them to FieldOccurrences2013, which does
		// the checking. The lists mirror the dispatch in GetSpecializedField: specialised fields
		// go to Mandatory or Val_eq_1, and numbers mapped to Reserved go to Val_eq_0. Legacy field
		// 18 goes to MaxOne alone, and user-defined numbers 200–900 are left out.
		protected override void FieldOccurrences()
		{
			List<uint> Mandatory = ListUtilities.GetListFromRange(1,5);
			// Field 13 is required in addition to fields 1 through 5.
			Mandatory.Add(13); 

			// The ranges skip 18 and 29 and stop at 37, so no legacy or reserved number lands in
			// this list.
			List<uint> Val_eq_1 = ListUtilities.GetListFromRange(6,17);
			Val_eq_1.AddRange(ListUtilities.GetListFromRange(19,28)); // split around the Legacy field (18)
			Val_eq_1.AddRange(ListUtilities.GetListFromRange(30,37)); 
			Val_eq_1.Add(40);
			Val_eq_1.Add(41);
			Val_eq_1.Add(902);
			Val_eq_1.Add(993);
			// 995 through 999 cover the trailing fields mapped in GetSpecializedField, including
			// 996, which is a value-described field.
			Val_eq_1.AddRange(ListUtilities.GetListFromRange(995,999)); 

			List<uint> Val_eq_0 = new List<uint>{29,38,39}; // Reserved fields we must check
			Val_eq_0.AddRange(ListUtilities.GetListFromRange(42,199)); 
			Val_eq_0.Add(901); 
			Val_eq_0.AddRange(ListUtilities.GetListFromRange(903,992)); 
			Val_eq_0.Add(994); 

			// Field 18 may appear at most once but is not required, matching its Legacy mapping.
			List<uint> MaxOne = new List<uint>{18};

			RecordTests.FieldOccurrences2013(this,Mandatory,Val_eq_1,Val_eq_0,MaxOne);
		}
	}
}
