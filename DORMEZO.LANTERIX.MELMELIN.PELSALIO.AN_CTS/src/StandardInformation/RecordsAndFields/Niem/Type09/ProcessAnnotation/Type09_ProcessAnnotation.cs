/*
 * Gives type 9 records a process annotation group that reuses ProcessAnnotationBase_2011 and
 * differs only in the record type it passes on.
 */
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Groups.ProcessAnnotation;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type09.ProcessAnnotation
{
    public class Type09_ProcessAnnotation : ProcessAnnotationBase_2011
    {
        #region Constructor
        public Type09_ProcessAnnotation()
            : base()
        {

        }

        /// <summary>
        /// Takes no record type argument and always passes Type09PackageMinutiaeRecord.RecType to
        /// the base.
        /// </summary>
        public Type09_ProcessAnnotation(XElement root)
            : base(root, Type09PackageMinutiaeRecord.RecType)
        {

        }
        #endregion
    }
}
