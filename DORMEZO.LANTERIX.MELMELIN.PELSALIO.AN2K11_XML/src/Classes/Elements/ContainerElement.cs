/*
 * Abstract base for elements that group child elements under one XML node and carry a record type
 * but no value of their own. Its Parse does nothing, so each subclass fills Elements from
 * RootNode's children. ToString renders the title, a hard break, this element's results, another
 * break, and then each child's own rendering in Elements order, with each child's errorsOnly flag
 * passed on.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements
{
    [System.Xml.Serialization.XmlInclude(typeof(StringBuilder))]
    public abstract class ContainerElement : Element, IHasRecordType
    {
        #region Fields and Constants
        private uint recordType;
        #endregion

        #region Constructors

        public ContainerElement()
            : base()
        {
        }
        /// <summary>
        /// The base constructor stores the node first. The record type is then stored so that a
        /// subclass's Parse, called from its own constructor, can pass RecordType to the children
        /// it creates.
        /// </summary>
        protected ContainerElement(XmlNode root, uint recType) : base(root)
        {
            RecordType = recType;
        }
        #endregion

        #region Properties

        public override string Title
        {
            get { return string.Format("Container: <{0}>", RootNode.Name);}
        }

        public uint RecordType
        {
            get { return recordType; }
            set { recordType = value; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// This is a no-op here, so a container that doesn't override it ends up with no children
        /// and prints only its own title and results.
        /// </summary>
        public override void Parse()
        {
            return;
        }
        #endregion

        #region Overrides

        public override string ToString()
        {
            return ToString(false);
        }

        /// <summary>
        /// Each child is rendered through its own ToString(bool), so nested containers print
        /// depth-first. When errorsOnly is true, PrintResults and every child are asked to limit
        /// their output the same way.
        /// </summary>
        public override string ToString(bool errorsOnly)
        {
            var display = new StringBuilder();

            display.AppendLine(Title);
            display.AppendLine(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats.StringMarkup.HardBreak);
            display.Append(PrintResults(errorsOnly));
            display.AppendLine(DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats.StringMarkup.HardBreak);

            foreach (var subElement in Elements)
            {
                display.AppendLine(Environment.NewLine);
                display.Append(subElement.ToString(errorsOnly));
            }

            return display.ToString();
        }

        #endregion
    }
}
