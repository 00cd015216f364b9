/*
 * Parses a Type-21 package associated context record by walking its child nodes in document order.
 * Each known element name maps to a typed element. An unknown node becomes a UserDefinedElement or
 * an UndefinedElement, depending on what came before it. A running node count and two flags carry
 * that history across the loop, so the order of children in the XML changes how unknown nodes are
 * classified.
 */
#region Domain/National/Project Usings
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.ProcessAnnotation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type21_PackageAssociatedContextRecord.ContextAudio;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type21_PackageAssociatedContextRecord.ContextImage;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type21_PackageAssociatedContextRecord.ContextVideo;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UnsupportedRecord;
#endregion

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type21_PackageAssociatedContextRecord
{
	[XmlInclude(typeof(UserDefinedElement))]
	[XmlInclude(typeof(ImageHashValueBase))]
	[XmlInclude(typeof(Type21_ContextVideo))]
	[XmlInclude(typeof(UndefinedElement))]
	[XmlInclude(typeof(ContextIdentificationBase))]
	[XmlInclude(typeof(Type21_ContextImage))]
	[XmlInclude(typeof(Type21_ContextAudio))]
	[XmlInclude(typeof(RecordCategoryCodeBase))]
	[XmlInclude(typeof(ImageReferenceIdentificationBase))]
	[XmlInclude(typeof(ProcessAnnotationBase))]
	public class Type21PackageAssociatedContextRecord : UnsupportedRecord.UnsupportedRecord
	{
		/// <summary>
		/// This type number goes to the base constructor, and ContextIdentificationBase receives
		/// the same 21 as a literal.
		/// </summary>
		public static readonly uint RecType = 21;
		public static Xml_Information Info = new Xml_Information("PackageAssociatedContextRecord", Xml_Namespace.Melmelin);
		#region Public Constructors
		/// <summary>
		///     Initializes a new instance of the <see cref="Type21PackageAssociatedContextRecord" /> class.
		/// </summary>
		/// <param name="root">The root.</param>
		public Type21PackageAssociatedContextRecord(XmlNode root) : base(root, RecType)
		{
		}

		/// <summary>
		///     Initializes a new instance of the <see cref="Type21PackageAssociatedContextRecord" /> class.
		/// </summary>
		public Type21PackageAssociatedContextRecord()
		{
		}
		#endregion Public Constructors

		#region Overrides of Record

		public override void Parse()
		{
			var recordCategoryCodeFound = false;
			var imageReferenceIdentificationFound = false;
			var nodeNumber = 0;
			// Every child is visited, including comment nodes, and each one raises nodeNumber. A
			// leading comment therefore shifts the count that the user-defined check relies on.
			foreach (XmlNode node in RootNode)
			{
				nodeNumber++;
				if (node.Name == RecordCategoryCodeBase.Info.FullyQualifiedElementName)
				{
					Elements.Add(new RecordCategoryCodeBase(node, RecordType));
					recordCategoryCodeFound = true;
				}
				else if (node.Name == ImageReferenceIdentificationBase.Info.FullyQualifiedElementName)
				{
					Elements.Add(new ImageReferenceIdentificationBase(node, RecordType));
					// The flag becomes true only if a category code has already been seen. An
					// image reference that comes before the category code leaves it false until a
					// later image reference arrives.
					imageReferenceIdentificationFound = recordCategoryCodeFound;
				}
				else if (node.Name == ProcessAnnotationBase.Info.FullyQualifiedElementName)
				{
					Elements.Add(new ProcessAnnotationBase(node, RecordType));
				}
				else if (node.Name == ImageHashValueBase.Info.FullyQualifiedElementName)
				{
					Elements.Add(new ImageHashValueBase(node, RecordType));
				}
				else if (node.Name == ContextIdentificationBase.Info.FullyQualifiedElementName)
				{
					Elements.Add(new ContextIdentificationBase(node, RecordType, 21));
				}
				else if (node.Name == Type21_ContextImage.Info.FullyQualifiedElementName)
				{
					Elements.Add(new Type21_ContextImage(node, RecordType));
				}
				else if (node.Name == Type21_ContextAudio.Info.FullyQualifiedElementName)
				{
					Elements.Add(new Type21_ContextAudio(node, RecordType));
				}
				else if (node.Name == Type21_ContextVideo.Info.FullyQualifiedElementName)
				{
					Elements.Add(new Type21_ContextVideo(node, RecordType));
				}
				else if (node.Name != An2K11_Xml.CommentId)
				{
					// After this decrement, nodeNumber equals the number of nodes before this one.
					// Example: category code (1), image reference (2), then an unknown node, which
					// goes to 3 and back to 2, so it is user-defined. A second unknown node right
					// after it also goes to 3 and back to 2, so it qualifies too.
					nodeNumber--;
					// An unknown node counts as user-defined only after a category code and then
					// an image reference, with the count at 2; every other unknown node becomes
					// undefined.
					if ((recordCategoryCodeFound && imageReferenceIdentificationFound != false) && (nodeNumber == 2))
					{
						// The continue keeps the node from also being added as undefined.
						Elements.Add(new UserDefinedElement(node, RecordType));
						continue;
					}

					//Undefined Element
					Elements.Add(new UndefinedElement(node, Info, RecordType));
				}
			}
		}

		#endregion Overrides of Record
	}
}
