/*
 * Wraps the dental subject information field of a type 12 NIEM record and checks its contents. The
 * constructor fixes the field's metadata and its one mandatory child, then Refine turns each child
 * XML element into a typed wrapper. It does this by matching the element's fully qualified name
 * against the static Info of each known child class, and keeps unknown names as UndefinedElement.
 * Test runs the inherited checks, then the pairing checks between estimate ranges and the values
 * they qualify, then the rule tying the estimated death date to the status code. Refine has to run
 * before Test, because the tests look up children in Elements.
 */
using System.Xml.Linq;
using System.Linq;
using NC_2_CTS=DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using Classes=DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using Conds=DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals;
using FieldDescriptions=DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions;
using Lib=DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using Lib_AN=DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using System.Collections.Generic; //List
using Values=DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using ValueDescriptions=DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using Tests=DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests;
using Lib_AN_XML=DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using Type12_2013_01=DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type12;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type12.ForensicDentalOralDetail.DentalSubjectInformation
{
	/// <summary>
	/// XmlSerializer handles only the derived types it is told about, so each wrapper that Refine
	/// can put into Elements is listed here. A new child class added to Refine needs an entry as
	/// well.
	/// </summary>
	[System.Xml.Serialization.XmlInclude(typeof(Type12_SubjectDNARecordsAvailableCode_2013)),
	System.Xml.Serialization.XmlInclude(typeof(Type12_SubjectDeathDateRange_2013)),
	System.Xml.Serialization.XmlInclude(typeof(Type12_SubjectDeathTimeEstimateRationaleText_2013)),
	System.Xml.Serialization.XmlInclude(typeof(Type12_SubjectBirthDateEstimateRange_2013)),
	System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements.UndefinedElement)),
	System.Xml.Serialization.XmlInclude(typeof(Type12_SubjectDeathAgeEstimateText_2013)),
	System.Xml.Serialization.XmlInclude(typeof(Type12_SubjectLastContactDate_2013)),
	System.Xml.Serialization.XmlInclude(typeof(Type12_SubjectLastContactDateEstimateRange_2013)),
	System.Xml.Serialization.XmlInclude(typeof(Type12_PersonBirthDate_2013)),
	System.Xml.Serialization.XmlInclude(typeof(Type12_SubjectStatusCode_2013)),
	System.Xml.Serialization.XmlInclude(typeof(Type12_PersonEthnicityText_2013)),
	System.Xml.Serialization.XmlInclude(typeof(Type12_SubjectCollectionLocationDescriptionText_2013)),
	System.Xml.Serialization.XmlInclude(typeof(Type12_SubjectEstimatedDeathDate_2013))]
	public class Type12_DentalSubjectInformation_2013 : Lib_AN_XML.FieldTypeElement
	{
		/// <summary>
		/// XmlSerializer needs a parameterless constructor. This one does not call Refine, so an
		/// instance built this way gets no parsed children from it.
		/// </summary>
		public Type12_DentalSubjectInformation_2013(){}
		public Type12_DentalSubjectInformation_2013(XElement root, uint recType) : base(root, recType)
		{
			// Field 6, mnemonic DSI, exactly one occurrence. The date children pass the same 6 to
			// their base constructor.
			FieldNumber = 6;
			Mnemonic = "DSI";
			CardinalityMin = 1;
			CardinalityMax = 1;

			// Only the status code is mandatory. Every other child is optional, though Test adds
			// pairing and conditional rules on some of them.
			MandatoryElements = new List<DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information> 
			{ 
				Type12_SubjectStatusCode_2013.Info
			};
			// Runs after the base constructor has stored the root node and record type that Refine
			// reads. Refine is sealed, so this call from the constructor cannot reach an override
			// in a subclass whose own constructor has not run yet.
			Refine();
		}

		/// <summary>
		/// The name and Biom namespace of this field's own element. Refine also hands it to each
		/// UndefinedElement, so unknown children keep a reference to this parent's Info.
		/// </summary>
		public readonly static DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information Info = new DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information("DentalSubjectInformation", DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace.Biom);

		public sealed override void Refine()
		{
			// Wrappers are appended in document order, one per XML child. A repeated element
			// yields repeated entries rather than being merged.
			foreach (XElement node in RootNode.Elements())
			{
				// Comparing fully qualified names makes the namespace part of the match. An
				// element with the right local name in another namespace falls through to
				// UndefinedElement. For example, PersonBirthDate matches only under Nc, while
				// SubjectLastContactDate matches only under Biom.
				var name = Lib.XML.XNode_Ext.FullyQualifiedName(node);
				if (name == Type12_SubjectStatusCode_2013.Info.FullyQualifiedElementName)
					Elements.Add(new Type12_SubjectStatusCode_2013(node, RecordType));
				else if (name == Type12_SubjectLastContactDate_2013.Info.FullyQualifiedElementName)
					Elements.Add(new Type12_SubjectLastContactDate_2013(node, RecordType));
				else if (name == Type12_SubjectLastContactDateEstimateRange_2013.Info.FullyQualifiedElementName)
					Elements.Add(new Type12_SubjectLastContactDateEstimateRange_2013(node, RecordType));
				else if (name == Type12_PersonBirthDate_2013.Info.FullyQualifiedElementName)
					Elements.Add(new Type12_PersonBirthDate_2013(node, RecordType));
				else if (name == Type12_SubjectBirthDateEstimateRange_2013.Info.FullyQualifiedElementName)
					Elements.Add(new Type12_SubjectBirthDateEstimateRange_2013(node, RecordType));
				else if (name == Type12_PersonEthnicityText_2013.Info.FullyQualifiedElementName)
					Elements.Add(new Type12_PersonEthnicityText_2013(node, RecordType));
				else if (name == Type12_SubjectDNARecordsAvailableCode_2013.Info.FullyQualifiedElementName)
					Elements.Add(new Type12_SubjectDNARecordsAvailableCode_2013(node, RecordType));
				else if (name == Type12_SubjectCollectionLocationDescriptionText_2013.Info.FullyQualifiedElementName)
					Elements.Add(new Type12_SubjectCollectionLocationDescriptionText_2013(node, RecordType));
				else if (name == Type12_SubjectEstimatedDeathDate_2013.Info.FullyQualifiedElementName)
					Elements.Add(new Type12_SubjectEstimatedDeathDate_2013(node, RecordType));
				else if (name == Type12_SubjectDeathDateRange_2013.Info.FullyQualifiedElementName)
					Elements.Add(new Type12_SubjectDeathDateRange_2013(node, RecordType));
				else if (name == Type12_SubjectDeathTimeEstimateRationaleText_2013.Info.FullyQualifiedElementName)
					Elements.Add(new Type12_SubjectDeathTimeEstimateRationaleText_2013(node, RecordType));
				else if (name == Type12_SubjectDeathAgeEstimateText_2013.Info.FullyQualifiedElementName)
					Elements.Add(new Type12_SubjectDeathAgeEstimateText_2013(node, RecordType));
				else if (name != Lib_AN.SharedConstants.CommentId)
					Elements.Add(new Lib_AN_XML.UndefinedElement(node, Info, RecordType));
			}
		}

		public override void Test()
		{
			// The inherited checks run first, before the field-specific rules below.
			base.Test();
			// Each call passes a pair of child Infos with their mnemonics, the range first and the
			// value it estimates second. The pairs are DRLC with DLCD, DRBD with DPBD, and DRDE
			// with DEDD.
			Tests.Niem.ElementConditionalTests.DependentInfoItems(this, Type12_SubjectLastContactDateEstimateRange_2013.Info, Type12_SubjectLastContactDate_2013.Info, "DRLC", "DLCD");
			Tests.Niem.ElementConditionalTests.DependentInfoItems(this, Type12_SubjectBirthDateEstimateRange_2013.Info, Type12_PersonBirthDate_2013.Info, "DRBD", "DPBD");
			Tests.Niem.ElementConditionalTests.DependentInfoItems(this, Type12_SubjectDeathDateRange_2013.Info, Type12_SubjectEstimatedDeathDate_2013.Info, "DRDE", "DEDD");

			// DRDE is the second item for both DTER and DEAT, and above it is the first item
			// paired with DEDD. This chains the death time rationale and the age estimate to the
			// death date range, which is in turn tied to the estimated death date.
			Tests.Niem.ElementConditionalTests.DependentInfoItems(this, Type12_SubjectDeathTimeEstimateRationaleText_2013.Info, Type12_SubjectDeathDateRange_2013.Info, "DTER", "DRDE");
			Tests.Niem.ElementConditionalTests.DependentInfoItems(this, Type12_SubjectDeathAgeEstimateText_2013.Info, Type12_SubjectDeathDateRange_2013.Info, "DEAT", "DRDE");
			AddTestConditionalDedd();
		}

		protected void AddTestConditionalDedd()
		{
			var testName = TestNameFormat("Conditional-DEDD-DSC", null);

			//EDD required if DSC = “D”
			var element1 = Type12_SubjectStatusCode_2013.Info;
			var element2 = Type12_SubjectEstimatedDeathDate_2013.Info;
			// FirstOrDefault keeps only the first status code found, so a second one is not
			// compared. It gives null when there is none, and how a null is judged is left to
			// CondElementValueCompareString.
			var element1_Value = GetElementsByNameAndType<Classes.Niem.ElementTypes.ValueElement>(element1,false).FirstOrDefault();
			// All estimated death date elements are kept, so presence is judged on the whole list
			// rather than on a single entry.
			var element2_Values = GetElementsByNameAndType<Classes.Niem.ElementTypes.ValueElement>(element2, false);

			// The status value is compared with the literal "D". The comparison is made by
			// CondElementValueCompareString, so exact case and whitespace handling depend on that
			// class.
			var conElement1 = new Conds.Niem.CondElementValueCompareString(element1, element1_Value, "D");
			var conElement2 = new Conds.Niem.CondElementPresent(element2, element2_Values);

			// The presence check on the estimated death date goes in first and the status
			// comparison second. The single combined result is appended to Results after the
			// pairing checks.
			var result = Lib.ConditionalTests.TestIfThen(testName, conElement2, conElement1);
			Results.Add(result);
		}
}
/// <summary>
/// Registers the same description type that ValueDescriptions returns, so XmlSerializer knows that
/// derived type.
/// </summary>
[System.Xml.Serialization.XmlInclude(typeof(FieldDescriptions.Type12.Info_12_006_DEDD_2013_Niem))]
public class Type12_SubjectEstimatedDeathDate_2013 : Classes.Niem.ElementTypes.ValueElement
{
	public Type12_SubjectEstimatedDeathDate_2013(){}
	public Type12_SubjectEstimatedDeathDate_2013(XElement root, uint recType) : base(root, recType) {}

	public readonly static DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information Info = new DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information("SubjectEstimatedDeathDate", DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace.Biom);
	
	/// <summary>
	/// Builds a new description object on every read, so no instance is shared between callers.
	/// </summary>
	public override ValueDescriptions.ValueDescriptions ValueDescriptions { get { return new FieldDescriptions.Type12.Info_12_006_DEDD_2013_Niem(); } }
	public override void Test()
	{
		base.Test();
		// After the inherited checks the value is also checked as a NIEM local date-time. The
		// birth date and last contact date get a local date check instead.
		Classes.Niem.NiemCts.ValueContainerTester.TestValidLocalDateTimeNiem(this, "");
	}
}
}
