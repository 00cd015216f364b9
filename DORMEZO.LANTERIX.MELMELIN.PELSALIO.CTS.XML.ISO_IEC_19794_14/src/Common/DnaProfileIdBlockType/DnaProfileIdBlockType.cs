/*
 * Wraps an XML block element of the DNA data record, sorts its direct children into typed element
 * objects and checks them. The XElement constructor stores the root node and the type-specific
 * prefix, then parses at once. Parsing hands each child to Refine, which matches the child's full
 * name against prefix-plus-name and appends a DnaProfileId, CountryCode, FederalStateCode,
 * OrganizationCode or UndefinedElement to Elements. Test runs the inherited container checks and
 * then rule R-106, which looks the three code elements up by type and adds one Result for that
 * rule.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Common.DnaProfileIdBlockType.Elems;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Common.DnaProfileIdBlockType
{
    public class DnaProfileIdBlockType : ContainerElement
    {
        public static Xml_Information Info = new Xml_Information("DnaProfileIdBlockType", Xml_Namespace.DNADataRecord);
        /// <summary>
        /// Set only by the parsing constructor; Refine combines it with every known child name, so
        /// a child is recognised only when its prefix agrees with this value.
        /// </summary>
        protected string _typeSpecificPrefix;

        public DnaProfileIdBlockType()
        {
            Results = new List<Result>();

            // Only DnaProfileId is listed as mandatory; CountryCode, FederalStateCode and
            // OrganizationCode are checked as a group by R-106 in Test instead.
            MandatoryElements = new List<Xml_Information> { DnaProfileId.Info };


        }

        public DnaProfileIdBlockType(XElement root, string typeSpecificPrefix) : this()
        {
            // Both fields must be assigned before Parse runs, because Refine reads RootNode
            // through Parse and reads the prefix directly.
            RootNode = root;
            _typeSpecificPrefix = typeSpecificPrefix;

            Parse();
        }

        protected override void Parse()
        {
            // Only direct children are visited, in document order; a repeated child name produces
            // a separate entry each time.
            foreach (XElement child in RootNode.Elements())
            {
                Refine(child);
            }

        }

        public override void Test()
        {
            base.Test();

            // Runs after the inherited checks, so the R-106 result is added after whatever
            // base.Test records.
            R106_At_Least_One_of_CountryCode_FederalStateCode_OrganizationCode_Present_With_Value();
        }

        public void Refine(XElement child)
        {
            // Each branch compares the child's full name with the prefix joined to one known name,
            // and the first match wins.
            if (child.FullyQualifiedName() == CombinePrefixAndName(_typeSpecificPrefix, DnaProfileId.Info.Name))
            {
                Elements.Add(new DnaProfileId(child));
            }
            else if (child.FullyQualifiedName() == CombinePrefixAndName(_typeSpecificPrefix, CountryCode.Info.Name))
            {
                Elements.Add(new CountryCode(child));
            }
            else if (child.FullyQualifiedName() == CombinePrefixAndName(_typeSpecificPrefix, FederalStateCode.Info.Name))
            {
                Elements.Add(new FederalStateCode(child));
            }
            else if (child.FullyQualifiedName() == CombinePrefixAndName(_typeSpecificPrefix, OrganizationCode.Info.Name))
            {
                Elements.Add(new OrganizationCode(child));
            }

            else
            {
                // A child matching none of the known names is still kept, as an UndefinedElement,
                // so no child is dropped from Elements.
                Elements.Add(new UndefinedElement(child));
            }
        }

        private void R106_At_Least_One_of_CountryCode_FederalStateCode_OrganizationCode_Present_With_Value()
        {
            // The null checks below rely on each lookup yielding null when that element type is
            // absent.
            CountryCode countryCode = GetElementByType<CountryCode>();

            FederalStateCode fedStateCode = GetElementByType<FederalStateCode>();

            OrganizationCode orgCode = GetElementByType<OrganizationCode>();

            // All three absent gives an Error whose detail says none were found; otherwise the
            // else branch adds exactly one Error or Ok result.
            if (countryCode == null && fedStateCode == null && orgCode == null)
            {
                Results.Add(new Result(eLevel.L1, 
                    "Quality Check Plan R-106 - In DnaProfileIdBlock field, at least one of the three fields shall have value: CountryCode, FederalStateCode, OrganizationCode",
                    eResult.Error,
                    "CountryCode, FederalStateCode, and OrganizationCode were not found."));
            }
            else
            {
                // Becomes true once any present element has a Value that is neither null nor
                // empty. For example, CountryCode present with "" and OrganizationCode with "X"
                // ends true, giving Ok; a Value of " " also counts as data.
                bool atLeastOneWithData = false;

                if (countryCode != null)
                {
                    if (string.IsNullOrEmpty(countryCode.Value))
                    {
                        // keep looking
                    }
                    else
                    {
                        atLeastOneWithData = true;
                    }
                }

                if (fedStateCode != null)
                {
                    if (string.IsNullOrEmpty(fedStateCode.Value))
                    {
                        // keep looking
                    }
                    else
                    {
                        atLeastOneWithData = true;
                    }
                }

                if (orgCode != null)
                {
                    if (string.IsNullOrEmpty(orgCode.Value))
                    {
                        // keep looking
                    }
                    else
                    {
                        atLeastOneWithData = true;
                    }
                }

                // Reached only when at least one element exists; all present ones empty, such as
                // CountryCode with "" alone, gives an Error whose detail differs from the
                // all-absent case.
                if (!atLeastOneWithData)
                {
                    Results.Add(new Result(eLevel.L1,
                        "Quality Check Plan R-106 - In DnaProfileIdBlock field, at least one of the three fields shall have value: CountryCode, FederalStateCode, OrganizationCode",
                        eResult.Error,
                        "At least one of the Fields: CountryCode, FederalStateCode, or OrganizationCode was present, but did not contain data."));
                }
                else
                {
                    Results.Add(new Result(eLevel.L1,
                        "Quality Check Plan R-106 - In DnaProfileIdBlock field, at least one of the three fields shall have value: CountryCode, FederalStateCode, OrganizationCode",
                        eResult.Ok, ""));
                }
            }
        }

    }
}
