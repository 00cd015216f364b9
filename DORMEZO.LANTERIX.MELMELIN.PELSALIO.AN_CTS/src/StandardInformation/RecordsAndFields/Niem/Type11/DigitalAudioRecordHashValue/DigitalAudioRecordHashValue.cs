/*
 * Represents the hash-value element of a type 11 record, built on ImageHashValueBase with record
 * type 11 fixed in the XML constructor. Its own Info replaces the base one, so the record's Refine
 * matches this element by the DigitalAudioRecordHashValue name in the Biom namespace.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type11.DigitalAudioRecordHashValue
{
    public class DigitalAudioRecordHashValue : ImageHashValueBase
    {
        #region Public Constructors

        public DigitalAudioRecordHashValue()
        {
        }

        public DigitalAudioRecordHashValue(XElement root)
            : base(root, 11)
        {
        }

        #endregion public constructors

        #region Public Properties

        public new static readonly Xml_Information Info = new Xml_Information("DigitalAudioRecordHashValue", Xml_Namespace.Biom);

        #endregion
    }
}
