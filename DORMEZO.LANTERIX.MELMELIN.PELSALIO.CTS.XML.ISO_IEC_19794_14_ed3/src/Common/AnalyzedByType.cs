/*
 * Validates an AnalyzedBy element against rule R-117. Test runs the inherited checks first and
 * then appends one R-117 result: Error when Value is null or zero-length, Ok otherwise. The
 * two-argument constructor chains to the parameterless one, so the Results list exists before the
 * node and prefix are stored.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Common
{
    /// <summary>
    /// Shared type; the caller passes the prefix, which is stored as Namespace.
    /// </summary>
    public class AnalyzedByType : NonEmptyStringType
    {
        /// <summary>
        /// Static metadata that pairs the type name with the DNA data record namespace; as a public
        /// static field it is shared by every instance.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("AnalyzedByType", Xml_Namespace.DNADataRecord_ed3);

        public AnalyzedByType()
        {
            Results = new List<Result>();
        }

        public AnalyzedByType(XElement root, String typeSpecificPrefix) : this()
        {
            RootNode = root;
            Namespace = typeSpecificPrefix;
        }

        public override void Test()
        {
            base.Test();
            R117_AnalyzedBy_NotEmpty();
        }

        /// <summary>
        /// A value made only of whitespace passes this rule; the failed result carries no detail
        /// message.
        /// </summary>
        private void R117_AnalyzedBy_NotEmpty()
        {
            if (String.IsNullOrEmpty(Value))
            {
                Results.Add(new Result(eLevel.L1,
                    "Quality Check Plan R-117 - AnalyzedBy cannot be null or zero-length string, and must contain text.",
                    eResult.Error,
                    "")
                );
                // Returning here keeps each call to a single R-117 result, so an empty value is
                // not also reported as Ok.
                return;
            }

            Results.Add(new Result(eLevel.L1,
                "Quality Check Plan R-117 - AnalyzedBy cannot be null or zero-length string, and must contain text.",
                eResult.Ok,
                "")
            );
        }
    }
}
