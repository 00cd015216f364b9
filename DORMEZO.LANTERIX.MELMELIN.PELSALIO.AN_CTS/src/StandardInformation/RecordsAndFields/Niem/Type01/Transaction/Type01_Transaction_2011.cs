/*
 * Turns the children of a Transaction XML element into typed field objects for the 2011 layout.
 * The constructor that takes an element and a record type sets the list of names that must appear,
 * then calls Refine. Refine walks the children in document order and compares each child's fully
 * qualified name with the Info of each known field type. On a match it appends a new field object
 * to the inherited Elements list. The category code is routed through a one-entry substitution
 * group and a private helper, comment nodes are skipped, and any other unmatched child is kept as
 * an UndefinedElement.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionMajorVersionValue;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionImageResolutionDetails;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionDomain;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionDestinationOrganization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionDate;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionControlReferenceIdentification;
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction
{
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionApplicationProfile.ApplicationProfileVersionIdentification;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionApplicationProfile;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionCategory;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionCharacterSetDirectory;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionContentSummary;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionControlIdentification;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionMinorVersionValue;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionOriginatingOrganization;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionPriorityValue;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction.TransactionUTCDate;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
	using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
	using System.Collections.Generic;
	using System.Xml.Linq;
	using System.Xml.Serialization;

	/// <summary>
	/// XmlInclude registers each field type with XmlSerializer, so the entries held in the
	/// inherited element collection can be written and read as their concrete types rather than
	/// only as the declared base type.
	/// </summary>
	[XmlInclude(typeof(Type01_TransactionControlIdentification))]
	[XmlInclude(typeof(Type01_TransactionMajorVersionValue))]
	[XmlInclude(typeof(Type01_TransactionOriginatingOrganization))]
	[XmlInclude(typeof(Type01_TransactionCharacterSetDirectory_2011))]
	[XmlInclude(typeof(Type01_TransactionDestinationOrganization))]
	[XmlInclude(typeof(Type01_TransactionOriginatingOrganization))]
	[XmlInclude(typeof(Type01_TransactionUTCDate))]
	[XmlInclude(typeof(Type01_TransactionControlIdentification))]
	[XmlInclude(typeof(UndefinedElement))]
	[XmlInclude(typeof(Type01_TransactionCategoryCode_2011))]
	[XmlInclude(typeof(Type01_TransactionDate))]
	[XmlInclude(typeof(Type01_TransactionDestinationOrganization))]
	[XmlInclude(typeof(Type01_TransactionDate))]
	[XmlInclude(typeof(Type01_TransactionImageResolutionDetails))]
	[XmlInclude(typeof(Type01_TransactionMinorVersionValue_2011))]
	[XmlInclude(typeof(Type01_TransactionCategoryCode_2011))]
	[XmlInclude(typeof(Type01_TransactionContentSummary_2011))]
	[XmlInclude(typeof(Type01_TransactionControlReferenceIdentification))]
	[XmlInclude(typeof(Type01_TransactionDomain))]
	[XmlInclude(typeof(Type01_TransactionApplicationProfile))]
	[XmlInclude(typeof(Type01_ApplicationProfileVersionIdentification))]
	[XmlInclude(typeof(Type01_TransactionPriorityValue))]
	public class Type01_Transaction_2011 : ContainerElement
	{
		#region Public
		/// <summary>
		/// Fully qualified name of this container in the Biom namespace. Each UndefinedElement
		/// created by Refine also receives this Info, so an unknown child carries the identity of
		/// the container it was found in.
		/// </summary>
		public static Xml_Information Info = 
			new Xml_Information("Transaction", Xml_Namespace.Biom);

		/// <summary>
		/// XmlSerializer needs a public parameterless constructor. This one neither sets
		/// MandatoryElements nor calls Refine, so Elements is filled only by whatever the
		/// serializer or caller assigns.
		/// </summary>
		public Type01_Transaction_2011()
			: base()
		{

		}

		public Type01_Transaction_2011(XElement root, uint recType)
			: base(root, recType)
		{
			// Nine field names are listed as required. UTCDate, ControlReferenceIdentification,
			// Domain, ApplicationProfile, PriorityValue and CharacterSetDirectory are recognised
			// by Refine but are not in this list.
			this.MandatoryElements = new List<Xml_Information>()
			{
				Type01_TransactionDate.Info,
				Type01_TransactionDestinationOrganization.Info,
				Type01_TransactionOriginatingOrganization.Info,
				Type01_TransactionControlIdentification.Info,
				Type01_TransactionImageResolutionDetails.Info,
				Type01_TransactionMajorVersionValue.Info,
				Type01_TransactionMinorVersionValue_2011.Info,
				Type01_TransactionCategoryCode_2011.Info,
				Type01_TransactionContentSummary_2011.Info
			};

			// Parsing happens inside construction, so a container built from XML already holds its
			// typed children when the constructor returns.
			Refine();
		}

		/// <summary>
		/// Sealing means no subclass can override this method, so the call from the constructor
		/// always runs this body and not a derived override that would execute before the
		/// subclass's constructor.
		/// </summary>
		public sealed override void Refine()
		{
			// Entries are appended in the order the children appear. A child that occurs twice
			// yields two entries, and nothing in this loop checks the children against
			// MandatoryElements.
			foreach (XElement node in this.RootNode.Elements())	
			{
				// The branches are tested top to bottom and the first match wins. For example, a
				// child whose qualified name equals
				// Type01_TransactionDate.Info.FullyQualifiedElementName becomes a
				// Type01_TransactionDate built from that node and the inherited RecordType, and no
				// later branch is tried.
				if (Type01_TransactionDate.Info.FullyQualifiedElementName == node.FullyQualifiedName())	
					base.Elements.Add(new Type01_TransactionDate(node, base.RecordType));
				else if (Type01_TransactionDestinationOrganization.Info.FullyQualifiedElementName == node.FullyQualifiedName())	
					base.Elements.Add(new Type01_TransactionDestinationOrganization(node, base.RecordType));
				else if (Type01_TransactionOriginatingOrganization.Info.FullyQualifiedElementName == node.FullyQualifiedName())	
					base.Elements.Add(new Type01_TransactionOriginatingOrganization(node, base.RecordType));
				else if (Type01_TransactionUTCDate.Info.FullyQualifiedElementName == node.FullyQualifiedName())	
					base.Elements.Add(new Type01_TransactionUTCDate(node, base.RecordType));
				else if (Type01_TransactionControlIdentification.Info.FullyQualifiedElementName == node.FullyQualifiedName())	
					base.Elements.Add(new Type01_TransactionControlIdentification(node, base.RecordType));
				else if (Type01_TransactionControlReferenceIdentification.Info.FullyQualifiedElementName == node.FullyQualifiedName())	
					base.Elements.Add(new Type01_TransactionControlReferenceIdentification(node, base.RecordType));
				else if (Type01_TransactionDomain.Info.FullyQualifiedElementName == node.FullyQualifiedName())	
					base.Elements.Add(new Type01_TransactionDomain(node, base.RecordType));
				else if (Type01_TransactionApplicationProfile.Info.FullyQualifiedElementName == node.FullyQualifiedName())	
					base.Elements.Add(new Type01_TransactionApplicationProfile(node, base.RecordType));
				else if (Type01_TransactionImageResolutionDetails.Info.FullyQualifiedElementName == node.FullyQualifiedName())	
					base.Elements.Add(new Type01_TransactionImageResolutionDetails(node, base.RecordType));
				else if (Type01_TransactionMajorVersionValue.Info.FullyQualifiedElementName == node.FullyQualifiedName())	
					base.Elements.Add(new Type01_TransactionMajorVersionValue(node, base.RecordType));
				else if (Type01_TransactionMinorVersionValue_2011.Info.FullyQualifiedElementName == node.FullyQualifiedName())	
					base.Elements.Add(new Type01_TransactionMinorVersionValue_2011(node, base.RecordType));
				else if (Type01_TransactionPriorityValue.Info.FullyQualifiedElementName == node.FullyQualifiedName())	
					base.Elements.Add(new Type01_TransactionPriorityValue(node, base.RecordType));
				else if (TransCatCodeSubGroup.Contains(node.FullyQualifiedName()))
					AddElementFromSubstitutionGroup(node);
				else if (Type01_TransactionContentSummary_2011.Info.FullyQualifiedElementName == node.FullyQualifiedName())	
					base.Elements.Add(new Type01_TransactionContentSummary_2011(node, base.RecordType));
				else if (Type01_TransactionCharacterSetDirectory_2011.Info.FullyQualifiedElementName == node.FullyQualifiedName())	
					base.Elements.Add(new Type01_TransactionCharacterSetDirectory_2011(node, base.RecordType));
				else if (node.FullyQualifiedName() != SharedConstants.CommentId)
					base.Elements.Add(new UndefinedElement(node, Info, base.RecordType));
			} // foreach node
		}
		#endregion Public

		#region Private
		/// <summary>
		/// Using Substitution Group Paradigm
		/// </summary>
		void AddElementFromSubstitutionGroup(XElement node)
		{
			// The helper repeats the membership test, so it adds nothing for a name outside the
			// group. A name that is in the group but matches no branch below is also dropped,
			// because it never reaches the UndefinedElement case in Refine.
			if (TransCatCodeSubGroup.Contains(node.FullyQualifiedName()))
			{
				// This is the only member of the group, so only a category-code element produces
				// an entry here.
				if (Type01_TransactionCategoryCode_2011.Info.FullyQualifiedElementName == node.FullyQualifiedName())
					base.Elements.Add(new Type01_TransactionCategoryCode_2011(node, base.RecordType));
			}
		}

		/// <summary>
		/// The group is built once, when the type is initialised, from the category code's Info and
		/// holds that single name. Refine consults it before the content-summary branch, and
		/// AddElementFromSubstitutionGroup consults it again.
		/// </summary>
		static readonly List<string> TransCatCodeSubGroup = new List<string>() { Type01_TransactionCategoryCode_2011.Info.FullyQualifiedElementName };
		#endregion Private
	} // Type01_Transaction_2011
} // DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type01.Transaction
