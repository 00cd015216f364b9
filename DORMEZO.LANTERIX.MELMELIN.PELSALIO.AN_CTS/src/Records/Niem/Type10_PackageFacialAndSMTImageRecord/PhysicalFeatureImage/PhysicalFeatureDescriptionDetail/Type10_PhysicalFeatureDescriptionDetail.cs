/*
 * Parses and checks the physical-feature description detail of a Type 10 NIEM record and its
 * color-detail child. Each constructor that takes an XmlNode sets cardinality and mandatory
 * elements, then calls Refine. Refine walks the node's children and wraps each known one in its
 * typed class, routing color details through a virtual factory so the 2013 subclasses can
 * substitute their own types. Test runs the base checks, then adds cross-element rules that tie
 * the subclass code to the class code and tie class, subclass and description presence to the
 * category code.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.PhysicalFeatureImage.PhysicalFeatureDescriptionDetail.PhysicalFeatureCategoryCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.PhysicalFeatureImage.PhysicalFeatureDescriptionDetail.PhysicalFeatureClassCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.PhysicalFeatureImage.PhysicalFeatureDescriptionDetail.PhysicalFeatureColorDetail;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.PhysicalFeatureImage.PhysicalFeatureDescriptionDetail.PhysicalFeatureColorDetail_2013;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.PhysicalFeatureImage.PhysicalFeatureDescriptionDetail.PhysicalFeatureDescriptionText;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.PhysicalFeatureImage.PhysicalFeatureDescriptionDetail.PhysicalFeatureSubClassCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using System;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.PhysicalFeatureImage.PhysicalFeatureDescriptionDetail
{

	#region UpperLevel

	/// <summary>
	/// XmlInclude lists every concrete type Refine can put into Elements, so XmlSerializer can
	/// write and read them polymorphically.
	/// </summary>
	[XmlInclude(typeof(Type10_PhysicalFeatureDescriptionText))]
	[XmlInclude(typeof(Type10_PhysicalFeaturePrimaryColorCode))]
	[XmlInclude(typeof(Type10_PhysicalFeatureSecondaryColorCode))]
	[XmlInclude(typeof(Type10_PhysicalFeatureColorDetail_2011))]
	[XmlInclude(typeof(Type10_PhysicalFeatureCategoryCode))]
	[XmlInclude(typeof(Type10_PhysicalFeatureClassCode))]
	[XmlInclude(typeof(Type10_PhysicalFeatureSubClassCode))]
	[XmlInclude(typeof(UndefinedElement))]
	public class Type10_PhysicalFeatureDescriptionDetail : ContainerElement
	{
		public static readonly Xml_Information Info = new Xml_Information("PhysicalFeatureDescriptionDetail", Xml_Namespace.Biom);

		#region CreationMethods

		/// <summary>
		/// The parameterless constructor leaves everything unset; XmlSerializer needs it to create
		/// instances.
		/// </summary>
		public Type10_PhysicalFeatureDescriptionDetail()
		{
		}

		public Type10_PhysicalFeatureDescriptionDetail(XmlNode root, uint recType) : base(root, recType)
		{
			// Up to nine description details may occur. The category code is the one child listed
			// as mandatory.
			CardinalityMin = 0;
			CardinalityMax = 9;

			MandatoryElements = new List<Xml_Information>
			{
				Type10_PhysicalFeatureCategoryCode.Info
			};

			// Refine runs last and fills Elements from RootNode. In the 2013 subclass,
			// GetColorDetail already resolves to its override here, because C# virtual calls from
			// a base constructor dispatch to the derived type.
			Refine();
		}

		#endregion

		#region Tests

		public override void Test()
		{
			// Base checks run first; the two conditional tests then append their results after
			// them.
			base.Test();

			AddTestValueConditionalTsc();
			AddTestConditionalTacTscTds();
		}

		#endregion

		public sealed override void Refine()
		{
			// Children are handled in document order, and repeated elements are each added.
			// Comment nodes are dropped, and any other name becomes an UndefinedElement tagged
			// with this container's Info.
			foreach (XmlNode node in RootNode.ChildNodes)
			{
				// Matching uses the 2011 Info name, which the 2013 color detail shares, so one
				// branch serves both versions.
				if (node.Name == Type10_PhysicalFeatureColorDetail_2011.Info.FullyQualifiedElementName)
					Elements.Add(GetColorDetail(node));
				else if (node.Name == Type10_PhysicalFeatureCategoryCode.Info.FullyQualifiedElementName)
					Elements.Add(new Type10_PhysicalFeatureCategoryCode(node, RecordType));
				else if (node.Name == Type10_PhysicalFeatureClassCode.Info.FullyQualifiedElementName)
					Elements.Add(new Type10_PhysicalFeatureClassCode(node, RecordType));
				else if (node.Name == Type10_PhysicalFeatureDescriptionText.Info.FullyQualifiedElementName)
					Elements.Add(new Type10_PhysicalFeatureDescriptionText(node, RecordType));
				else if (node.Name == Type10_PhysicalFeatureSubClassCode.Info.FullyQualifiedElementName)
					Elements.Add(new Type10_PhysicalFeatureSubClassCode(node, RecordType));
				else if (node.Name != "#comment")
					Elements.Add(new UndefinedElement(node, Info, RecordType));
			}
		}

		/// <summary>
		/// Factory hook called from Refine; the 2013 description detail overrides it to build the
		/// 2013 color detail.
		/// </summary>
		protected virtual FieldTypeElement GetColorDetail(XmlNode node)
		{
			return new Type10_PhysicalFeatureColorDetail_2011(node, RecordType);
		}

		#region Conditional Tests

		private void AddTestValueConditionalTsc()
		{
			var clss = Type10_PhysicalFeatureClassCode.Info;
			var subcls = Type10_PhysicalFeatureSubClassCode.Info;

			var classElement = GetElementsByNameAndType<ValueElement>(clss).FirstOrDefault();
			var subClsCode = GetElementsByNameAndType<ValueElement>(subcls).FirstOrDefault();

			// Only the first class and first subclass elements are used. If either is absent, no
			// result is recorded.
			if ((subClsCode == null) || (classElement == null)) return;

			var classValue = classElement.GetValueString(classElement.AllowWhiteSpace);
			var subClassValue = subClsCode.GetValueString(classElement.AllowWhiteSpace);

			var testNumber = string.Format("{0}-10.042-TSC-ValueDependent", SharedConstants.Niem);
			var testMessage =
				string.Format(
					"<{0}> value equals ({1}), so <{2}> must be a Member Of",
					clss.FullyQualifiedElementName,
					classValue,
					subcls.FullyQualifiedElementName);
			List<string> categoryCodes;
			// The class value must match one of these upper-case words exactly to pick its
			// subclass table. For example, class "ANIMAL" requires the subclass to be in the
			// animal list. Any other class value ends the test with no result.
			switch (classValue)
			{
				case "HUMAN":
					categoryCodes = AnsiPelsalioTables2011.TableTattooClassesAndSubclassesHumanSubClassCodes;
					break;
				case "ANIMAL":
					categoryCodes = AnsiPelsalioTables2011.TableTattooClassesAndSubclassesAnimalSubClassCodes;
					break;
				case "PLANT":
					categoryCodes = AnsiPelsalioTables2011.TableTattooClassesAndSubclassesPlantSubClassCodes;
					break;
				case "FLAG":
					categoryCodes = AnsiPelsalioTables2011.TableTattooClassesAndSubclassesFlagSubClassCodes;
					break;
				case "OBJECT":
					categoryCodes = AnsiPelsalioTables2011.TableTattooClassesAndSubclassesObjectSubClassCodes;
					break;
				case "ABSTRACT":
					categoryCodes = AnsiPelsalioTables2011.TableTattooClassesAndSubclassesAbstractSubClassCodes;
					break;
				case "SYMBOL":
					categoryCodes = AnsiPelsalioTables2011.TableTattooClassesAndSubclassesSymbolSubClassCodes;
					break;
				case "OTHER":
					categoryCodes = AnsiPelsalioTables2011.TableTattooClassesAndSubclassesOtherSubClassCodes;
					break;
				default:
					return;
			}

			// The allowed codes are appended to the message, giving "<class> value equals
			// (ANIMAL), so <subclass> must be a Member Of [codes]".
			var csvCodes = CsvFormat.GetCsvFromList(categoryCodes, true);
			var testMessage2 = string.Format("{0} [{1}]", testMessage, csvCodes);

			var tempResult = (categoryCodes.Contains(subClassValue) ?
				eResult.Pass : eResult.Fail);

			// The level-four pass or fail goes onto the subclass element's own Results, not the
			// container's.
			subClsCode.Results.Add(new Result(eLevel.Four, testNumber, tempResult, testMessage2));
		}

		private void AddTestConditionalTacTscTds()
		{
			// The {0} slot is filled below with TAC, TSC or TDS, giving names such as
			// "<Niem>-10.042-TSC-Conditional".
			var baseName = SharedConstants.Niem + "-10.042-{0}-Conditional";

			var pfcc = Type10_PhysicalFeatureCategoryCode.Info;
			var pfc = Type10_PhysicalFeatureClassCode.Info;
			var pfsc = Type10_PhysicalFeatureSubClassCode.Info;
			var pfdt = Type10_PhysicalFeatureDescriptionText.Info;

			// Only the category takes FirstOrDefault and may be null. The other three pass their
			// full element sequences to the presence conditions.
			var pfccV = GetElementsByNameAndType<ValueElement>(pfcc).FirstOrDefault();
			var pfcsV = GetElementsByNameAndType<ValueElement>(pfc);
			var pfscsV = GetElementsByNameAndType<ValueElement>(pfsc);
			var pfdtsV = GetElementsByNameAndType<ValueElement>(pfdt);

			// The category condition tests membership in these two codes, using the true flag
			// passed below.
			var categoryCodes = new List<string> { "SCAR", "MARK" };

			//Conditional that test if the element does not exist
			var condPfcsExist = new CondElementPresent(pfc, pfcsV, false);
			var condPfscsExist = new CondElementPresent(pfsc, pfscsV, false);
			var condPfdtsExist = new CondElementPresent(pfdt, pfdtsV, false);

			//Conditional to test for a value
			var condPfccVMo = new CondElementValueMemberOf(pfcc, pfccV, categoryCodes, true);

			//Tests done on the submitted data that will return a list of results added to the corpus
			Results.Add(ConditionalTests.TestIfAndOnlyIf(string.Format(baseName, "TAC"), condPfcsExist, condPfccVMo));
			// Each of the three results pairs one element's presence condition with the same
			// category condition, and they are added to the container's Results.
			Results.Add(ConditionalTests.TestIfAndOnlyIf(string.Format(baseName, "TSC"), condPfscsExist, condPfccVMo));
			Results.Add(ConditionalTests.TestIfAndOnlyIf(string.Format(baseName, "TDS"), condPfdtsExist, condPfccVMo));
		}

		#endregion Conditional Tests

	}

	#endregion

	#region 2013

	/// <summary>
	/// The 2013 variant changes only which color-detail type is built. Parsing, cardinality and
	/// tests are inherited unchanged.
	/// </summary>
	[XmlInclude(typeof(Type10_PhysicalFeaturePrimaryColorCode))]
	[XmlInclude(typeof(Type10_PhysicalFeatureSecondaryColorCode))]
	[XmlInclude(typeof(Type10_PhysicalFeatureColorDetail_2013))]
	[XmlInclude(typeof(Type10_PhysicalFeatureCategoryCode))]
	[XmlInclude(typeof(Type10_PhysicalFeatureClassCode))]
	[XmlInclude(typeof(Type10_PhysicalFeatureDescriptionText))]
	[XmlInclude(typeof(Type10_PhysicalFeatureSubClassCode))]
	[XmlInclude(typeof(UndefinedElement))]
	public class Type10_PhysicalFeatureDescriptionDetail_2013 : Type10_PhysicalFeatureDescriptionDetail
	{
		/// <summary>
		/// Same element name and namespace as the base Info, so this shadowing field never changes
		/// matching.
		/// </summary>
		public new static readonly Xml_Information Info = new Xml_Information("PhysicalFeatureDescriptionDetail", Xml_Namespace.Biom);

		#region CreationMethods

		public Type10_PhysicalFeatureDescriptionDetail_2013()
		{
		}

		public Type10_PhysicalFeatureDescriptionDetail_2013(XmlNode root, uint recType) : base(root, recType)
		{
		}

		#endregion

		/// <summary>
		/// Runs inside the base constructor's Refine call, before this class's own constructor
		/// body, which is empty.
		/// </summary>
		protected override FieldTypeElement GetColorDetail(XmlNode node)
		{
			return new Type10_PhysicalFeatureColorDetail_2013(node, RecordType);
		}
	}

	#endregion
}

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.PhysicalFeatureImage.PhysicalFeatureDescriptionDetail.PhysicalFeatureColorDetail
{
	#region UpperLevel

	/// <summary>
	/// Lets XmlSerializer handle the primary and secondary color code types held in Elements.
	/// </summary>
	[XmlInclude(typeof(Type10_PhysicalFeaturePrimaryColorCode))]
	[XmlInclude(typeof(Type10_PhysicalFeatureSecondaryColorCode))]
	public class Type10_PhysicalFeatureColorDetail_2011 : FieldTypeElement
	{
		public static readonly Xml_Information Info = new Xml_Information("PhysicalFeatureColorDetail", Xml_Namespace.Biom);

		#region CreationMethods

		public Type10_PhysicalFeatureColorDetail_2011()
		{
		}

		/// <summary>
		/// This color detail is field 43 with mnemonic COL. It is optional and single (cardinality
		/// 0 to 1) and needs a primary color code. Refine is called after these are set.
		/// </summary>
		public Type10_PhysicalFeatureColorDetail_2011(XmlNode root, uint recType) : base(root, recType)
		{
			FieldNumber = 43;
			Mnemonic = "COL";
			CardinalityMin = 0;
			CardinalityMax = 1;

			MandatoryElements = new List<Xml_Information>
			{
				Type10_PhysicalFeaturePrimaryColorCode.Info
			};

			Refine();
		}

		#endregion

		public sealed override void Refine()
		{
			// The counter starts at 2 and advances only when a secondary color node is seen. Three
			// secondary codes therefore get 2, 3 and 4 regardless of any primary or unknown nodes
			// between them.
			uint i = 2;
			foreach (XmlNode node in RootNode.ChildNodes)
			{
				if (node.Name == Type10_PhysicalFeaturePrimaryColorCode.Info.FullyQualifiedElementName)
					Elements.Add(GetTc1(node));
				else if (node.Name == Type10_PhysicalFeatureSecondaryColorCode.Info.FullyQualifiedElementName)
					Elements.Add(GetTcx(node, i++));
				else if (node.Name != "#comment")
					Elements.Add(new UndefinedElement(node, Info, RecordType));
			}
		}

		/// <summary>
		/// Overridable factory for the primary color; the 2013 color detail returns its own
		/// subtype.
		/// </summary>
		protected virtual ValueElement GetTc1(XmlNode node)
		{
			return new Type10_PhysicalFeaturePrimaryColorCode(node, RecordType);
		}

		protected virtual ValueElement GetTcx(XmlNode node, uint i)
		{
			return i > 6 ? new Type10_PhysicalFeatureSecondaryColorCode(node, RecordType, 6) :
				new Type10_PhysicalFeatureSecondaryColorCode(node, RecordType, i);
		}
	}

	#endregion

	public class Type10_PhysicalFeaturePrimaryColorCode : ValueElement
	{
		public static readonly Xml_Information Info = new Xml_Information("PhysicalFeaturePrimaryColorCode", Xml_Namespace.Biom);

		#region CreationMethods

		public Type10_PhysicalFeaturePrimaryColorCode()
		{
		}

		/// <summary>
		/// The base receives character constraints built from 3, 7 and Alphabetic. This element
		/// shares field 43 with its COL container but carries the TC1 mnemonic.
		/// </summary>
		public Type10_PhysicalFeaturePrimaryColorCode(XmlNode root, uint recType)
			: base(root, recType, new CharacterConstraints(3, 7, new Alphabetic()))
		{
			FieldNumber = 43;
			Mnemonic = "TC1";
		}

		#endregion

		#region Tests

		public override void Test()
		{
			base.Test();
		}

		/// <summary>
		/// The value passes only if it appears in the 2011 tattoo color code table. The test name
		/// is built by TestNameFormat from "Value".
		/// </summary>
		public override Result TestValue()
		{
			var namedTest = TestNameFormat("Value");

			return ValueElementTests.TestValueInTable(this, namedTest,
				AnsiPelsalioTables2011.TableTattooColorCodes);
		}

		#endregion
	}
}
