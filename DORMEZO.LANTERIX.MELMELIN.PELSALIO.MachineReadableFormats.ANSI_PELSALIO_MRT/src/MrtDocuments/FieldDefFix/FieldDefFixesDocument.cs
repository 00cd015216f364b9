/*
 * Reads an XML document whose root element is a Fixes element holding definition and
 * virtual-definition children. The base constructor receives the file path, and RefineRootElement
 * is the hook that turns the raw root XElement into a Fixes object. That object is kept in
 * FixesElement and is also handed back as the refined root. ReportStats then reports on the two
 * child element kinds through that root.
 */
using System.Text;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefFix.SubElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Schemas;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefFix
{
    [System.Serializable]
    public class FieldDefFixesDocument : MrtDocumentXml_Abs
    {
        #region Non-Scalar Mrt Public Properties
        /// <summary>
        /// The Definition element name, reported by ReportStats as the second collection after
        /// CollectionElementName.
        /// </summary>
        public string AlternateCollectionElementName { get { return Definition.ElementName; } }
        private Fixes elFix;
        public Fixes FixesElement
        {
            get { return elFix; }
            protected set { elFix = value; }
        }
        #endregion //#region Mrt Public Properties

        #region MrtDocumentXml_Abs MUST Overrides
        /// <summary>
        /// The primary collection is the virtual-definition elements, while plain definitions go
        /// through AlternateCollectionElementName.
        /// </summary>
        public override string CollectionElementName
        {
            get { return VirtualDefinition.ElementName; }
        }

        public override string GetSchemaResourceLocalName
        {
            get { return SchemaResources.ResourceName_FieldDefFix; }
        }

        public override string RootElementName
        {
            get { return Fixes.ElementName; }
        }

        /// <param name="documentPath">A file path of the document represented by this <see cref="FieldDefFixesDocument"/>.</param>
        /// <param name="saveLineNumbers">A value indicating if line numbers should be set by Mrt Constructors</param>
        public FieldDefFixesDocument(string documentPath, bool saveLineNumbers = true)
            : base(documentPath, saveLineNumbers, true, null, null)
        {
        }

        /// <summary>
        /// When the root is missing, only a single message is written. Otherwise statistics are
        /// appended twice, first for virtual definitions and then for definitions.
        /// </summary>
        public override void ReportStats(System.Text.StringBuilder sb)
        {
            if (RootElement == null) { sb.Append(string.Format("The root {0} element was not found.", RootElementName)); }
            else
            {
                RootElement.ReportStats(sb, CollectionElementName);
                RootElement.ReportStats(sb, AlternateCollectionElementName);
            }
        }

        /// <summary>
        /// A null element yields false with a null output. Otherwise the Fixes instance built here,
        /// which parses its sub-elements by default, is stored in FixesElement and returned as the
        /// same reference.
        /// </summary>
        protected override bool RefineRootElement(XElement ele, out MrtElement_Abs refinedRootEle)
        {
            refinedRootEle = null;
            if (ele == null) { return false; }


            FixesElement = new Fixes(ele);

            refinedRootEle = FixesElement;
            return true;
        }
        #endregion //MrtDocumentXml_Abs MUST Overrides
    }
}
