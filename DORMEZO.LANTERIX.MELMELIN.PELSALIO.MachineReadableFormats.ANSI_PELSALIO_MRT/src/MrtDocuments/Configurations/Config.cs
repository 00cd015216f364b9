using System;
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Configurations.SubElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Configurations.SubElements.Attributes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Configurations
{
	using KnownErrors = DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Configurations.SubElements.KnownErrors;
	using LookupCodes = DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Configurations.SubElements.LookupCodes;
	using TOTRecords = DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Configurations.SubElements.TOTRecords;
	using TOTFields = DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Configurations.SubElements.TOTFields;
	using RecordTypeDesc = DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Configurations.SubElements.RecordTypeDesc;
	using XmlToTraditional = DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Configurations.SubElements.XmlToTraditional;
	using TraditionalToXml = DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Configurations.SubElements.TraditionalToXml;
	using AllXml = DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Configurations.SubElements.AllXml;

	/// <summary>
	/// A subelement of the "configurations" root element.
	/// </summary>
	[Serializable]
	public class Config : MrtElement_Abs
	{
		/// <summary>
		/// "config".
		/// </summary>
		public static string ElementName { get { return "config"; } }

		/// <summary>
		/// The <see cref="AttributeConfigName"/> object. Equal to <see langword="null"/> if not present or not successfully parsed.
		/// </summary>
		/// <br/><example>&lt;config <u>name="ANSI_PELSALIO_2011"</u> desc="The 2011 ANSI/PELSALIO-MELMELIN 1-2011 Type-1."&gt;...&lt;/config&gt;</example>
		public AttributeConfigName Att_Name { get; protected set; }

		/// <summary>
		/// The <see cref="AttributeConfigParent"/> object. Equal to <see langword="null"/> if not present or not successfully parsed.
		/// </summary>
		/// <br/><example>&lt;config name="ANSI_PELSALIO"  <u>parent="ANSI_PELSALIO_2011"</u>  desc="Default ANSI/PELSALIO-MELMELIN 1-2011 Type-1."&gt;...&lt;/config&gt;</example>
		public AttributeConfigParent Att_Parent { get; protected set; }

		/// <summary>
		/// The <see cref="AllXml"/> object. Equal to <see langword="null"/> if not present or not successfully parsed.
		/// </summary>
		/// <br/><example>&lt;traditionalToXml&gt;...<u>&lt;AllXML&gt;true&lt;/AllXML&gt;</u>...&lt;/traditionalToXml&gt;</example>
		public AllXml Ele_AllXml { get; protected set; }

		/// <summary>
		/// The <see cref="FieldDefinition"/> object. Equal to <see langword="null"/> if not present or not successfully parsed.
		/// </summary>
		public FieldDefinition Ele_FieldDefinition { get; protected set; }

		/// <summary>
		/// The <see cref="KnownErrors"/> object. Equal to <see langword="null"/> if not present or not successfully parsed.
		/// </summary>
		/// <br/><example>&lt;configurations&gt;...<u>&lt;knownErrors&gt;...known errors...&lt;/knownErrors&gt;</u>...&lt;/configurations&gt;</example>
		public KnownErrors Ele_KnownErrors { get; protected set; }

		/// <summary>
		/// The <see cref="LookupCodes"/> object. Equal to <see langword="null"/> if not present or not successfully parsed.
		/// </summary>
		/// <br/><example>&lt;config name="ANSI_PELSALIO"  parent="ANSI_PELSALIO_2011"  desc="Default ANSI/PELSALIO-MELMELIN 1-2011 Type-1."&gt;...<u>&lt;lookupCodes&gt;...lookup code...&lt;/lookupCodes&gt;</u>...&lt;/config&gt;</example>
		public LookupCodes Ele_LookupCodes { get; protected set; }

		/// <summary>
		/// The <see cref="NSMap"/> object. Equal to <see langword="null"/> if not present or not successfully parsed.
		/// </summary>
		/// <br/><example>&lt;configurations&gt;...<u>&lt;NSMap&gt;...namespace map...&lt;/NSMap&gt;</u>...&lt;/configurations&gt;</example>
		public NSMap Ele_NSMap { get; protected set; }

		/// <summary>
		/// The <see cref="RecordTypeDesc"/> object. Equal to <see langword="null"/> if not present or not successfully parsed.
		/// </summary>
		/// <br/><example>&lt;config name="ANSI_PELSALIO"  parent="ANSI_PELSALIO_2011"  desc="Default ANSI/PELSALIO-MELMELIN 1-2011 Type-1."&gt;...<u>&lt;RecordTypeDesc&gt;...record type descriptions...&lt;/RecordTypeDesc&gt;</u>...&lt;/config&gt;</example>
		public RecordTypeDesc Ele_RecordTypeDesc { get; protected set; }

		/// <summary>
		/// The <see cref="SchemaDir"/> object. Equal to <see langword="null"/> if not present or not successfully parsed.
		/// </summary>
		/// <br/><example>&lt;configurations&gt;<u>&lt;schemaDir&gt;Xml_Specific_Schemas&lt;/schemaDir&gt;</u>...&lt;/configurations&gt;</example>
		public SchemaDir Ele_SchemaDir { get; protected set; }

		/// <summary>
		/// The <see cref="TOTFields"/> object. Equal to <see langword="null"/> if not present or not successfully parsed.
		/// </summary>
		/// <br/><example>&lt;TOT&gt;...<u>&lt;TOTFields&gt;...TOT fields...&lt;/TOTFields&gt;</u>...&lt;/TOT&gt;</example>
		public TOTFields Ele_TOTFields { get; protected set; }

		/// <summary>
		/// The <see cref="TOTFieldDetail"/> object. Equal to <see langword="null"/> if not present or not successfully parsed.
		/// </summary>
		/// <br/><example>&lt;config name="ANSI_PELSALIO"  parent="ANSI_PELSALIO_2011"  desc="Default ANSI/PELSALIO-MELMELIN 1-2011 Type-1."&gt;...<u>&lt;TOTFieldDetail&gt;...TOT field detail...&lt;/TOTFieldDetail&gt;</u>...&lt;/config&gt;</example>
		public TOTFieldDetail Ele_TOTFieldDetails { get; protected set; }

		/// <summary>
		/// The <see cref="TOTRecords"/> object. Equal to <see langword="null"/> if not present or not successfully parsed.
		/// </summary>
		/// <br/><example>&lt;TOT&gt;...<u>&lt;TOTRecords&gt;...TOT records...&lt;/TOTRecords&gt;</u>...&lt;/TOT&gt;</example>
		public TOTRecords Ele_TOTRecords { get; protected set; }

		/// <summary>
		/// The <see cref="TraditionalFieldDefFixes"/> object. Equal to <see langword="null"/> if not present or not successfully parsed.
		/// </summary>
		/// <br/><example>&lt;config name="ANSI_PELSALIO"  parent="ANSI_PELSALIO_2011"  desc="Default ANSI/PELSALIO-MELMELIN 1-2011 Type-1."&gt;...<u>&lt;traditionalFieldDefFixes&gt;...fixes...&lt;/traditionalFieldDefFixes&gt;</u>...&lt;/config&gt;</example>
		public TraditionalFieldDefFixes Ele_TraditionalFieldDefFixes { get; protected set; }

		/// <summary>
		/// The <see cref="TraditionalToXml"/> object. Equal to <see langword="null"/> if not present or not successfully parsed.
		/// </summary>
		/// <br/><example>&lt;configurations&gt;...<u>&lt;traditionalToXml&gt;...conversion tools...&lt;/traditionalToXml&gt;</u>...&lt;/configurations&gt;</example>
		public TraditionalToXml Ele_TraditionalToXml { get; protected set; }

		/// <summary>
		/// The <see cref="XmlFieldDefFixes"/> object. Equal to <see langword="null"/> if not present or not successfully parsed.
		/// </summary>
		/// <br/><example>&lt;config name="ANSI_PELSALIO"  parent="ANSI_PELSALIO_2011"  desc="Default ANSI/PELSALIO-MELMELIN 1-2011 Type-1."&gt;...<u>&lt;XmlFieldDefFixes&gt;...fixes...&lt;/XmlFieldDefFixes&gt;</u>...&lt;/config&gt;</example>
		public XmlFieldDefFixes Ele_XmlFieldDefFixes { get; protected set; }

		/// <summary>
		/// The <see cref="XmlToTraditional"/> object. Equal to <see langword="null"/> if not present or not successfully parsed.
		/// </summary>
		/// <br/><example>&lt;configurations&gt;...<u>&lt;xmlToTraditional&gt;...conversion tools...&lt;/xmlToTraditional&gt;</u>...&lt;/configurations&gt;</example>
		public XmlToTraditional Ele_XmlToTraditional { get; protected set; }

		/// <param name="config">The <see cref="XElement"/> to parse.</param>
		/// <param name="parseSubElements">Whether or not to parse sub elements.</param>
		/// <param name="parseAttributes">Whether or not to parse attributes.</param>
		/// <param name="logExceptions">If <see langword="true" />, data exceptions will be saved for reporting; otherwise, they are thrown.</param>
		public Config(XElement config, bool parseSubElements = true, bool parseAttributes = true, bool logExceptions = true)
			: base(config, false, parseSubElements, parseAttributes, logExceptions)
		{
		}

		/// <summary>
		/// Constructor to use with alternative construction techniques.
		/// </summary>
		public Config()
		{
		}

		/// <summary>
		/// The element name expected.
		/// </summary>
		public override string ExpectedName { get { return ElementName; } }

		#region Refine Sub Elements
		/// <summary>
		/// Maps each attribute onto its typed property. Any other attribute name is reported as
		/// unexpected and yields false, so the base class does not count it as refined. If the same
		/// attribute name appears twice, the later one replaces the earlier one in the property.
		/// </summary>
		protected override bool RefineAttribute(XAttribute att, out MrtAttribute_Abs refinedAtt)
		{
			refinedAtt = null;

			// A null attribute is rejected without a report, because there is nothing to name in
			// the exception.
			if (att == null || att.Name.LocalName == null)
				return false;

			if (att.LocalNameEquals(AttributeConfigName.AttributeName))
			{
				Att_Name = new AttributeConfigName(att);
				refinedAtt = Att_Name;
			}
			else if (att.LocalNameEquals(AttributeConfigParent.AttributeName))
			{
				Att_Parent = new AttributeConfigParent(att);
				refinedAtt = Att_Parent;
			}
			else
			{
				// When logExceptions is false this throws, and the return below is never reached.
				LogOrThrowMrtException(new DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions.AttributeIsUnexpectedException(this, att));
				return false;
			}

			return true;
		}
		/// <summary>
		/// Sends each child element to the property matching its local name. Nothing here checks
		/// for repeats: a second element with the same name overwrites the property, so only the
		/// last one is kept. Unknown names are reported as unexpected and return false.
		/// </summary>
		protected override bool RefineSubElement(XElement ele, out MrtElement_Abs refinedEle)
		{
			refinedEle = null;

			// A null element is rejected without a report, because there is nothing to name in the
			// exception.
			if (ele == null || ele.Name.LocalName == null)
				return false;

			if (ele.LocalNameEquals(FieldDefinition.ElementName))
			{
				Ele_FieldDefinition = new FieldDefinition(ele);
				refinedEle = Ele_FieldDefinition;
			}
			else if (ele.LocalNameEquals(LookupCodes.ElementName))
			{
				Ele_LookupCodes = new LookupCodes(ele);
				refinedEle = Ele_LookupCodes;
			}
			else if (ele.LocalNameEquals(TOTRecords.ElementName))
			{
				Ele_TOTRecords = new TOTRecords(ele);
				refinedEle = Ele_TOTRecords;
			}
			else if (ele.LocalNameEquals(TOTFields.ElementName))
			{
				Ele_TOTFields = new TOTFields(ele);
				refinedEle = Ele_TOTFields;
			}
			else if (ele.LocalNameEquals(TOTFieldDetail.ElementName))
			{
				Ele_TOTFieldDetails = new TOTFieldDetail(ele);
				refinedEle = Ele_TOTFieldDetails;
			}
			else if (ele.LocalNameEquals(RecordTypeDesc.ElementName))
			{
				Ele_RecordTypeDesc = new RecordTypeDesc(ele);
				refinedEle = Ele_RecordTypeDesc;
			}
			else if (ele.LocalNameEquals(AllXml.ElementName))
			{
				Ele_AllXml = new AllXml(ele);
				refinedEle = Ele_AllXml;
			}
			else if (ele.LocalNameEquals(KnownErrors.ElementName))
			{
				Ele_KnownErrors = new KnownErrors(ele);
				refinedEle = Ele_KnownErrors;
			}
			else if (ele.LocalNameEquals(SchemaDir.ElementName))
			{
				Ele_SchemaDir = new SchemaDir(ele);
				refinedEle = Ele_SchemaDir;
			}
			else if (ele.LocalNameEquals(NSMap.ElementName))
			{
				Ele_NSMap = new NSMap(ele);
				refinedEle = Ele_NSMap;
			}
			else if (ele.LocalNameEquals(XmlToTraditional.ElementName))
			{
				Ele_XmlToTraditional = new XmlToTraditional(ele);
				refinedEle = Ele_XmlToTraditional;
			}
			else if (ele.LocalNameEquals(TraditionalToXml.ElementName))
			{
				Ele_TraditionalToXml = new TraditionalToXml(ele);
				refinedEle = Ele_TraditionalToXml;
			}
			else if (ele.LocalNameEquals(XmlFieldDefFixes.ElementName))
			{
				Ele_XmlFieldDefFixes = new XmlFieldDefFixes(ele);
				refinedEle = Ele_XmlFieldDefFixes;
			}
			else if (ele.LocalNameEquals(TraditionalFieldDefFixes.ElementName))
			{
				Ele_TraditionalFieldDefFixes = new TraditionalFieldDefFixes(ele);
				refinedEle = Ele_TraditionalFieldDefFixes;
			}
			else
			{
				// When logExceptions is false this throws, and the return below is never reached.
				LogOrThrowMrtException(new DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions.ElementIsUnexpectedException(this, ele));
				return false;
			}

			return true;
		}
		#endregion

		#region CheckAttributesAndSubElements
		/// <summary>
		/// Note: call this function only after all sub elements are parsed.
		/// </summary>
		protected override void SetConditionallyMandatoryAttributeNames()
		{
			// An empty field definition element counts as absent. So a config whose field
			// definition has no content still needs a parent.
			bool fieldDefExists = Ele_FieldDefinition != null && !string.IsNullOrEmpty(Ele_FieldDefinition.Value);

			ConditionallyMandatoryAttributeNamesAndMessages = new List<Tuple<string, string>>();
			// Rule: a config must either define its own fields or name a parent to inherit from.
			// This is why the parent attribute is only conditionally mandatory.
			if (!fieldDefExists)
			{
				string message = string.Format("Required if {0} does not have a valid {1} element.", ElementName, FieldDefinition.ElementName);
				ConditionallyMandatoryAttributeNamesAndMessages.Add(new Tuple<string, string>(AttributeConfigParent.AttributeName, message));
			}
		}

		/// <summary>
		/// Note: call this function only after all sub elements are parsed.
		/// </summary>
		protected override void SetConditionallyMandatorySubElementNames()
		{
			base.SetConditionallyMandatorySubElementNames();
		}

		/// <summary>
		/// Note: call this function only after all sub elements are parsed.
		/// </summary>
		protected override void SetConditionallySuggestedSubElementNames()
		{
			// This is the mirror of the rule above. Without a non-empty parent, the field
			// definition and record type descriptions are only suggested, not required. So their
			// absence is reported as a suggestion rather than an error.
			bool parentExists = Att_Parent != null && !string.IsNullOrEmpty(Att_Parent.Value);

			ConditionallySuggestedSubElementNamesAndMessages = new List<Tuple<string, string>>();
			if (!parentExists)
			{
				string message = string.Format("Should be present if {0} does not specify a valid {1} attribute.",
					ElementName, AttributeConfigParent.AttributeName);
				// Both entries share one message, because the same missing parent causes both.
				ConditionallySuggestedSubElementNamesAndMessages.Add(new Tuple<string, string>(FieldDefinition.ElementName, message));
				ConditionallySuggestedSubElementNamesAndMessages.Add(new Tuple<string, string>(RecordTypeDesc.ElementName, message));
			}
		}

		/// <summary>
		/// Note: call this function only after all sub elements are parsed.
		/// </summary>
		protected override void SetMandatoryAttributeNames()
		{
			// Name is always required, because the collection indexes configs by this value. A
			// config without a parsed name never enters that dictionary.
			MandatoryAttributeNames = new List<string>() { AttributeConfigName.AttributeName };
		}

		/// <summary>
		/// Note: call this function only after all sub elements are parsed.
		/// </summary>
		protected override void SetMandatorySubElementNames()
		{
			base.SetMandatorySubElementNames();
		}

		/// <summary>
		/// Note: call this function only after all sub elements are parsed.
		/// </summary>
		protected override void ValidateInterAttributeValues()
		{
			// If not present or not correctly parsed, return.
			if (Att_Name == null || Att_Parent == null)
				return;

			// Name and parent cannot be equal.
			else if (Att_Name.Value == Att_Parent.Value)
				LogOrThrowMrtException(new DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions.AttributeValuesIncompatibleException(new List<MrtAttribute_Abs>() { Att_Name, Att_Parent },
					string.Format("The {0} and {1} attributes cannot be equal.",
					Att_Name.ExpectedName, Att_Parent.ExpectedName)));
		}
		#endregion
	}
}
