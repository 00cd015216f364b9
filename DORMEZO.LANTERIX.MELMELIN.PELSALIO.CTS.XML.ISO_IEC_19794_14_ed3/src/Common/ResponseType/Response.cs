/*
 * Models the Response container of the DNA data record and the value elements it may hold, and
 * checks rules that span those elements. Building a Response from an XElement stores the node and
 * prefix and then calls Parse. ElementRefiners maps each expected child name to a constructor for
 * its typed class. Test runs the base checks and then three quality rules. Each rule looks up the
 * ResponseCategory element and, for specific category strings, inspects Description,
 * RespondingToProfileId or MatchQuality and appends at most one Result. MatchQuality and
 * ResponseCategory each add their own allowed-value result when their Test runs.
 */
using System.Xml.Linq;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Common.ResponseType
{
    // Parent Association(s): ISO_IEC_19794_14_ed3.Elems.Common.ResponseType ISO_IEC_19794_14_ed3.Elems.DNADataRecord ISO_IEC_19794_14_ed3.Elems.UserDefinedDataRecord
    public class Response : ContainerElement
    {
        /// <summary>
        /// The node-taking constructor chains here first, so Results and the single mandatory
        /// child, ResponseCategory, are both set before Parse runs.
        /// </summary>
        public Response()
        {
            // Initialize Results List (for all results that are not an immediate result of the element)
            Results = new List<Result>();

            // Initialize Mandatory Elements
            MandatoryElements = [Elems.ResponseCategory.Info];
        }

        public Response(XElement root, string typeSpecificPrefix) : this()
        {
            RootNode = root;
            Namespace = typeSpecificPrefix;

            // Parse Node
            Parse();
        }

        /// <summary>
        /// Because the property is expression-bodied, every read builds a fresh dictionary. Each
        /// key is a child class's Info.Name, and each factory passes the child node and prefix on
        /// unchanged.
        /// </summary>
        public override Dictionary<string, Func<XElement, string, Element>> ElementRefiners =>
            new()
            {
                {Elems.ResponseCategory.Info.Name, (child, prefix) => new Elems.ResponseCategory(child, prefix)},
                {Elems.RespondingToProfileId.Info.Name, (child, prefix) => new Elems.RespondingToProfileId(child, prefix)},
                {Elems.RespondingToPedigreeId.Info.Name, (child, prefix) => new Elems.RespondingToPedigreeId(child, prefix)},
                {Elems.UserDefined.Info.Name, (child, prefix) => new Elems.UserDefined(child, prefix)},
                {Elems.MatchQuality.Info.Name, (child, prefix) => new Elems.MatchQuality(child, prefix)},
                {Elems.DNASTRStatsType.DNASTRStats.Info.Name, (child, prefix) => new Elems.DNASTRStatsType.DNASTRStats(child, prefix)},
                {Elems.Description.Info.Name, (child, prefix) => new Elems.Description(child, prefix)}
            };

        /// <summary>
        /// The three rules run after base.Test in a fixed order. None depends on another's outcome,
        /// and each returns without a result when no ResponseCategory was found.
        /// </summary>
        public override void Test()
        {
            // Call base Test
            base.Test();

            // We wish to only provide results that actually need to be tested. Results that are tested through GetElementByType
            // should not be included here.

            R022_ResponseCategory_Equals_Other_Detailed_Description_Present_Has_Data();
            R023_ResponseCategory_Equals_MatchCandidate_RespondingToProfileId_Present();
            R113_MatchQuality_Invalid_When_ResponseCategory_Is_Specified_Values();
        }

        /// <summary>
        /// Applies only when the category text is exactly "Other"; string.Equals here is ordinal
        /// and case-sensitive, so "other" is skipped. The checks escalate and the first failure
        /// returns, so one call adds exactly one Result: a missing Description gives Error, empty
        /// text gives Error, text lacking the category name gives Warning, and otherwise the result
        /// is Ok.
        /// </summary>
        private void R022_ResponseCategory_Equals_Other_Detailed_Description_Present_Has_Data()
        {
            var responseCategory = GetElementByType<Elems.ResponseCategory>();
            // With no ResponseCategory child the rule adds nothing; ResponseCategory is listed in
            // MandatoryElements by the constructor.
            if (responseCategory == null) return;

            if (responseCategory.Value.Equals("Other"))
            {
                var description = GetElementByType<Elems.Description>();
                if (description == null)
                {
                    Results.Add(new Result(eLevel.L1, "Quality Check Plan R-022 - If ResponseCategory is \"Other\", "
                                                           + "then Description must exist, cannot be null or zero-length "
                                                           + "string, and must contain text since details shall be included "
                                                           + "in the Description field.", eResult.Error, "Description Field not present."));
                    return;
                }

                // IsNullOrEmpty lets whitespace through, so a Description of " " passes this step
                // and falls to the keyword check below.
                if (string.IsNullOrEmpty(description.Value))
                {
                    Results.Add(new Result(eLevel.L1, "Quality Check Plan R-022 - If ResponseCategory is \"Other\", "
                                                           + "then Description must exist, cannot be null or zero-length "
                                                           + "string, and must contain text since details shall be included "
                                                           + "in the Description field.", eResult.Error, "Description Field is present; no data found within field."));
                    return;
                }

                // Both spellings are searched while ignoring case. For example, "Response category
                // other: manual review" matches the second spelling, while "manual review" matches
                // neither and yields the Warning.
                if (description.Value.IndexOf("ResponseCategory", StringComparison.OrdinalIgnoreCase) < 0
                    && description.Value.IndexOf("Response Category", StringComparison.OrdinalIgnoreCase) < 0)
                {
                    Results.Add(new Result(eLevel.L1, "Quality Check Plan R-022 - If ResponseCategory is \"Other\", "
                                                           + "then Description must exist, cannot be null or zero-length "
                                                           + "string, and must contain text since details shall be included "
                                                           + "in the Description field.", eResult.Warning, "Description Field is present; \"ResponseCategory\" was not found within it."));
                    return;
                }

                // Reached only after the Description exists, is non-empty and names the category.
                Results.Add(new Result(eLevel.L1, "Quality Check Plan R-022 - If ResponseCategory is \"Other\", "
                                                       + "then Description must exist, cannot be null or zero-length "
                                                       + "string, and must contain text since details shall be included "
                                                       + "in the Description field.", eResult.Ok, ""));
            }
        }

        /// <summary>
        /// Runs only for the exact text "MatchCandidate" and then adds one Result: Error when no
        /// RespondingToProfileId child was found, Ok otherwise. Any other category adds nothing.
        /// </summary>
        private void R023_ResponseCategory_Equals_MatchCandidate_RespondingToProfileId_Present()
        {
            var responseCategory = GetElementByType<Elems.ResponseCategory>();
            if (responseCategory == null) return;

            if (responseCategory.Value.Equals("MatchCandidate"))
            {
                if (GetElementByType<Elems.RespondingToProfileId>() == null)
                {
                    Results.Add(new Result(eLevel.L1, "Quality Check Plan R-023 - If ResponseCategory is "
                                                           + "\"MatchCandidate\", the Response field shall contain a "
                                                           + "RespondingToProfileId field.", eResult.Error, "RespondingToProfileId Field not present."));
                    return;
                }

                Results.Add(new Result(eLevel.L1, "Quality Check Plan R-023 - If ResponseCategory is "
                                                       + "\"MatchCandidate\", the Response field shall contain a "
                                                       + "RespondingToProfileId field.", eResult.Ok, ""));
            }
        }

        /// <summary>
        /// Fires for eight categories, a subset of the fifteen that ResponseCategory accepts. Here
        /// absence is the passing case: no MatchQuality child gives Ok, while a present one gives
        /// Error, and that message quotes the category, for example "NoHit".
        /// </summary>
        private void R113_MatchQuality_Invalid_When_ResponseCategory_Is_Specified_Values()
        {
            var responseCategory = GetElementByType<Elems.ResponseCategory>();
            if (responseCategory == null) return;

            // Each comparison is ordinal and case-sensitive, so "nohit" matches none of them and
            // the rule adds no result.
            if (responseCategory.Value.Equals("UnableToProcess")
                || responseCategory.Value.Equals("DataAdded")
                || responseCategory.Value.Equals("DataEdited")
                || responseCategory.Value.Equals("DataRemoved")
                || responseCategory.Value.Equals("DataVerifiedNotExist")
                || responseCategory.Value.Equals("NonMatch")
                || responseCategory.Value.Equals("NoHit")
                || responseCategory.Value.Equals("KinshipNegated"))
            {
                if (GetElementByType<Elems.MatchQuality>() == null)
                {
                    Results.Add(new Result(eLevel.L1, "Quality Check Plan R-113 - MatchQuality is an invalid "
                                                           + "field if ResponseCategory is \"UnableToProcess\", "
                                                           + "\"DataAdded\", \"DataEdited\", \"DataRemoved\", "
                                                           + "\"DataVerifiedNotExist\", \"NonMatch\", \"NoHit\", "
                                                           + "\"KinshipNegated\".", eResult.Ok, "MatchQuality field was not present."));
                    return;
                }

                Results.Add(new Result(eLevel.L1, "Quality Check Plan R-113 - MatchQuality is an invalid "
                                                       + "field if ResponseCategory is \"UnableToProcess\", "
                                                       + "\"DataAdded\", \"DataEdited\", \"DataRemoved\", "
                                                       + "\"DataVerifiedNotExist\", \"NonMatch\", \"NoHit\", "
                                                       + "\"KinshipNegated\".", eResult.Error, "ResponseCategory was \"" 
                                                                                              + responseCategory.Value 
                                                                                              + "\"; and a MatchQuality field was present."));
            }
        }

        /// <summary>
        /// Pairs the name "Response" with the ed3 DNA data record namespace. The child classes
        /// below expose the same kind of field, and its Name is what keys ElementRefiners above.
        /// </summary>
        public static Xml_Information Info = new Xml_Information(nameof(Response), Xml_Namespace.DNADataRecord_ed3);
    }
}

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Common.ResponseType.Elems
{
    // Parent Association(s): ISO_IEC_19794_14_ed3.Elems.Common.ResponseType.Response
    public class Description : ValueElement
    {
        /// <summary>
        /// Description has no Test override, so its only checks are whatever base.Test supplies;
        /// R022 in Response reads its Value.
        /// </summary>
        public Description()
        {
            // Initialize Results List (for all results that are not an immediate result of the element)
            Results = new List<Result>();
        }

        /// <summary>
        /// Only stores the node and prefix; unlike Response, no Parse call follows.
        /// </summary>
        public Description(XElement root, string typeSpecificPrefix) : this()
        {
            RootNode = root;
            Namespace = typeSpecificPrefix;
        }

        public static Xml_Information Info = new(nameof(Description), Xml_Namespace.DNADataRecord_ed3);
    }

    // Parent Association(s): ISO_IEC_19794_14_ed3.Elems.Common.ResponseType.Response
    public class DNAPopulationDatabaseSource : ValueElement
    {
        /// <summary>
        /// Like Description, this value element keeps only its node and prefix and adds no checks
        /// of its own.
        /// </summary>
        public DNAPopulationDatabaseSource()
        {
            // Initialize Results List (for all results that are not an immediate result of the element)
            Results = new List<Result>();
        }

        public DNAPopulationDatabaseSource(XElement root, string typeSpecificPrefix) : this()
        {
            RootNode = root;
            Namespace = typeSpecificPrefix;
        }

        public static Xml_Information Info =
            new(nameof(DNAPopulationDatabaseSource), Xml_Namespace.DNADataRecord_ed3);
    }

    // Parent Association(s): ISO_IEC_19794_14_ed3.Elems.Common.ResponseType.Response
    public class DNAStatsSummaryValue : ValueElement
    {
        /// <summary>
        /// Same shape as Description: no Test override and no extra state beyond node and prefix.
        /// </summary>
        public DNAStatsSummaryValue()
        {
            // Initialize Results List (for all results that are not an immediate result of the element)
            Results = new List<Result>();
        }

        public DNAStatsSummaryValue(XElement root, string typeSpecificPrefix) : this()
        {
            RootNode = root;
            Namespace = typeSpecificPrefix;
        }

        public static Xml_Information Info =
            new(nameof(DNAStatsSummaryValue), Xml_Namespace.DNADataRecord_ed3);
    }

    // Parent Association(s): ISO_IEC_19794_14_ed3.Elems.Common.ResponseType.Response
    public class DNAStatsSummaryValuePopGroup : ValueElement
    {
        public DNAStatsSummaryValuePopGroup()
        {
            // Initialize Results List (for all results that are not an immediate result of the element)
            Results = new List<Result>();
        }

        public DNAStatsSummaryValuePopGroup(XElement root, string typeSpecificPrefix) : this()
        {
            RootNode = root;
            Namespace = typeSpecificPrefix;
        }

        public static Xml_Information Info =
            new(nameof(DNAStatsSummaryValuePopGroup), Xml_Namespace.DNADataRecord_ed3);
    }

    // Parent Association(s): ISO_IEC_19794_14_ed3.Elems.Common.ResponseType.Response
    public class FormulaeDescription : ValueElement
    {
        public FormulaeDescription()
        {
            // Initialize Results List (for all results that are not an immediate result of the element)
            Results = new List<Result>();
        }

        public FormulaeDescription(XElement root, string typeSpecificPrefix) : this()
        {
            RootNode = root;
            Namespace = typeSpecificPrefix;
        }

        public static Xml_Information Info =
            new(nameof(FormulaeDescription), Xml_Namespace.DNADataRecord_ed3);
    }

    // Parent Association(s): ISO_IEC_19794_14_ed3.Elems.Common.ResponseType.Response
    public class HypothesisDescription : ValueElement
    {
        public HypothesisDescription()
        {
            // Initialize Results List (for all results that are not an immediate result of the element)
            Results = new List<Result>();
        }

        public HypothesisDescription(XElement root, string typeSpecificPrefix) : this()
        {
            RootNode = root;
            Namespace = typeSpecificPrefix;
        }

        public static Xml_Information Info =
            new(nameof(HypothesisDescription), Xml_Namespace.DNADataRecord_ed3);
    }

    // Parent Association(s): ISO_IEC_19794_14_ed3.Elems.Common.ResponseType.Response
    public class MatchQuality : ValueElement
    {
        public MatchQuality()
        {
            // Initialize Results List (for all results that are not an immediate result of the element)
            Results = new List<Result>();
        }

        public MatchQuality(XElement root, string typeSpecificPrefix) : this()
        {
            RootNode = root;
            Namespace = typeSpecificPrefix;
        }

        /// <summary>
        /// base.Test runs before the allowed-value result is added, so its results come first in
        /// order.
        /// </summary>
        public override void Test()
        {
            // Call base Test
            base.Test();

            Results.Add(ValueTest());
        }

        /// <summary>
        /// The element text is compared against four coded strings, each a digit, a hyphen and a
        /// name. So "1-ExactMatch" is listed, while "ExactMatch" or "1" are not.
        /// </summary>
        private Result ValueTest()
        {
            string[] values = ["1-ExactMatch", "2-OneWildcardDifference", 
                               "3-OneMicrovariantDifference", "4-OneOtherDifference"];

            return AssertTest.MemberOf(eLevel.L1, "Test Number - Is Value Present EQ Allowed Value?", RootNode.Value, values);
        }

        public static Xml_Information Info = new Xml_Information(nameof(MatchQuality), Xml_Namespace.DNADataRecord_ed3);
    }

    // Parent Association(s): ISO_IEC_19794_14_ed3.Elems.Common.ResponseType.Response
    public sealed class RespondingToPedigreeId : Common.IdType.IdType
    {
        /// <summary>
        /// Has no parameterless constructor, so it is built only from a node. It passes node and
        /// prefix straight to IdType and adds only its own Info, so its name differs while its
        /// behaviour is inherited.
        /// </summary>
        public RespondingToPedigreeId(XElement root, string typeSpecificPrefix) : base(root, typeSpecificPrefix)
        {
        }

        public static Xml_Information Info =
            new(nameof(RespondingToPedigreeId), Xml_Namespace.DNADataRecord_ed3);
    }

    // Parent Association(s): ISO_IEC_19794_14_ed3.Elems.Common.ResponseType.Response
    public sealed class RespondingToProfileId : Common.DnaProfileIdBlockType.DnaProfileIdBlockType
    {
        /// <summary>
        /// Passes node and prefix straight to DnaProfileIdBlockType and adds only its own Info.
        /// R023 in Response checks only whether one of these was found.
        /// </summary>
        public RespondingToProfileId(XElement root, string typeSpecificPrefix) : base(root, typeSpecificPrefix)
        {
        }

        public static Xml_Information Info =
            new(nameof(RespondingToProfileId), Xml_Namespace.DNADataRecord_ed3);
    }

    // Parent Association(s): ISO_IEC_19794_14_ed3.Elems.Common.ResponseType.Response
    public class ResponseCategory : ValueElement
    {
        public ResponseCategory()
        {
            // Initialize Results List (for all results that are not an immediate result of the element)
            Results = new List<Result>();
        }

        public ResponseCategory(XElement root, string typeSpecificPrefix) : this()
        {
            RootNode = root;
            Namespace = typeSpecificPrefix;
        }

        /// <summary>
        /// After base.Test, adds exactly one allowed-value Result for the category text.
        /// </summary>
        public override void Test()
        {
            // Call base Test
            base.Test();

            Results.Add(ValueTest());
        }

        /// <summary>
        /// Fifteen accepted category strings. R022, R023 and R113 in Response branch on exact
        /// matches of some of them, so renaming a value here also changes when those rules fire.
        /// </summary>
        private Result ValueTest()
        {
            string[] values = ["UnableToProcess", "DataAdded", "DataEdited", "DataRemoved", 
                               "DataVerifiedExist", "DataVerifiedNotExist", "NonMatch", "Match", 
                               "NoHit", "Hit", "MatchCandidate", "KinshipVerified", "KinshipNegated", 
                               "KinshipCandidate", "Other"];

            return AssertTest.MemberOf(eLevel.L1, "Test Number - Is Value Present EQ Allowed Value?", RootNode.Value, values);
        }

        public static Xml_Information Info = new Xml_Information(nameof(ResponseCategory), Xml_Namespace.DNADataRecord_ed3);
    }

    // Parent Association(s): ISO_IEC_19794_14_ed3.Elems.Common.ResponseType.Response
    public class UserDefined : Common.UserDefinedType.UserDefinedType
    {
        /// <summary>
        /// Reuses UserDefinedType through its node-and-prefix constructor; only the Info name
        /// differs.
        /// </summary>
        public UserDefined(XElement root, string typeSpecificPrefix) : base(root, typeSpecificPrefix)
        {
        }

        public static Xml_Information Info = new Xml_Information(nameof(UserDefined), Xml_Namespace.DNADataRecord_ed3);
    }
}
