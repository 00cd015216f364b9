/*
 * Models one RecordDesc XML element, made of a record type, a name, a description and optional
 * notes. RefineSubElement maps each child it receives to the matching typed object by local name
 * and stores it in one of the Ele_ properties. SetMandatorySubElementNames lists the three
 * children that must be present. Notes is not in that list, so it may be absent, and Ele_Notes
 * then stays null.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.RecordTypeDesc
{
    using Abstract;
    using MrtDocuments.RecordTypeDesc.SubElements;
    using MrtDocuments.Common;
    using Library.XML;
    using System;
    using System.Collections.Generic;
    using System.Xml.Linq;

    [Serializable]
    public class RecordDesc : MrtElement_Abs
	{
		#region Constructors

		/// <summary>
		/// Only parseSubElements is passed on and the other base flags are fixed at false, unlike
		/// RecordTypeDesc, which forwards its logExceptions argument.
		/// </summary>
		public RecordDesc(XElement recordDesc, bool parseSubElements = true)
            : base (recordDesc, false, parseSubElements, false, false)
        {

        }

        /// <summary>
        /// Leaves every Ele_ property null, so callers must check them before use.
        /// </summary>
        public RecordDesc()
        {

        }
        #endregion Constructors

        #region Overrides

        public override string ExpectedName
        {
            get { return ElementName; }
        }

        #endregion Overrides

        #region Properties

        public static string ElementName
        {
            get { return "RecordDesc"; }
        }

        public Notes Ele_Notes { get; protected set; }

        public RecordDescription Ele_RecordDescription { get; protected set; }

        public RecordName Ele_RecordName { get; protected set; }

        public RecordType Ele_RecordType { get; protected set; }
        #endregion Properties

        #region Methods

        protected override bool RefineSubElement(XElement ele, out MrtElement_Abs refinedEle)
        {
            refinedEle = null;
            // A null child is refused without creating any exception.
            if (ele == null || ele.Name.LocalName == null)
            {
                return false;
            }

            // If the same child name appears twice, the later element overwrites the property, so
            // only the last one is kept.
            if (ele.LocalNameEquals(RecordType.ElementName))
            {
                Ele_RecordType = new RecordType(ele);
                refinedEle = Ele_RecordType;
            }
            else if (ele.LocalNameEquals(RecordName.ElementName))
            {
                Ele_RecordName = new RecordName(ele);
                refinedEle = Ele_RecordName;
            }
            else if (ele.LocalNameEquals(RecordDescription.ElementName))
            {
                Ele_RecordDescription = new RecordDescription(ele);
                refinedEle = Ele_RecordDescription;
            }
            else if (ele.LocalNameEquals(Common.Notes.ElementName))
            {
                Ele_Notes = new Notes(ele);
                refinedEle = Ele_Notes;
            }
            else
            {
                // Any other name is reported as unexpected, and the child is refused by returning
                // false.
                LogOrThrowMrtException(new Exceptions.ElementIsUnexpectedException(this, ele), false);
                return false;
            }

            return true;
        }

        protected override void SetConditionallyMandatorySubElementNames()
        {
            base.SetConditionallyMandatorySubElementNames();
        }

        protected override void SetMandatorySubElementNames()
        {
            MandatorySubElementNames = new List<string>()
            {
                RecordType.ElementName,
                RecordName.ElementName,
                RecordDescription.ElementName,
            };
        }
        #endregion Methods
    }
}
