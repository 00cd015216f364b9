/*
 * Parses a namespace-map element by turning each child into a Mapping and storing it in Mappings
 * under its prefix value. A duplicate prefix is reported through LogOrThrowMrtException. If that
 * call returns, the later mapping replaces the earlier one.
 */
using System;
using System.Xml.Linq;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Configurations.SubElements
{
    [Serializable]
    public class NSMap : MrtElement_Abs
	{
        /// <summary>
        /// Keyed by prefix value. Readonly fixes only the reference; entries are added as children
        /// are refined.
        /// </summary>
        public readonly Dictionary<string, Mapping> Mappings = new Dictionary<string, Mapping>();

        public NSMap(XElement xElement, bool parsesSubElements = true) 
            : base(xElement, false, parsesSubElements, false, false)
        { }

        public override string ExpectedName
        {
            get { return ElementName; }
        }

	    /// <summary>
	    /// Every child is parsed as a Mapping whatever its element name. A child whose Att_Prefix
	    /// is null returns false, although refinedEle has already been set to it.
	    /// </summary>
	    protected override bool RefineSubElement(XElement ele, out MrtElement_Abs refinedEle)
	    {
	        refinedEle = null;
	        if (ele == null) return false;

	        var map = new Mapping(ele);
            refinedEle = map;
            
            var att = map.Att_Prefix;
            if (att == null) return false;

	        if (Mappings.ContainsKey(att.Value))
            {
                LogOrThrowMrtException(new ElementIsUnpermittedDuplicateException(map, Mappings[att.Value]));
            }
            Mappings[att.Value] = map;

	        return true;
	    }

	    protected override void SetConditionallyMandatorySubElementNames()
	    {
	        base.SetConditionallyMandatorySubElementNames();
	    }
    	    protected override void SetMandatorySubElementNames()
	    {
            MandatorySubElementNames = new List<string>();
	    }
	    public static string ElementName
        {
            get { return "NSMap"; }
        }
	}
}
