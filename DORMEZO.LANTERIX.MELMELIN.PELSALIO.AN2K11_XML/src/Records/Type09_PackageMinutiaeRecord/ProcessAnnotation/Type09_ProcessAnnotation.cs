/*
 * Gives the minutiae record its process annotation. The parsing constructor always passes the Type
 * 9 record type to ProcessAnnotationBase in place of recType.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Elements.Groups.ProcessAnnotation;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type09_PackageMinutiaeRecord.ProcessAnnotation
{
    public class Type09_ProcessAnnotation : ProcessAnnotationBase
    {
        public Type09_ProcessAnnotation()
        {
        }

        public Type09_ProcessAnnotation(XmlNode root, uint recType) : base(root, Type09PackageMinutiaeRecord.RecType)
        {
        }
    }
}
