/*
 * Abstract base for leaf elements that hold only an XML node and a record type. The title is the
 * node name in angle brackets, while the test name, both ToString forms and Parse all yield empty
 * results, so derived leaves inherit no validation or output.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements
{
    using Interfaces;
    using System;
    using System.Xml;

    public abstract class NiemLeafElement : Element,IHasRecordType
    {
        /// <summary>
        /// Backing store for RecordType, filled by the protected constructor.
        /// </summary>
        private UInt32 dt;
        public NiemLeafElement()
        {}

        protected NiemLeafElement(XmlNode root,UInt32 recType)
            : base(root)
        {
            RecordType = recType;
        }

        public override String Title
        {
            get
            {
                return String.Format("<{0}>",RootNode.Name);
            }
        }

        public UInt32 RecordType
        { get { return dt; } set { dt = value; } }

        public override String TestNameFormat(String testName, String testPrefix = null)
        {
            return String.Empty;
        }

        public override String ToString()
        {
            return ToString(false);
        }

        public override String ToString(bool errorsOnly)
        {
            return String.Empty;
        }

        public override void Parse()
        {}
    }
}
