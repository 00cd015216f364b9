/*
 * Checks the RepresentationCategory value against a fixed list of category names. Test runs the
 * base value test, then appends one membership result that AssertTest.MemberOf builds from the
 * node's text.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using Result = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes.Result;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems
{
    public class RepresentationCategory : ValueElement
    {
        public static new global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information Info = new global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information("RepresentationCategory", global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace.DNADataRecord_ed3);

        public RepresentationCategory()
        {
            Results = new List<Result>();
        }

        public RepresentationCategory(XElement root, string typeSpecificPrefix) : this()
        {
            RootNode = root;
            Namespace = typeSpecificPrefix;
        }

        public override void Test()
        {
            base.Test();
            // Adds one result per Test call. Test does not clear Results, so repeated calls keep
            // adding.
            Results.Add(ValueTest());
        }

        private Result ValueTest()
        {
            // The 32 accepted category strings. A new category is accepted only once its exact
            // text is added here, because this array is all that MemberOf is given.
            string[] allowedMembers = {
                                    "Arrestee", "Asylee","BiologicalChild", "BiologicalFather", "BiologicalMother", "BiologicalSibling",
                                    "Control", "ConvictedOffender", "Deportee", "Detainee", "Elimination", "FamilyRelative", "Forensic",
                                    "ImmigrationApllicant", "ImmigrationSponsor", "Insurgent", "KnownOrSuspectedTerrorist",
                                    "MaternalRelative", "MissingPerson", "Other", "PaternalRelative", "Population", "Refugee", "Spouse",
                                    "Staff", "Suspect", "Training", "UnaccompaniedMinor", "UnidentifiedPerson", "Unspecified", "Victim", "Volunteer"
                                    };
            // Reads RootNode directly, so RootNode must be set. Of the two constructors, only the
            // two-argument one sets it.
            return AssertTest.MemberOf(eLevel.L1, "Test Number - Is Value Present EQ Allowed Value?", RootNode.Value, allowedMembers);
        }
    }
}
