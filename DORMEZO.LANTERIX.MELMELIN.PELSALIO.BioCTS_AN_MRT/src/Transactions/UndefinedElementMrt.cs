using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Records;
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTS_AN_MRT.Transactions
{
    /// <summary>
    /// An <see cref="Element" /> in a transaction conformance test program that is NOT defined in the standard.
    /// </summary>
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(StringBuilder)), XmlInclude(typeof(Result)), XmlInclude(typeof(UndefinedElementMrt))]
    public class UndefinedElementMrt : UndefinedElement
    {
        /// <summary>
        /// The <see cref="Xml_Information" /> that is the parent of the current instance.
        /// </summary>
        private readonly Xml_Information ParentElement;
        /// <summary>
        /// Null when built without a definition, in which case both titles use the base form.
        /// </summary>
        readonly FieldDef _fieldDef;
        
        /// <summary>
        /// XML Serialization constructor
        /// </summary>
        public UndefinedElementMrt() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="UndefinedElement" /> class.
        /// </summary>
        /// <param name="root">The <see cref="XElement" /> instance from which this <see cref="Element" /> will be produced.</param>
        /// <param name="parentInfo">The <see cref="Xml_Information" /> that is the parent to the new instance.</param>
        /// <param name="recType">The record type to which this unknown element belongs.</param>
        /// <param name="fldDef"></param>
        public UndefinedElementMrt(XElement root, Xml_Information parentInfo, uint recType, FieldDef fldDef) : base( root, parentInfo, recType)
        {
            // The definition is stored before Initialize runs. Children created by Refine are not
            // given a definition, so their titles fall back to the base form.
            _fieldDef = fldDef;
            // Must be set before Initialize, because Refine hands this parent to every child.
            ParentElement = parentInfo;
            Initialize();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UndefinedElement" /> class.
        /// </summary>
        /// <param name="root">The <see cref="XElement" /> instance from which this <see cref="Element" /> will be produced.</param>
        /// <param name="parentInfo">The <see cref="Xml_Information" /> that is the parent to the new instance.</param>
        /// <param name="recType">The record type to which this unknown element belongs.</param>
        public UndefinedElementMrt(XElement root, Xml_Information parentInfo, uint recType) : base( root, parentInfo, recType)
        {
            ParentElement = parentInfo;
            // Same ordering as above: parent first, then Initialize.
            Initialize();
        }

        /// <summary>
        /// Gets <see cref="FieldDef.Ele_FieldID" /> and <see cref="FieldDef.Ele_FieldRef" /> components of the TestTitle.
        /// </summary>
        public override string TestTitle
        {
            get
            {
                // ReSharper disable ConditionIsAlwaysTrueOrFalse -- Might not be defined
                return (_fieldDef == null) ? base.TestTitle :
                    (_fieldDef.Ele_FieldID == null || _fieldDef.Ele_FieldRef == null) ? base.TestTitle :
                    $"[{_fieldDef.Ele_FieldID.Value}][{_fieldDef.Ele_FieldRef.GetValueRaw()}]";
                // ReSharper restore ConditionIsAlwaysTrueOrFalse
            }
        }

        /// <summary>
        /// Like TestTitle but with the element's qualified name appended, for example
        /// "[ID][Ref]&lt;name&gt;". Without a definition it returns base.TestTitle.
        /// </summary>
        public override string Title
        {
            get
            {
                // ReSharper disable ConditionIsAlwaysTrueOrFalse -- Might not be defined
                return (_fieldDef == null) ? base.TestTitle :
                    (_fieldDef.Ele_FieldID == null || _fieldDef.Ele_FieldRef == null) ? base.TestTitle :
                    $"[{_fieldDef.Ele_FieldID.Value}][{_fieldDef.Ele_FieldRef.GetValueRaw()}]<{RootNode.FullyQualifiedName()}>";
                // ReSharper restore ConditionIsAlwaysTrueOrFalse
            }
        }

        /// <summary>
        /// Refines the unknown <see cref="Element"/>s within.
        /// </summary>
        public override void Refine()
        {
            // XML comment nodes are skipped. Each child's constructor runs Initialize again, so
            // the whole subtree is built recursively, with every node sharing this record type and
            // parent.
            foreach (XElement child in RootNode.Elements().Where(child => child.FullyQualifiedName() != SharedConstants.CommentId))
                Elements.Add(new UndefinedElementMrt(child, ParentElement, RecordType));
        }

        /// <summary>
        /// Create a <see cref="Result" /> to represent the existence of an Element not defined in the MRT File Definitions.
        /// </summary>
        public override void Test()
        {
            base.Test();
        }

        /// <summary>
        /// Creates a <see cref="Result" /> to represent the existence of an Element not defined in the standard.
        /// </summary>
        protected override void AddTestUndefined()
        {
            var testDesignator = TestNameFormat("ElementUndefined");
            // Reported as an error that carries the element's absolute XPath.
            Results.Add( new Result(eLevel.L1, testDesignator, eResult.Error, $"Element with path <{RootNode.GetAbsoluteXPath()}> is not defined by the MRT files."));
        }


        /// <summary>
        /// Created so Xml Serialization Constructor and normal constructor functions can share common code.
        /// </summary>
        protected void Initialize()
        {
            // Children must exist before the loop. Each child is given this instance's formatter,
            // and only non-empty result lists are converted.
            Refine();
            foreach (Element element in Elements)
            {
                element.ResultsFormatter = ResultsFormatter;
                if (element.Results.Any())
                    ResultMrt.ConvertToMrtResults(element.Results);
            }
        }
    
    }
}
