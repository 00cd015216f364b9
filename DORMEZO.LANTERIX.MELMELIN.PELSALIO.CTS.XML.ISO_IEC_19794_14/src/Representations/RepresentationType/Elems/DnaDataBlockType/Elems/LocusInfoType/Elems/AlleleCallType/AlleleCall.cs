/*
 * Checks an AlleleCall element of a DNA data record. The constructor declares Operator and
 * AlleleValue as mandatory, then reads the root's children and wraps each one as an Operator,
 * AlleleValue or UndefinedElement. Test runs the inherited checks and then rule R-108, which pairs
 * the two children and flags a wildcard allele value used with any operator other than Equal.
 */
using System.Collections.Generic;

using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.LocusInfoType.Elems.AlleleCallType.Elems;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.LocusInfoType.Elems.AlleleCallType
{
    public sealed class AlleleCall : ContainerElement
    {
        public static Xml_Information Info = new Xml_Information("AlleleCall", Xml_Namespace.DNADataRecord);

        private readonly string _typeSpecificPrefix;

        public AlleleCall()
        {
            Results = new List<Result>();
            MandatoryElements = new List<Xml_Information>()
            {
                Operator.Info, 
                AlleleValue.Info
            };
        }

        /// <summary>
        /// Parse runs inside the constructor, so _typeSpecificPrefix must be stored before it.
        /// Refine combines the prefix with each expected child name and also passes it on to the
        /// child elements it creates.
        /// </summary>
        public AlleleCall(XElement root, string typeSpecificPrefix) : this()
        {
            RootNode = root;
            _typeSpecificPrefix = typeSpecificPrefix;
            Parse();
        }

        protected override void Parse()
        {
            foreach (XElement child in RootNode.Elements())
            {
                Refine(child);
            }
        }

        /// <summary>
        /// A child is matched on its fully qualified name against the prefixed expected names.
        /// Anything else, including a correctly named child under a different prefix, is kept as an
        /// UndefinedElement rather than dropped.
        /// </summary>
        public void Refine(XElement child)
        {
            if (child.FullyQualifiedName() ==
                CombinePrefixAndName(_typeSpecificPrefix, Operator.Info.Name))
                Elements.Add(new Operator(child, _typeSpecificPrefix));
            else if (child.FullyQualifiedName() ==
                     CombinePrefixAndName(_typeSpecificPrefix, AlleleValue.Info.Name))
                Elements.Add(new AlleleValue(child, _typeSpecificPrefix));
            else
                Elements.Add(new UndefinedElement(child));
        }

        public override void Test()
        {
            base.Test();
            R108_WildCard_Only_For_Operator_Equal();
        }

        private void R108_WildCard_Only_For_Operator_Equal()
        {
            Operator op = GetElementByType<Operator>();
            // If either child is missing, the rule records nothing. It adds a result only when
            // both are present and the allele value is exactly "*".
            if (op is null) return;
            AlleleValue av = GetElementByType<AlleleValue>();
            if (av is null) return;
            if (!av.Value.Equals("*"))
                return;
            // The comparisons are exact and case-sensitive. Operator "BelowLowerLimit" with value
            // "*" gives Error, "Equal" with "*" gives Ok, and a value such as "12" records no
            // result at all.
            if (!op.Value.Equals("Equal"))
                            Results.Add(
                            new Result(
                                eLevel.L2,
                                "Quality Check Plan R-108 - Wildcard \"*\" allele value is only valid for Operator value \"Equal\"; it is not valid for Operator values \"BelowLowerLimit\" and \"AboveUpperLimit\".",
                                eResult.Error,
                                ""
                            )
                        );
                    else Results.Add(
                            new Result(
                                eLevel.L2,
                                "Quality Check Plan R-108 - Wildcard \"*\" allele value is only valid for Operator value \"Equal\"; it is not valid for Operator values \"BelowLowerLimit\" and \"AboveUpperLimit\".",
                                eResult.Ok,
                                ""
                            )
                        );
        }
    }
}
