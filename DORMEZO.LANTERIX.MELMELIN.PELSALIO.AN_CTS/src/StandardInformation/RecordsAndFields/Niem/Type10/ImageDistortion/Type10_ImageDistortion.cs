/*
 * Turns an ImageDistortion XML node (field 18) into a container of typed child elements. The
 * constructor sets cardinality 0..1, names the category, measurement and severity codes as
 * mandatory, and then calls Refine. Refine walks the node's direct children and matches each fully
 * qualified name against the three code classes' Info. On a match it builds that class with the
 * same RecordType. It drops comment nodes and wraps any other child as an UndefinedElement that
 * carries this field's Info.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.ImageDistortion.ImageDistortionCategoryCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.ImageDistortion.ImageDistortionMeasurementCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.ImageDistortion.ImageDistortionSeverityCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.ImageDistortion
{
	/// <summary>
	/// These XmlInclude attributes register the runtime types that Refine can place in Elements, so
	/// that XmlSerializer can handle them.
	/// </summary>
	[XmlInclude(typeof (UndefinedElement)),
	 XmlInclude(typeof (Type10_ImageDistortionCategoryCode)),
	 XmlInclude(typeof (Type10_ImageDistortionMeasurementCode)),
	 XmlInclude(typeof (Type10_ImageDistortionSeverityCode))]
	public class Type10_ImageDistortion : FieldTypeElement
	{
		#region Constructors
		/// <summary>
		/// Builds an empty instance with no cardinality, mandatory list or parsed children. Refine
		/// runs only from the XElement constructor.
		/// </summary>
		public Type10_ImageDistortion() { }

		public Type10_ImageDistortion(XElement root, uint recType) :
			base(root, recType)
		{
			FieldNumber = 18;
			Mnemonic = "DIST";
			CardinalityMin = 0;
			CardinalityMax = 1;
			// The list holds the Info objects, not element instances. They are the same static
			// Info fields that Refine compares node names against.
			MandatoryElements = new List<Xml_Information>()
								{
									{
										Type10_ImageDistortionCategoryCode.Info
									},
									{
										Type10_ImageDistortionMeasurementCode.Info
									},
									{
										Type10_ImageDistortionSeverityCode.Info
									}
								};
			// Refine is called last, after the base constructor has set RootNode and RecordType,
			// and it reads both. Because Refine is sealed, this call from the constructor cannot
			// reach an override in a further subclass.
			Refine();
		}
		#endregion

		#region Properties
		public static readonly Xml_Information Info = new Xml_Information("ImageDistortion",
																		  Xml_Namespace.Biom);

		#endregion

		#region Methods
		public sealed override void Refine()
		{
			// Elements() returns only direct children, so nested nodes are left to each child's
			// own constructor. A repeated child, such as two category nodes, gives two entries.
			// Refine does not reject duplicates.
			foreach (XElement node in RootNode.Elements())
			{
				if (node.FullyQualifiedName() == Type10_ImageDistortionCategoryCode.Info.FullyQualifiedElementName)
					Elements.Add(new Type10_ImageDistortionCategoryCode(node, RecordType));
				else if (node.FullyQualifiedName() == Type10_ImageDistortionMeasurementCode.Info.FullyQualifiedElementName)
					Elements.Add(new Type10_ImageDistortionMeasurementCode(node, RecordType));
				else if (node.FullyQualifiedName() == Type10_ImageDistortionSeverityCode.Info.FullyQualifiedElementName)
					Elements.Add(new Type10_ImageDistortionSeverityCode(node, RecordType));
				else if (node.FullyQualifiedName() != SharedConstants.CommentId)
					Elements.Add(new UndefinedElement(node, Info, RecordType));
			}
		}
		#endregion
	}
}
