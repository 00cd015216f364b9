/*
 * Inherits every check from the 2011 subfield and changes only the value description.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type09.Fields.EFS
{
    [XmlInclude(typeof(Info_09_373_RPS_2013))]
    public class SubField_09_373_RPS_An2013 : SubField_09_373_RPS_An2011
    {
        public SubField_09_373_RPS_An2013() { }

        public SubField_09_373_RPS_An2013(SubField baseInfoItem, uint idx)
            : base(baseInfoItem, idx)
        {
            // The base constructor has already set the 2011 description, and this assignment
            // replaces it, so tests use the 2013 one.
            ValueDescriptions = new Info_09_373_RPS_2013();
        }
    }
}
