/*
 * Describes nine parts of field 350 in record type 9: field list, method, algorithm vendor,
 * algorithm, examiner surname, given name and affiliation, notes, and date and time. Every class
 * returns 350 and 9, so only Mnemonic tells them apart. The checks go from a fixed-table lookup
 * for the method, to a Complex test for the field list and the date, to Opaque tests for the
 * free-text parts. Every getter builds new objects on each read, and no class keeps state.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;


    using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;

    public class Info_09_350_FIE_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            // Besides the base character set, the comma and period are passed as byte-cast
            // characters in the allowed extras. The array is newly built on each read. The 3 and
            // 999 given here are wider than for any other part of this field.
            get { return new CharacterConstraints(3, 999, new AlphanumericSpecial(new byte[] { (byte)',', (byte)'.' })); }
        }
        public override ValueConstraints ValueConstraints
        {
            // Complex names no bound, table or literal, unlike the range and equality tests used
            // for the coordinates and the no-pores field. Any further checking of the value rests
            // with the Complex test class.
            get { return new ValueConstraints(eValueType.String, new Complex()); }
        }
        public override string Mnemonic
        {
            get { return "FIE"; }
        }
        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }
        public override string ContentDescription
        {
            get { return "Field"; }
        }
        public override uint FieldNumber
        {
            get { return 350; }
        }
        public override uint RecordType
        {
            get { return 9; }
        }
    }

    public class Info_09_350_FME_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get { return new CharacterConstraints(3, 4, new Alphabetic()); }
        }
        public override ValueConstraints ValueConstraints
        {
            // AnsiPelsalioTables2011 resolves through the using static import of
            // AnsiPelsalioTableListing, and the value is tested for membership in its method-code
            // table. The meaning of the two true flags rests with MemberOfTable. The 3 to 4
            // alphabetic characters of CharFormat bound which codes can pass at all.
            get { return new ValueConstraints(eValueType.String, new MemberOfTable<string>(AnsiPelsalioTables2011.TableEfsCodesForMethodsOfFeatureDetection, true, true)); }
        }
        public override string Mnemonic
        {
            get { return "FME"; }
        }
        public override eCondition CondCode
        {
            // Method is Mandatory, like the field list. The vendor, algorithm and examiner parts
            // below are Dependent, and notes and date are Optional.
            get { return eCondition.Mandatory; }
        }
        public override string ContentDescription
        {
            get { return "Method"; }
        }
        public override uint FieldNumber
        {
            get { return 350; }
        }
        public override uint RecordType
        {
            get { return 9; }
        }
    }

    public class Info_09_350_FAV_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            // Vendor, algorithm, surname and given name all use this same 1 to 40 Unicode format
            // with an Opaque test. Each is written out in its own class, so a change to one should
            // be weighed against the others.
            get { return new CharacterConstraints(1, 40, new Unicode()); }
        }
        public override ValueConstraints ValueConstraints
        {
            get { return new ValueConstraints(eValueType.String, new Opaque()); }
        }
        public override string Mnemonic
        {
            get { return "FAV"; }
        }
        public override eCondition CondCode
        {
            // This part is Dependent, like FAL, ESN, EGN and EAF. This class does not record which
            // other part it depends on.
            get { return eCondition.Dependent; }
        }
        public override string ContentDescription
        {
            get { return "Algorithm Vendor"; }
        }
        public override uint FieldNumber
        {
            get { return 350; }
        }
        public override uint RecordType
        {
            get { return 9; }
        }
    }

    public class Info_09_350_FAL_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get { return new CharacterConstraints(1, 40, new Unicode()); }
        }
        public override ValueConstraints ValueConstraints
        {
            get { return new ValueConstraints(eValueType.String, new Opaque()); }
        }
        public override string Mnemonic
        {
            get { return "FAL"; }
        }
        public override eCondition CondCode
        {
            get { return eCondition.Dependent; }
        }
        public override string ContentDescription
        {
            get { return "Algorithm"; }
        }
        public override uint FieldNumber
        {
            get { return 350; }
        }
        public override uint RecordType
        {
            get { return 9; }
        }
    }

    public class Info_09_350_ESN_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get { return new CharacterConstraints(1, 40, new Unicode()); }
        }
        public override ValueConstraints ValueConstraints
        {
            get { return new ValueConstraints(eValueType.String, new Opaque()); }
        }
        public override string Mnemonic
        {
            get { return "ESN"; }
        }
        public override eCondition CondCode
        {
            get { return eCondition.Dependent; }
        }
        public override string ContentDescription
        {
            get { return "Examiner Surname"; }
        }
        public override uint FieldNumber
        {
            get { return 350; }
        }
        public override uint RecordType
        {
            get { return 9; }
        }
    }

    public class Info_09_350_EGN_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get { return new CharacterConstraints(1, 40, new Unicode()); }
        }
        public override ValueConstraints ValueConstraints
        {
            get { return new ValueConstraints(eValueType.String, new Opaque()); }
        }
        public override string Mnemonic
        {
            get { return "EGN"; }
        }
        public override eCondition CondCode
        {
            get { return eCondition.Dependent; }
        }
        public override string ContentDescription
        {
            get { return "Examiner Given Name"; }
        }
        public override uint FieldNumber
        {
            get { return 350; }
        }
        public override uint RecordType
        {
            get { return 9; }
        }
    }

    public class Info_09_350_EAF_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            // Affiliation allows up to 99 Unicode characters, more than the 40 allowed for names
            // and the same limit as notes.
            get { return new CharacterConstraints(1, 99, new Unicode()); }
        }
        public override ValueConstraints ValueConstraints
        {
            get { return new ValueConstraints(eValueType.String, new Opaque()); }
        }
        public override string Mnemonic
        {
            get { return "EAF"; }
        }
        public override eCondition CondCode
        {
            get { return eCondition.Dependent; }
        }
        public override string ContentDescription
        {
            get { return "Examiner Affiliation"; }
        }
        public override uint FieldNumber
        {
            get { return 350; }
        }
        public override uint RecordType
        {
            get { return 9; }
        }
    }

    public class Info_09_350_NTS_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get { return new CharacterConstraints(1, 99, new Unicode()); }
        }
        public override ValueConstraints ValueConstraints
        {
            get { return new ValueConstraints(eValueType.String, new Opaque()); }
        }
        public override string Mnemonic
        {
            get { return "NTS"; }
        }
        public override eCondition CondCode
        {
            // Notes is Optional, and it is the only free-text part of this field that is not
            // marked Dependent.
            get { return eCondition.Optional; }
        }
        public override string ContentDescription
        {
            get { return "Notes"; }
        }
        public override uint FieldNumber
        {
            get { return 350; }
        }
        public override uint RecordType
        {
            get { return 9; }
        }
    }

    public class Info_09_350_EMT_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            // The value must be exactly 15 characters: digits plus the letter Z, passed as a byte.
            // Nothing here fixes where the Z may appear; any rule about positions belongs to the
            // Complex value test.
            get { return new CharacterConstraints(15, 15, new NumericSpecial(new byte[] { (byte)'Z' })); }
        }
        public override ValueConstraints ValueConstraints
        {
            get { return new ValueConstraints(eValueType.String, new Complex()); }
        }
        public override string Mnemonic
        {
            get { return "EMT"; }
        }
        public override eCondition CondCode
        {
            // Because this part is Optional, a record may leave out the date and time while still
            // supplying the Mandatory field list and method.
            get { return eCondition.Optional; }
        }
        public override string ContentDescription
        {
            get { return "Date and Time"; }
        }
        public override uint FieldNumber
        {
            get { return 350; }
        }
        public override uint RecordType
        {
            get { return 9; }
        }
    }
}
