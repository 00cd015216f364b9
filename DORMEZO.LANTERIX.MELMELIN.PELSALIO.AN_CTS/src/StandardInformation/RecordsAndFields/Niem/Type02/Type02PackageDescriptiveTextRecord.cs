/*
 * Models the Type-2 package descriptive text record. Refine sorts each direct child into a record
 * category code, an image reference identification, a user-defined descriptive detail, or, for any
 * other non-comment name, an undefined element. The constructor sets the two mandatory children
 * but does not call Refine, so Elements stays empty until Refine runs. Test adds the base results
 * followed by the mandatory-element and cardinality checks.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type02
{
	[XmlInclude(typeof(ImageReferenceIdentificationBase))] //Common
	[XmlInclude(typeof(RecordCategoryCodeBase))] //Common
	[XmlInclude(typeof(UserDefinedDescriptiveDetail.UserDefinedDescriptiveDetail))]
	[XmlInclude(typeof(UndefinedElement))]

	public class Type02PackageDescriptiveTextRecord : RecordElement
	{
		#region Fields
		/// <summary>
		/// Descriptor handed to each UndefinedElement that Refine creates.
		/// </summary>
		public static Xml_Information Info = new Xml_Information("PackageDescriptiveTextRecord", Xml_Namespace.Melmelin);
		/// <summary>
		/// Record type number given to the base and read by the detail classes to set their own
		/// RecordType.
		/// </summary>
		public static readonly UInt32 RecType = 2;
		#endregion

		#region Constructor(s)
		public Type02PackageDescriptiveTextRecord()
		{
		}

		public Type02PackageDescriptiveTextRecord(XElement root)
			: base(root, RecType)
		{
			// The user-defined descriptive detail is not listed, so as far as this list goes it is
			// optional.
			MandatoryElements = new List<Xml_Information>
			{
				RecordCategoryCodeBase.Info,
				ImageReferenceIdentificationBase.Info,
            };
		}
		#endregion

		#region Methods
		public override void Refine()
		{
			foreach (XElement child in RootNode.Elements())
			{
				if (child.FullyQualifiedName() == RecordCategoryCodeBase.Info.FullyQualifiedElementName)
				{
					Elements.Add(new RecordCategoryCodeBase(child, RecordType));
				}
				else if (child.FullyQualifiedName() == ImageReferenceIdentificationBase.Info.FullyQualifiedElementName)
				{
					Elements.Add(new ImageReferenceIdentificationBase(child, RecordType));
				}
				else if (child.FullyQualifiedName() == UserDefinedDescriptiveDetail.UserDefinedDescriptiveDetail.Info.FullyQualifiedElementName)
				{
					// The detail's constructor runs its own Refine, so the whole nested tree under
					// this child is built here.
					Elements.Add(new UserDefinedDescriptiveDetail.UserDefinedDescriptiveDetail(child, RecordType));
				}
                else if (child.FullyQualifiedName() != SharedConstants.CommentId)
                {
                    Elements.Add(new UndefinedElement(child, Info, RecordType));
                }
			}
		}

		/// <summary>
		/// Unlike the Type-1 record, there is no ASCII or resolution check here; only presence and
		/// cardinality are tested after the base.
		/// </summary>
		public override void Test()
		{
			base.Test();
			Results.Add(TestMandatoryElementsPresent());
			Results.Add(TestCardinality());
		}
		#endregion

	}
}
