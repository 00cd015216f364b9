/*
 * Checks the representation category value. The constructor stores the node; Test then runs the
 * inherited checks and appends a single result. That result comes from comparing the node's text
 * at level L1 against a fixed list of 32 category names.
 */
using System.Xml.Linq;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems
{
    public class RepresentationCategory : ValueElement
    {
        #region Properties
        public static Xml_Information Info = new Xml_Information(@"RepresentationCategory",
                                                                 Xml_Namespace.DNADataRecord);
        private readonly string _typeSpecificPrefix;
        #endregion

        #region Constructors 
        public RepresentationCategory()
        {
            Results = new List<Result>();
        }

        /// <summary>
        /// Chains to the parameterless constructor so Results is created before Test adds to it.
        /// </summary>
        public RepresentationCategory(XElement root, string typeSpecificPrefix):this()
        {
            RootNode          = root;
            _typeSpecificPrefix = typeSpecificPrefix;
        }
        #endregion

        #region Methods
        public override void Test()
        {
            base.Test();     
            Results.Add(ValueTest());
        }

        private Result ValueTest()
        {
            // Whatever spelling appears here is the spelling the check is given, so editing an
            // entry changes which input passes. The list is rebuilt on each call and handed over
            // as an array.
            var ret = new List<string>( new string[]{ "Arrestee",  "Asylee",  "BiologicalChild",  "BiologicalFather",  "BiologicalMother", 
                                                      "BiologicalSibling", "Control",  "ConvictedOffender",  "Deportee",  "Detainee", 
                                                      "Elimination", "FamilyRelative", "Forensic", "ImmigrationApllicant", "ImmigrationSponsor", 
                                                      "Insurgent", "KnownOrSuspectedTerrorist", "MaternalRelative", "MissingPerson", "Other", 
                                                      "PaternalRelative", "Population", "Refugee", "Spouse", "Staff", 
                                                      "Suspect", "Training", "UnaccompaniedMinor", "UnidentifiedPerson", "Unspecified", 
                                                      "Victim", "Volunteer" } );
            // RootNode.Value joins all descendant text of the element, so a category wrapped in a
            // child element would still be read as its text rather than rejected for its shape.
            return AssertTest.MemberOf(eLevel.L1,
                                       @"Test Number - Is Value Present EQ Allowed Value?",
                                       RootNode.Value,ret.ToArray());
        }
        #endregion
    }
}
