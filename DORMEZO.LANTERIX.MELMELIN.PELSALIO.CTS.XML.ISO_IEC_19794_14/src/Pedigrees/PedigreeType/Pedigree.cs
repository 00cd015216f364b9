/*
 * Builds a checked tree for one pedigree element. The XElement constructor stores the node and
 * prefix. It then walks every direct child and wraps it in the class whose prefixed name matches,
 * or in UndefinedElement when none does. MandatoryElements names the status and members children.
 * Test runs the base checks and then rule R-024. That rule looks inside a parsed Response child
 * and writes its pass or fail result onto that Response rather than onto the pedigree.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Pedigrees.PedigreeType.Elems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Pedigrees.PedigreeType.Elems.PedigreeIds;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Pedigrees.PedigreeType.Elems.PedigreeMembers;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;

// ReSharper disable UseObjectOrCollectionInitializer
// ReSharper disable UnusedMember.Local
// ReSharper disable UnusedVariable

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Pedigrees.PedigreeType
{
    public sealed class Pedigree : ContainerElement
    {
        /// <summary>
        /// Joined with each expected child name through CombinePrefixAndName, so a child is
        /// recognised only when it carries this pedigree's prefix.
        /// </summary>
        private readonly string _typeSpecificPrefix;

        public Pedigree()
        {
            Results = new List<Result>();

            // Only PedigreeStatus and PedigreeMembers are required. PedigreeIds, the date and
            // location children, PedigreeComment, Request and Response are recognised by Refine
            // but not listed.
            MandatoryElements = new List<Xml_Information>()
            {
                Elems.PedigreeStatus.Info,
                Elems.PedigreeMembers.PedigreeMembers.Info
            };
        }

        public Pedigree(XElement root, string typeSpecificPrefix) : this()
        {
            RootNode = root;
            _typeSpecificPrefix = typeSpecificPrefix;

            // Parse runs last because Refine reads both RootNode and _typeSpecificPrefix. Calling
            // it before they are set would match against unset values.
            Parse();
        }

        public override void Test()
        {
            base.Test();

            #region Tests

            R24_Response_Has_Pedigree_Does_Response_Have_RespondingToPedigreeId_Field();

            #endregion
        }

        protected override void Parse()
        {
            // Only direct children are visited, in document order, and each one produces one entry
            // in Elements.
            foreach (XElement child in RootNode.Elements())
            {
                Refine(child);
            }
        }

        public void Refine(XElement child)
        {
            // Each branch compares the child's full name with a prefixed expected name, and the
            // first match wins. A child with another prefix or an unknown name falls through to
            // UndefinedElement, so no child is dropped.
            if (child.FullyQualifiedName() == CombinePrefixAndName(_typeSpecificPrefix, Elems.PedigreeIds.PedigreeIds.Info.Name))
            {
                Elements.Add(new Elems.PedigreeIds.PedigreeIds(child, _typeSpecificPrefix));
            }
            else if (child.FullyQualifiedName()
                == CombinePrefixAndName(_typeSpecificPrefix, Elems.PedigreeStatus.Info.Name))
            {
                Elements.Add(new Elems.PedigreeStatus(child, _typeSpecificPrefix));
            }
            else if (child.FullyQualifiedName()
                == CombinePrefixAndName(_typeSpecificPrefix, Elems.DateMissingPersonDisappeared.Info.Name))
            {
                Elements.Add(new Elems.DateMissingPersonDisappeared(child, _typeSpecificPrefix));
            }
            else if (child.FullyQualifiedName()
                == CombinePrefixAndName(_typeSpecificPrefix, Elems.LocationMissingPersonDisappeared.Info.Name))
            {
                Elements.Add(new Elems.LocationMissingPersonDisappeared(child, _typeSpecificPrefix));
            }
            else if (child.FullyQualifiedName() == CombinePrefixAndName(_typeSpecificPrefix, Elems.PedigreeComment.Info.Name))
            {
                Elements.Add(new Elems.PedigreeComment(child, _typeSpecificPrefix));
            }
            else if (child.FullyQualifiedName()
                == CombinePrefixAndName(_typeSpecificPrefix, Elems.PedigreeMembers.PedigreeMembers.Info.Name))
            {
                Elements.Add(new Elems.PedigreeMembers.PedigreeMembers(child, _typeSpecificPrefix));
            }
            else if (child.FullyQualifiedName()
                == CombinePrefixAndName(_typeSpecificPrefix, Elems.Request.Info.Name))
            {
                Elements.Add(new Elems.Request(child, _typeSpecificPrefix));
            }
            else if (child.FullyQualifiedName()
                == CombinePrefixAndName(_typeSpecificPrefix, Elems.Response.Info.Name))
            {
                Elements.Add(new Elems.Response(child, _typeSpecificPrefix));
            }
            else
            {
                // Unknown children are kept as UndefinedElement rather than skipped, so they still
                // appear in Elements.
                Elements.Add(new UndefinedElement(child));
            }
        }

        /// <summary>
        /// R-024 produces a result only when a Response child exists, it holds a ResponseCategory,
        /// and that category equals "MatchCandidate". Every other path returns without adding Ok or
        /// Error.
        /// </summary>
        private void R24_Response_Has_Pedigree_Does_Response_Have_RespondingToPedigreeId_Field() // DnaData.Pedigree.Response - If ResponseCategory = "MatchCandidate" then RespondingToPedigreeId field should be present.
        {
            var response = GetElementByType<Elems.Response>();
            if (response == null)
            {
                // If there was not response field, then R24 was not applicable
                return;
            }

            // The category is looked up inside the Response's own children, not among the
            // pedigree's.
            var responseCategory = response.GetElementByType<Common.ResponseType.Elems.ResponseCategory>();
            if (responseCategory == null)
            {
                return;
            }

            // For example, a category of "Reference" ends the rule here with no result recorded
            // anywhere.
            if (!responseCategory.Value.Equals("MatchCandidate"))
            {
                // If not a MatchCandidate for ResponseCategory then NA
                return;
            }

            // The presence of RespondingToPedigreeId is the only thing checked; its value is not
            // examined.
            var respondingToPedigreeId = response.GetElementByType<Common.ResponseType.Elems.RespondingToPedigreeId>();

            if (respondingToPedigreeId == null)
            {
                // Both outcomes go to response.Results at level L2, so R-024 shows up under the
                // Response element and the pedigree's own Results stay untouched.
                response.Results.Add(new Result(eLevel.L2, "Quality Check Plan R-024 - "
                                                           + "If DnaData.Pedigrees.Pedigree.Response.ResponseCategory is “MatchCandidate”, the Response field shall contain a RespondingToPedigreeId field.",
                                                           eResult.Error,
                                                   "ResponseCategory was MatchCandidate and there was no RespondingToPedigreeId field present."));
            }
            else
            {
                response.Results.Add(new Result(eLevel.L2, "Quality Check Plan R-024 - "
                                                           + "If DnaData.Pedigrees.Pedigree.Response.ResponseCategory is “MatchCandidate”, the Response field shall contain a RespondingToPedigreeId field.",
                                                           eResult.Ok,
                                                   "ResponseCategory was MatchCandidate and there was a RespondingToPedigreeId field present."));
            }

        }


        #region Class Info Vars

        /// <summary>
        /// Pedigrees.Refine uses this name to recognise a pedigree child, and Pedigrees lists it as
        /// mandatory.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("Pedigree", Xml_Namespace.DNADataRecord);
        #endregion
    }
}
