/*
 * Represents the PatternedInjuryADAReferenceCodeList container. It may occur at most once and
 * lists the code-text element as mandatory. Refine turns each direct child whose name matches the
 * code text's Info into a Type10_PatternedInjuryADAReferenceCodeText_2013. It drops comment nodes
 * and wraps anything else as an UndefinedElement tagged with this list's Info. Unlike the
 * field-level containers, it sets no field number or mnemonic.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.PatternedInjuryDetail_2013.PatternedInjuryADAReferenceCodeList_2013
{
	[XmlInclude(typeof (Type10_PatternedInjuryADAReferenceCodeText_2013))]
	public class Type10_PatternedInjuryADAReferenceCodeList_2013 : ContainerElement
	{
		#region Constructors
		public Type10_PatternedInjuryADAReferenceCodeList_2013()
		{
		}

		public Type10_PatternedInjuryADAReferenceCodeList_2013(XElement root, uint recType) :
			base(root, recType)
		{
			CardinalityMin = 0;
			CardinalityMax = 1;
			// Marks the code text as required inside the list, although the code text itself may
			// occur any number of times.
			MandatoryElements = new List<Xml_Information>()
								{
									{
										Type10_PatternedInjuryADAReferenceCodeText_2013
										.Info
									}
								};
			// Runs after the cardinality and mandatory list are set, and relies on the RootNode
			// and RecordType set by the base constructor.
			Refine();
		}
		#endregion

		#region Properties
		public static readonly Xml_Information Info =
			new Xml_Information("PatternedInjuryADAReferenceCodeList",
								Xml_Namespace.Biom);
		#endregion

		#region Methods
		public sealed override void Refine()
		{
			// Each code-text node adds its own entry, so a list with three code texts holds three
			// children.
			foreach (XElement node in RootNode.Elements())
			{
				if (node.FullyQualifiedName()
					== Type10_PatternedInjuryADAReferenceCodeText_2013.Info
						.FullyQualifiedElementName)
					Elements.Add(
						new Type10_PatternedInjuryADAReferenceCodeText_2013(node,
																		   RecordType));
				else if (node.FullyQualifiedName() != SharedConstants.CommentId)
					Elements.Add(new UndefinedElement(node, Info, RecordType));
			}
		}

		public override void Test()
		{
			base.Test();
		}
		#endregion
	}
}
