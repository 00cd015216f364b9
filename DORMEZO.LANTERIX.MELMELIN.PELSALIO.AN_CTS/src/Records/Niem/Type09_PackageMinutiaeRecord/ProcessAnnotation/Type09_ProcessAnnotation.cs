using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.Groups.ProcessAnnotation;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using System.Xml;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type09_PackageMinutiaeRecord.ProcessAnnotation
{
    /// <summary>
    /// </summary>
    public class Type09_ProcessAnnotation : ProcessAnnotationBase_2011
    {
        /// <summary>
        /// </summary>
        public Type09_ProcessAnnotation()
        {
        }

        /// <summary>
        /// </summary>
        public Type09_ProcessAnnotation(XmlNode root)
            : base(root, Type09PackageMinutiaeRecord.RecType)
        {
        }
    }
}
