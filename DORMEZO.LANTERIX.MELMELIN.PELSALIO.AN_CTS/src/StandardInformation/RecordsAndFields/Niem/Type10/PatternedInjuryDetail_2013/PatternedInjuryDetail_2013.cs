/*
 * Parses the PatternedInjuryDetail field (48) into its ADA reference code lists and descriptive
 * text children. Other children become UndefinedElement entries and comment nodes are dropped. The
 * field may repeat without limit. Test adds a conditional check after the base tests. That check
 * uses ConditionalTests.TestIfThen to pair the code texts found inside the first code list with
 * the descriptive text elements found directly under this field.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.PatternedInjuryDetail_2013.PatternedInjuryADAReferenceCodeList_2013;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.PatternedInjuryDetail_2013
{
	[XmlInclude(typeof (PatternedInjuryDescriptiveText_2013.PatternedInjuryDescriptiveText_2013)),
	 XmlInclude(typeof (Type10_PatternedInjuryADAReferenceCodeList_2013))]
	public class PatternedInjuryDetail_2013 : FieldTypeElement
	{
		#region Constructors
		public PatternedInjuryDetail_2013()
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="root">XElement</param>
		/// <param name="recType">uint</param>
		public PatternedInjuryDetail_2013(XElement root, uint recType) :
			base(root, recType)
		{
			FieldNumber = 48;
			Mnemonic = "PID";
			CardinalityMin = 0;
			// A null maximum places no limit on how many PatternedInjuryDetail fields may appear.
			CardinalityMax = null;
			// Runs last so that RootNode and RecordType from the base constructor are available.
			// Because Refine is sealed, no subclass override can run here.
			Refine();
		}
		#endregion

		#region Properties
		public static readonly Xml_Information Info =
			new Xml_Information("PatternedInjuryDetail",
								Xml_Namespace.Biom);
		#endregion

		#region Methods
		/// <summary>
		/// This function breaks apart child elements in Fields to the Elements in each Type
		/// </summary>
		public sealed override void Refine()
		{
			// Only direct children are examined. The code texts inside a code list are parsed by
			// that list's own constructor.
			foreach (XElement node in RootNode.Elements())
			{
				if (node.FullyQualifiedName()
					== Type10_PatternedInjuryADAReferenceCodeList_2013.Info.
						FullyQualifiedElementName)
					Elements.Add(
						new Type10_PatternedInjuryADAReferenceCodeList_2013(node,
																		   RecordType));
				else if (node.FullyQualifiedName()
						 == PatternedInjuryDescriptiveText_2013.PatternedInjuryDescriptiveText_2013
							.Info.FullyQualifiedElementName)
					Elements.Add(new PatternedInjuryDescriptiveText_2013.PatternedInjuryDescriptiveText_2013(node,
																		 RecordType));
				else if (node.FullyQualifiedName() != SharedConstants.CommentId)
					Elements.Add(new UndefinedElement(node, Info, RecordType));
			}
		}

		public override void Test()
		{
			base.Test();
			// Appended after base.Test, so the conditional result follows all base results.
			Results.Add(TestConditionalPadt());
		}

		/// <summary>
		/// The "if" side is the code-text elements inside the first ADA code list. The "then" side
		/// is the descriptive-text elements directly under this field. TestIfThen combines them
		/// using the flags passed to each CondElementPresent.
		/// </summary>
		private Result TestConditionalPadt()
		{
			string sTestName = TestNameFormat("Conditional-PADT");
			Xml_Information paccInfo =
				Type10_PatternedInjuryADAReferenceCodeText_2013.Info;
			Xml_Information parlInfo =
				Type10_PatternedInjuryADAReferenceCodeList_2013.Info;
			Xml_Information padtInfo =
				PatternedInjuryDescriptiveText_2013.PatternedInjuryDescriptiveText_2013.Info;
			// FirstOrDefault takes only the first list. With two lists where the first has no code
			// texts and the second has two, lElemPacc stays empty.
			ContainerElement elemParl =
				GetElementsByNameAndType<ContainerElement>(
					parlInfo).FirstOrDefault();
			// When there is no list, the code uses an empty list rather than null, so
			// CondElementPresent always receives a collection.
			List<ValueElement> lElemPacc = elemParl == null
											   ? new List<ValueElement>()
											   : elemParl.GetElementsByNameAndType
												   <ValueElement>(paccInfo);

			// Searches this field's own Elements, not the nested code list.
			List<ValueElement> lElemPADT =
				GetElementsByNameAndType<ValueElement>(
					padtInfo);

			CondElementPresent if_Pacc =
				new CondElementPresent(paccInfo, lElemPacc, true);
			CondElementPresent then_PADT =
				new CondElementPresent(padtInfo, lElemPADT, false);
			return ConditionalTests.TestIfThen(sTestName, if_Pacc, then_PADT);
		}
		#endregion
	}
}
