/*
 * Describes the mandatory field 6 of record type 9 as numeric characters, with format arguments 1
 * and 2. Its accepted values are drawn from two uint tables instead of a literal list. Every
 * getter builds new objects on each call and keeps no state, so reads can happen in any order.
 */
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Exceptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09
{
    public class Info_09_006_FGP_2007 : ValueDescriptions
    {
        /// <summary>
        /// Return types here carry the namespace prefix, CharacterConstraints.CharacterConstraints
        /// and likewise ValueConstraints.ValueConstraints, while the other record type 9 files use
        /// the bare names.
        /// </summary>
        public override CharacterConstraints.CharacterConstraints CharFormat
        {
            get
            {
                // Numeric characters, with arguments 1 and 2, the only pair in these descriptions
                // where the two numbers differ and neither is null.
                return new CharacterConstraints.CharacterConstraints(1, (uint)2, new Numeric());
            }
        }

        public override ValueConstraints.ValueConstraints ValueConstraints
        {
            get
            {
                // Accepted values come from two tables rather than a literal list. New positions
                // belong in AnsiPelsalioTables2007, not here.
                List<Table<uint>> tables = new List<Table<uint>> { AnsiPelsalioTables2007.Table12, AnsiPelsalioTables2007.Table35 };
                // The tables are typed on uint and the value as a non-negative integer, so table
                // entries and field values are compared as numbers. The table test gets true as
                // its second argument, where every MemberOf in these descriptions passes false.
                return new ValueConstraints.ValueConstraints(eValueType.NonNegativeInteger, new MemberOfTables<uint>(tables, true)); ;
            }
        }        
        
        public override string Mnemonic
        {
            get
            {
                return "FGP";
            }
        }

        public override eCondition CondCode
        {
            get
            {
                return eCondition.Mandatory;
            }
        }

        public override string ContentDescription
        {
            get
            {
                return "Finger position";
            }
        }

        public override uint FieldNumber
        {
            get
            {
                return 6;
            }
        }

        public override uint RecordType
        {
            get
            {
                return 9;
            }
        }
    }
}
