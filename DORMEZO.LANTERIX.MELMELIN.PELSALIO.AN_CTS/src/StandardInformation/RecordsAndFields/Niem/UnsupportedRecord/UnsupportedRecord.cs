/*
 * Serves as the fallback record class: it turns each child element into a category code checker,
 * an image reference checker or an UnsupportedElement, skips comment nodes, and marks itself
 * partially supported in its title and test results. Subclasses for specific record types pass
 * their own record type and may replace Refine with a longer list of recognised elements.
 */
using System;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.UnsupportedRecord
{
	[XmlInclude(typeof(UnsupportedElement))]
	[XmlInclude(typeof(RecordCategoryCodeBase))]
    [XmlInclude(typeof(UnsupportedElement))]
    [XmlInclude(typeof(ImageReferenceIdentificationBase))]
	public class UnsupportedRecord : RecordElement
	{
        #region Constructors
		public UnsupportedRecord()
			: base()
		{

		}

		public UnsupportedRecord(XElement root, UInt32 recType)
			: base(root, recType)
        {

        }
        #endregion

        #region Methods
		public override string TestTitle
		{
			get
			{
				// Uses the root element's fully qualified name in angle brackets as the test
				// heading, with nothing specific to the record type.
				return string.Format("<{0}>", this.RootNode.FullyQualifiedName());
			}
		}

		public override string Title
		{
			get
			{
				// Wraps the base title, so a base title of X is shown as ***Partially Supported
				// X***.
				return string.Format("***Partially Supported {0}***", base.Title);
			}
		}

		/// <summary>
		/// Matches each child in a fixed first-match order: category code, then image reference,
		/// then, unless the node is a comment, UnsupportedElement.
		/// </summary>
		public override void Refine()
		{
			foreach (XElement node in this.RootNode.Elements())
			{
				if (node.FullyQualifiedName() == RecordCategoryCodeBase.Info.FullyQualifiedElementName)
				{
					this.Elements.Add(new RecordCategoryCodeBase(node, RecordType));
				}
                else if (node.FullyQualifiedName() == ImageReferenceIdentificationBase.Info.FullyQualifiedElementName)
                {
                    this.Elements.Add(new ImageReferenceIdentificationBase(node, RecordType));
                }
				else if (node.FullyQualifiedName() != SharedConstants.CommentId)
				{
					this.Elements.Add(new UnsupportedElement(node, RecordType));
				}
			}
		}

        public override void Test()
        {
            string TestName = this.TestNameFormat("RecordType-PartiallySupported", null);

            // The warning is added before base.Test() runs; for record type 8 its message reads
            // Record Type-8 is only partially supported.
            this.Results.Add(new Result(eLevel.L2, TestName, eResult.Warning, string.Format("Record Type-{0} is only partially supported.", this.RecordType)));

            base.Test();
        }
        #endregion
	}
}
