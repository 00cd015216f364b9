using System;
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Abstract;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.Exceptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.FieldDefinitions.SubElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.LookupCodes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.LookupCodes.SubElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.RecordTypeDesc.SubElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.TOTFieldDetails;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.TOTFields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.TOTRecords;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.TOTRecords.SubElements;
using Mnemonic = DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common.Mnemonic;
using Description = DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common.Description;
using CodeTable = DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.LookupCodes.SubElements.CodeTable;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments
{
    /// <summary>
    /// A row of a child table that removes an inherited row of the parent configuration's table.
    /// It holds the key elements of the row it removes: RecordType (record descriptions), CodeGroup,
    /// CodeTable and Code (lookup codes), TOT and RecordNum (TOT records), TOT, RecordNum, FieldNum
    /// and Mnemonic (TOT fields and details) or FieldRef (field definitions). A row matches when
    /// every key element the RemoveRow holds has the same value.
    /// </summary>
    [Serializable]
    public class RemoveRow : MrtElement_Abs
    {
        public static string ElementName { get { return "RemoveRow"; } }
        public override string ExpectedName { get { return ElementName; } }

        public RecordType Ele_RecordType { get; protected set; }
        public CodeGroup Ele_CodeGroup { get; protected set; }
        public CodeTable Ele_CodeTable { get; protected set; }
        public Code Ele_Code { get; protected set; }
        public Description Ele_Description { get; protected set; }
        public TOT Ele_TOT { get; protected set; }
        public TransactionFullName Ele_TransactionFullName { get; protected set; }
        public RecordNum Ele_RecordNum { get; protected set; }
        public FieldNum Ele_FieldNum { get; protected set; }
        public Mnemonic Ele_Mnemonic { get; protected set; }
        public TradXML Ele_TradXML { get; protected set; }
        public FieldRef Ele_FieldRef { get; protected set; }

        public RemoveRow(XElement removeRow, bool parseSubElements = true)
            : base(removeRow, false, parseSubElements, false, false)
        {
        }

        public bool EqualToLookupCode(LookupCode c, bool includeDescription)
        {
            return c != null &&
                   (Ele_CodeTable == null || c.Ele_CodeTable != null && Ele_CodeTable.Value == c.Ele_CodeTable.Value) &&
                   (Ele_Code == null || c.Ele_Code != null && Ele_Code.Value == c.Ele_Code.Value) &&
                   (!includeDescription || Ele_Description == null ||
                    c.Ele_Description != null && Ele_Description.Value == c.Ele_Description.Value);
        }

        public bool EqualToTOTRecord(TOTRecord c, bool requireFullName)
        {
            return c != null &&
                   (Ele_TOT == null || c.Ele_TOT != null && Ele_TOT.Value == c.Ele_TOT.Value) &&
                   (Ele_RecordNum == null || c.Ele_RecordNum != null && Ele_RecordNum.Value == c.Ele_RecordNum.Value) &&
                   (!requireFullName || Ele_TransactionFullName == null ||
                    c.Ele_TransactionFullName != null && Ele_TransactionFullName.Value == c.Ele_TransactionFullName.Value);
        }

        public bool EqualToTOTField(TOTField c)
        {
            return c != null &&
                   (Ele_TOT == null || c.Ele_TOT != null && Ele_TOT.Value == c.Ele_TOT.Value) &&
                   (Ele_RecordNum == null || c.Ele_RecordNum != null && Ele_RecordNum.Value == c.Ele_RecordNum.Value) &&
                   (Ele_FieldNum == null || c.Ele_FieldNum != null && Ele_FieldNum.Value == c.Ele_FieldNum.Value) &&
                   (Ele_Mnemonic == null || c.Ele_Mnemonic != null && Ele_Mnemonic.Value == c.Ele_Mnemonic.Value);
        }

        public bool EqualToTOTFieldDetail(TOTFieldDetail c)
        {
            return c != null &&
                   (Ele_TOT == null || c.Ele_TOT != null && Ele_TOT.Value == c.Ele_TOT.Value) &&
                   (Ele_RecordNum == null || c.Ele_RecordNum != null && Ele_RecordNum.Value == c.Ele_RecordNum.Value) &&
                   (Ele_FieldNum == null || c.Ele_FieldNum != null && Ele_FieldNum.Value == c.Ele_FieldNum.Value) &&
                   (Ele_Mnemonic == null || c.Ele_Mnemonic != null && Ele_Mnemonic.Value == c.Ele_Mnemonic.Value) &&
                   (Ele_TradXML == null || c.Ele_TradXML != null && Ele_TradXML.Value == c.Ele_TradXML.Value);
        }

        protected override bool RefineSubElement(XElement ele, out MrtElement_Abs refinedEle)
        {
            refinedEle = null;
            if (ele == null) { return false; }
            if (ele.LocalNameEquals(RecordType.ElementName)) { refinedEle = Ele_RecordType = new RecordType(ele); }
            else if (ele.LocalNameEquals(CodeGroup.ElementName)) { refinedEle = Ele_CodeGroup = new CodeGroup(ele); }
            else if (ele.LocalNameEquals(CodeTable.ElementName)) { refinedEle = Ele_CodeTable = new CodeTable(ele); }
            else if (ele.LocalNameEquals(Code.ElementName)) { refinedEle = Ele_Code = new Code(ele); }
            else if (ele.LocalNameEquals(Description.ElementName)) { refinedEle = Ele_Description = new Description(ele); }
            else if (ele.LocalNameEquals(TOT.ElementName)) { refinedEle = Ele_TOT = new TOT(ele); }
            else if (ele.LocalNameEquals(TransactionFullName.ElementName)) { refinedEle = Ele_TransactionFullName = new TransactionFullName(ele); }
            else if (ele.LocalNameEquals(RecordNum.ElementName)) { refinedEle = Ele_RecordNum = new RecordNum(ele); }
            else if (ele.LocalNameEquals(FieldNum.ElementName)) { refinedEle = Ele_FieldNum = new FieldNum(ele); }
            else if (ele.LocalNameEquals(Mnemonic.ElementName)) { refinedEle = Ele_Mnemonic = new Mnemonic(ele); }
            else if (ele.LocalNameEquals(TradXML.ElementName)) { refinedEle = Ele_TradXML = new TradXML(ele); }
            else if (ele.LocalNameEquals(FieldRef.ElementName)) { refinedEle = Ele_FieldRef = new FieldRef(ele); }
            else
            {
                LogOrThrowMrtException(new ElementIsUnexpectedException(this, ele));
                return false;
            }
            return true;
        }
    }
}
