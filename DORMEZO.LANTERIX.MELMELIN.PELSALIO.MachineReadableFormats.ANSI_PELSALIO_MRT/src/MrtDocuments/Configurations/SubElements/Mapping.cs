/*
 * Represents one mapping element that pairs a prefix with a URL. Both attributes are mandatory,
 * each is parsed into a typed object, and any other attribute is reported as unexpected. NSMap
 * builds one of these per child element and indexes them by prefix value.
 */
using System;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using System.Xml.Linq;
using System.Xml.Schema;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Configurations.SubElements.MappingAttributes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Configurations.SubElements
{
    [Serializable]
    public class Mapping : MrtElement_Abs
	{
		public AttributeMappingPrefix Att_Prefix { get; protected set; }
		public AttributeMappingUrl Att_Url { get; protected set; }

		/// <summary>
		/// The caller's parseAttributes goes into the base's fourth flag, the same slot NSMap fixes
		/// at false; every other flag here is false.
		/// </summary>
		public Mapping(XElement Mapping, bool parseAttributes = true)
			:base(Mapping, false, false, parseAttributes, false)
		{ }
		public Mapping() : base() { }

        /// <summary>
        /// Returns "mapping" in lower case, unlike the capitalised names of the other configuration
        /// elements.
        /// </summary>
        public override string ExpectedName
        {
            get { return ElementName; }
        }

        /// <summary>
        /// Fills Att_Prefix or Att_Url by local name. Any other attribute goes to
        /// LogOrThrowMrtException and returns false, with refinedAtt left null.
        /// </summary>
        protected override bool RefineAttribute(XAttribute att, out MrtAttribute_Abs refinedAtt)
        {
            refinedAtt = null;
            if (att == null || att.Name.LocalName == null) return false;

			if (att.LocalNameEquals(AttributeMappingPrefix.AttributeName))
			{
                Att_Prefix = new AttributeMappingPrefix(att);
                refinedAtt = Att_Prefix;
			}
            else if (att.LocalNameEquals(AttributeMappingUrl.AttributeName))
            {
                Att_Url = new AttributeMappingUrl(att);
                refinedAtt = Att_Url;
            }
            else
			{
                LogOrThrowMrtException(new AttributeIsUnexpectedException(this, att));
				return false;
			}

            return true;
        }

	    protected override void SetConditionallyMandatoryAttributeNames()
	    {
	        base.SetConditionallyMandatoryAttributeNames();
	    }
	    /// <summary>
	    /// Marks both the prefix and URL names as mandatory; NSMap depends on Att_Prefix being
	    /// present to index each mapping.
	    /// </summary>
	    protected override void SetMandatoryAttributeNames()
	    {
            MandatoryAttributeNames = new List<string>
            {
                AttributeMappingPrefix.AttributeName,
                AttributeMappingUrl.AttributeName
            };
	    }
	    protected override void ValidateInterAttributeValues()
	    {
	        base.ValidateInterAttributeValues();
	    }
	    public static string ElementName
	    {
	        get { return "mapping"; }
	    }
	}
}
