/*
 * Wraps a ProcessUTCDate XML element as a value element whose only accepted child is the DateTime
 * leaf. The constructor lists that child in ValidSubElements, allows leading zeros and then calls
 * Refine. Refine turns every matching child into a DateTime element and every other non-comment
 * child into an UndefinedElement. Test runs the base tests and then appends a UTC date XML check
 * to Results.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.LeafElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.ProcessAnnotation.ProcessUTCDate
{
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(Info_XX_902_GMT_2011_Niem))]
    [XmlInclude(typeof(DateTime))]
    public class ProcessUTCDateBase : ValueElement
    {
        public ProcessUTCDateBase()
        {
        }

        public ProcessUTCDateBase(XmlNode root, uint recType)
            : base(root, recType)
        {
            // DateTime here is the project's leaf element type built from an XmlNode, not
            // System.DateTime. Both settings must come before Refine, which reads
            // ValidSubElements.
            ValidSubElements = new List<Xml_Information> {DateTime.Info};
            AllowLeadingZeros = true;
            Refine();
        }

        public override ValueDescriptions ValueDescriptions
        {
            // A new descriptions object is built for the current RecordType on each read.
            get { return new Info_XX_902_GMT_2011_Niem(RecordType); }
        }

        public override void Test()
        {
            base.Test();
            Results.Add(ValueElementTests.TestUtcDateXml(this));
        }

        public override sealed void Refine()
        {
            foreach (XmlNode node in RootNode.ChildNodes)
            {
                // Any listed name produces a DateTime element, so adding another entry to
                // ValidSubElements would also wrap that node as DateTime.
                if (ValidSubElements.Any(vn => vn.FullyQualifiedElementName == node.Name))
                    Elements.Add(new DateTime(node, RecordType));
                else if (node.Name != SharedConstants.CommentId)
                    Elements.Add(new UndefinedElement(node, Info, RecordType));
            }
        }

        public new static readonly Xml_Information Info = new Xml_Information("ProcessUTCDate", Xml_Namespace.Biom);
    }
}
