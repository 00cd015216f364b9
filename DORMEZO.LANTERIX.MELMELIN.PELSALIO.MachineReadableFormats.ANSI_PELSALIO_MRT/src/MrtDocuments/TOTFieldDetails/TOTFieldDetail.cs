/*
 * Turns one TOTFieldDetail XML element into typed sub-element objects, one field per recognised
 * child name, and builds an identifier and a display label from the parsed values. The base
 * constructor drives the parsing by passing each child to RefineSubElement. That method matches
 * the child's local name against each sub-element type's ElementName, builds the wrapper and
 * stores it in the matching field; an unrecognised name goes to LogOrThrowMrtException.
 * SetMandatorySubElementNames names six of the children as mandatory. Duplicate and RelatesTo
 * compare parsed values with another detail or a TOTField, so the sub-elements they read must have
 * been filled first.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Utils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using System.Collections.Generic;
using System.Xml.Linq;
using MrtCommon = DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common;
using MrtEle = DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common;
using MrtFieldDetail = DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.TOTFieldDetails.TOTFieldDetail;
using MrtFields = DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.TOTFields;
using System;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.TOTFieldDetails
{
    /// <summary>
    /// Each sub-element field stays null when its child is absent or when parsing is skipped, so
    /// every Ele_ getter can return null.
    /// </summary>
    [Serializable]
    public class TOTFieldDetail : MrtElement_Abs
    {
        #region Sub Elements

        /// <summary>
        /// Being readonly, Id can only be set in the constructor, after the base has parsed the
        /// children.
        /// </summary>
        public readonly FieldIdentifier Id;

        private MrtEle.DataType ele_DataType;
        private MrtEle.DependAbsence ele_DependAbsence;
        private MrtEle.DependPresenceOpt ele_DependPresenceOpt;
        private MrtEle.DependPresenceReq ele_DependPresenceReq;
        private MrtEle.DependValueReq ele_DependValueReq;
        private MrtEle.FieldNum ele_FieldNum;
        private MrtEle.FieldReq ele_FieldReq;
        private MrtEle.InterFieldCount ele_InterFieldCount;
        private MrtEle.InterFieldValue ele_InterFieldValue;
        private MrtEle.Mnemonic ele_Mnemonic;
        private MrtEle.Notes ele_Notes;
        private MrtEle.RecordNum ele_RecordNum;
        private MrtEle.RegExpression ele_RegExpression;
        private MrtEle.TOT ele_TOT;
        private MrtEle.TradXML ele_TradXML;
        private MrtEle.ValueRange ele_ValueRange;

        #endregion // Sub Elements

        #region Constructor(s)

        /// <summary>
        /// Always passes logExceptions: false to the base, whereas TOTFieldDetails exposes that
        /// flag to its callers.
        /// </summary>
        public TOTFieldDetail(XElement recordDesc, bool parseSubElements = true)
            : base(recordDesc, parseSubElements: parseSubElements, logExceptions: false)
        {
            // Runs after the base constructor has parsed the sub-elements; with parseSubElements
            // false the three properties stay null, so Id is left null too.
            if (parseSubElements)
            {
                // The three values come from fields set by RefineSubElement while the base
                // constructor ran; if any of those children was missing, reading .Value throws
                // NullReferenceException here.
                Id = new FieldIdentifier(Ele_RecordNum.Value, Ele_FieldNum.Value, Ele_Mnemonic.Value);
            }
        }

        #endregion // Constructor(s)

        #region Methods

        /// <summary>
        /// Returns the static ElementName ("TOTFieldDetail"), so the instance name and the static
        /// name used by callers cannot drift apart.
        /// </summary>
        public override string ExpectedName { get { return ElementName; } }

        #endregion // Methods

        #region Properties

        /// <summary>
        /// The setters are protected so subclasses can assign them, but RefineSubElement writes the
        /// backing fields directly.
        /// </summary>
        public MrtEle.DataType Ele_DataType { get { return ele_DataType; } protected set { ele_DataType = value; } }

        public MrtEle.DependAbsence Ele_DependAbsence { get { return ele_DependAbsence; } protected set { ele_DependAbsence = value; } }

        public MrtEle.DependPresenceOpt Ele_DependPresenceOpt { get { return ele_DependPresenceOpt; } protected set { ele_DependPresenceOpt = value; } }

        public MrtEle.DependPresenceReq Ele_DependPresenceReq { get { return ele_DependPresenceReq; } protected set { ele_DependPresenceReq = value; } }

        public MrtEle.DependValueReq Ele_DependValueReq { get { return ele_DependValueReq; } protected set { ele_DependValueReq = value; } }

        public MrtEle.FieldNum Ele_FieldNum { get { return ele_FieldNum; } protected set { ele_FieldNum = value; } }

        public MrtEle.FieldReq Ele_FieldReq { get { return ele_FieldReq; } protected set { ele_FieldReq = value; } }

        public MrtEle.InterFieldCount Ele_InterFieldCount { get { return ele_InterFieldCount; } protected set { ele_InterFieldCount = value; } }

        public MrtEle.InterFieldValue Ele_InterFieldValue { get { return ele_InterFieldValue; } protected set { ele_InterFieldValue = value; } }

        public MrtEle.Mnemonic Ele_Mnemonic { get { return ele_Mnemonic; } protected set { ele_Mnemonic = value; } }

        public MrtEle.Notes Ele_Notes { get { return ele_Notes; } protected set { ele_Notes = value; } }

        public MrtEle.RecordNum Ele_RecordNum { get { return ele_RecordNum; } protected set { ele_RecordNum = value; } }

        public MrtEle.RegExpression Ele_RegExpression { get { return ele_RegExpression; } protected set { ele_RegExpression = value; } }

        public MrtEle.TOT Ele_TOT { get { return ele_TOT; } protected set { ele_TOT = value; } }

        public MrtEle.TradXML Ele_TradXML { get { return ele_TradXML; } protected set { ele_TradXML = value; } }

        public MrtEle.ValueRange Ele_ValueRange { get { return ele_ValueRange; } protected set { ele_ValueRange = value; } }

        /// <summary>
        /// Formats as "&lt;Id.Label&gt; (&lt;TradXML value&gt;)", for example "X (Foo)" when
        /// Id.Label is "X" and TradXML is "Foo". It throws if Id is null (parseSubElements false)
        /// or TradXML was never parsed.
        /// </summary>
        public string Label { get { return string.Format("{0} ({1})", Id.Label, Ele_TradXML.Value); } }

        #endregion // Properties

        #region Assists

        /// <summary>
        /// True only when all five of TradXML, TOT, FieldNum, RecordNum and Mnemonic match; Notes,
        /// DataType and the dependency elements are ignored. A null argument gives false, but a
        /// null sub-element on either side throws. TOTFieldDetails uses this to find repeats within
        /// one TOT and record bucket.
        /// </summary>
        public bool Duplicate(TOTFieldDetail compareTo)
        {
            if (compareTo == null) { return false; }
            return
            (
                Ele_TradXML.Value == compareTo.Ele_TradXML.Value &&
                Ele_TOT.Value == compareTo.Ele_TOT.Value &&
                Ele_FieldNum.Value == compareTo.Ele_FieldNum.Value &&
                Ele_RecordNum.Value == compareTo.Ele_RecordNum.Value &&
                Ele_Mnemonic.Value == compareTo.Ele_Mnemonic.Value
            );
        }

        /// <summary>
        /// Unlike Duplicate, this ignores TradXML and compares the mnemonic only on request. For
        /// example, the same TOT, record 2 and field 5 with different mnemonics gives true by
        /// default and false when requireMnemonic is true.
        /// </summary>
        public bool RelatesTo(MrtFields.TOTField compareTo, bool requireMnemonic = false)
        {
            if (compareTo == null)
            {
                return false;
            }
            return
            (
                Ele_TOT.Value == compareTo.Ele_TOT.Value &&
                Ele_FieldNum.Value == compareTo.Ele_FieldNum.Value &&
                Ele_RecordNum.Value == compareTo.Ele_RecordNum.Value &&
                (!requireMnemonic || Ele_Mnemonic.Value == compareTo.Ele_Mnemonic.Value)
            );
        }

        #endregion // Assists

        #region Overrides / Overloads

        /// <summary>
        /// Called once per child element. A second child with the same name overwrites the earlier
        /// field, so the last occurrence wins. Returns false for a null element or an unrecognised
        /// name.
        /// </summary>
        protected override bool RefineSubElement(XElement ele, out MrtElement_Abs refinedEle)
        {
            refinedEle = null;
            if (ele == null || ele.Name.LocalName == null) { return false; }

            if (ele.LocalNameEquals(MrtCommon.TradXML.ElementName))
            {
                ele_TradXML = new MrtEle.TradXML(ele);
                refinedEle = Ele_TradXML;
            }
            else if (ele.LocalNameEquals(MrtCommon.TOT.ElementName))
            {
                ele_TOT = new MrtEle.TOT(ele);
                refinedEle = Ele_TOT;
            }
            else if (ele.LocalNameEquals(MrtCommon.RecordNum.ElementName))
            {
                ele_RecordNum = new MrtEle.RecordNum(ele);
                refinedEle = Ele_RecordNum;
            }
            else if (ele.LocalNameEquals(MrtCommon.FieldNum.ElementName))
            {
                ele_FieldNum = new MrtEle.FieldNum(ele);
                refinedEle = Ele_FieldNum;
            }
            else if (ele.LocalNameEquals(MrtCommon.Mnemonic.ElementName))
            {
                ele_Mnemonic = new MrtEle.Mnemonic(ele);
                refinedEle = Ele_Mnemonic;
            }
            else if (ele.LocalNameEquals(MrtCommon.Notes.ElementName))
            {
                ele_Notes = new MrtEle.Notes(ele);
                refinedEle = Ele_Notes;
            }
            else if (ele.LocalNameEquals(MrtCommon.DataType.ElementName))
            {
                ele_DataType = new MrtEle.DataType(ele);
                refinedEle = Ele_DataType;
            }
            else if (ele.LocalNameEquals(MrtCommon.ValueRange.ElementName))
            {
                ele_ValueRange = new MrtEle.ValueRange(ele);
                refinedEle = Ele_ValueRange;
            }
            else if (ele.LocalNameEquals(MrtCommon.RegExpression.ElementName))
            {
                ele_RegExpression = new MrtEle.RegExpression(ele);
                refinedEle = Ele_RegExpression;
            }
            else if (ele.LocalNameEquals(MrtEle.FieldReq.ElementName))
            {
                ele_FieldReq = new MrtEle.FieldReq(ele);
                refinedEle = Ele_FieldReq;
            }
            else if (ele.LocalNameEquals(MrtCommon.DependPresenceReq.ElementName))
            {
                ele_DependPresenceReq = new MrtEle.DependPresenceReq(ele);
                refinedEle = Ele_DependPresenceReq;
            }
            else if (ele.LocalNameEquals(MrtCommon.DependPresenceOpt.ElementName))
            {
                ele_DependPresenceOpt = new MrtEle.DependPresenceOpt(ele);
                refinedEle = Ele_DependPresenceOpt;
            }
            else if (ele.LocalNameEquals(MrtCommon.DependAbsence.ElementName))
            {
                ele_DependAbsence = new MrtEle.DependAbsence(ele);
                refinedEle = Ele_DependAbsence;
            }
            else if (ele.LocalNameEquals(MrtCommon.DependValueReq.ElementName))
            {
                ele_DependValueReq = new MrtEle.DependValueReq(ele);
                refinedEle = Ele_DependValueReq;
            }
            else if (ele.LocalNameEquals(MrtCommon.InterFieldCount.ElementName))
            {
                ele_InterFieldCount = new MrtEle.InterFieldCount(ele);
                refinedEle = Ele_InterFieldCount;
            }
            else if (ele.LocalNameEquals(MrtCommon.InterFieldValue.ElementName))
            {
                ele_InterFieldValue = new MrtEle.InterFieldValue(ele);
                refinedEle = Ele_InterFieldValue;
            }
            else { LogOrThrowMrtException(new ElementIsUnexpectedException(this, ele)); return false; }

            // Reached only by the matched branches, each of which has set both the field and
            // refinedEle.
            return true;
        }

        /// <summary>
        /// Adds nothing of its own and keeps whatever conditionally mandatory names the base sets.
        /// </summary>
        protected override void SetConditionallyMandatorySubElementNames()
        {
            base.SetConditionallyMandatorySubElementNames();
        }

        /// <summary>
        /// Only these six are listed; DataType, ValueRange, RegExpression, FieldReq and the
        /// dependency and inter-field elements are optional.
        /// </summary>
        protected override void SetMandatorySubElementNames()
        {
            MandatorySubElementNames = new List<string>
            {
                MrtCommon.TradXML.ElementName,
                MrtCommon.TOT.ElementName,
                MrtCommon.RecordNum.ElementName,
                MrtCommon.FieldNum.ElementName,
                MrtCommon.Mnemonic.ElementName,
                MrtCommon.Notes.ElementName,
            };
        }

        #endregion // Overrides / Overloads

        #region Static Stuff

        public static string ElementName { get { return "TOTFieldDetail"; } }

        #endregion // Static Stuff
    }
}
