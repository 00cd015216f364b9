/*
 * Turns the XML nodes of several Type01 transaction fields into trees of typed elements. Each
 * parsing constructor first sets `ValidSubElements` or `MandatoryElements` and then calls
 * `Refine`. `Refine` walks the root node's children: names it recognizes become typed child
 * elements, comment nodes are dropped, and every other node becomes an `UndefinedElement` tagged
 * with the parent's `Info`. Leaf values get their field metadata from the `ValueDescriptions`
 * property, which builds a new object on each read. `CaptureDateBase` picks its description from
 * whichever date form its first child holds.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Common.LeafElements;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type01;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

    namespace Type01_PackageInformationRecord.Transaction.TransactionControlIdentification
    {
        [XmlInclude(typeof(UndefinedRecord.UndefinedElement))]
        [XmlInclude(typeof(Records.Niem.Common.LeafElements.IdentificationID))]
        [XmlInclude(typeof(Records.Niem.Common.LeafElements.IdentificationID))]
        public class Type01_TransactionControlIdentification:
            ValueElement
        {
            /// <summary>
            /// Public parameterless constructor for `XmlSerializer`, which needs one. It does not
            /// call `Refine`, so `Elements` is not filled from XML.
            /// </summary>
            public Type01_TransactionControlIdentification() { }

            public Type01_TransactionControlIdentification(XmlNode root, uint recType):base(root, recType)
            {
                // This must be assigned before `Refine`, because `Refine` tests every child name
                // against this list. With only one entry, any match becomes an `IdentificationID`.
                ValidSubElements = new List<Xml_Information>{Common.LeafElements.IdentificationID.Info};
                Refine();
            }

            /// <summary>
            /// Returns a new description object on each read rather than a cached one.
            /// </summary>
            public override ValueDescriptions ValueDescriptions
            {
                get { return new Info_01_009_TCN_2011 (); }
            }

            /// <summary>
            /// Passed to `UndefinedElement` as the parent identity for unrecognized children.
            /// </summary>
            public static Xml_Information Info = new Xml_Information("TransactionControlIdentification", Xml_Namespace.Biom);

            /// <summary>
            /// Sealed, so the call made from the constructor always runs this body and no derived
            /// override is used.
            /// </summary>
            public override sealed void Refine()
            {
                foreach (XmlNode node in RootNode.ChildNodes)
                {
                    // Exact, case-sensitive string match between the node's name and each allowed
                    // fully qualified name.
                    if (ValidSubElements.Any(vn => vn.FullyQualifiedElementName == node.Name))
                    {
                        Elements.Add(new Records.Niem.Common.LeafElements.IdentificationID(node, RecordType));
                    }
                    else if (node.Name != SharedConstants.CommentId)
                    {
                        Elements.Add(new UndefinedRecord.UndefinedElement(node, Info, RecordType));
                    }
                }
            }
        }
    }

    namespace Type01_PackageInformationRecord.Transaction.TransactionControlReferenceIdentification
    {
        [XmlInclude(typeof(Records.Niem.Common.LeafElements.IdentificationID))]
        [XmlInclude(typeof(Records.Niem.UndefinedRecord.UndefinedElement))]
        public class Type01_TransactionControlReferenceIdentification:
            ValueElement
        {
            public Type01_TransactionControlReferenceIdentification() { }

            public Type01_TransactionControlReferenceIdentification(XmlNode root, uint recType)
                : base(root, recType)
            {
                // Marks this element as optional, occurring at most once (0..1).
                CardinalityMin = 0;
                CardinalityMax = 1;
                ValidSubElements = new List<Xml_Information> { Common.LeafElements.IdentificationID.Info };
                Refine();
            }

            public override ValueDescriptions ValueDescriptions
            {
                get { return new Info_01_010_TCR_2011(); }
            }

            public static Xml_Information Info = new Xml_Information("TransactionControlReferenceIdentification", Xml_Namespace.Biom);

            /// <summary>
            /// Same walk as the control identification: `IdentificationID` children are typed,
            /// comments are skipped, and everything else is wrapped with this class's `Info`.
            /// </summary>
            public override sealed void Refine()
            {
                foreach (XmlNode node in RootNode.ChildNodes)
                {
                    if (ValidSubElements.Any(vn => vn.FullyQualifiedElementName == node.Name))
                    {
                        Elements.Add(new Records.Niem.Common.LeafElements.IdentificationID(node, RecordType));
                    }
                    else if (node.Name != SharedConstants.CommentId)
                    {
                        Elements.Add(new UndefinedRecord.UndefinedElement(node, Info, RecordType));
                    }
                }
            }
        }
    }

    namespace Common.Simple
    {
        /// <summary>
        /// Shared base for date-valued elements whose children are `Date`, `Year` or `YearMonth`.
        /// The value is held to numeric characters through the constraint passed to the base
        /// constructor.
        /// </summary>
        public abstract class LocalDateBase :
            ValueElement
        {
            public LocalDateBase() { }
            /// <summary>
            /// Does not call `Refine`, so each concrete subclass must do so after setting up its
            /// own state.
            /// </summary>
            protected LocalDateBase(XmlNode root, uint recType) : base(root, recType, new CharacterConstraints(1, null, new Numeric()))
            {
                ValidSubElements = new List<Xml_Information> { Date.Info, Year.Info, YearMonth.Info };
                // Lets the value keep leading zeros that the numeric constraint would otherwise
                // reject.
                AllowLeadingZeros = true;
            }

            public override Result TestValue()
            {
                return ValueElementTests.TestLocalDateXml(this, false);
            }

            /// <summary>
            /// Ignores the `testPrefix` argument and always substitutes the `SharedConstants.Niem`
            /// prefix.
            /// </summary>
            public override string TestNameFormat(string testName, string testPrefix = null)
            {
                return base.TestNameFormat(testName, SharedConstants.Niem);
            }
        }

        [XmlInclude(typeof(Info_XX_005_Y_Niem_2011))]
        [XmlInclude(typeof(Records.Niem.UndefinedRecord.UndefinedElement))]
        [XmlInclude(typeof(Info_XX_005_Niem_2011))]
        [XmlInclude(typeof(Info_XX_005_YM_Niem_2011))]
        public class CaptureDateBase :
            LocalDateBase
        {
            public CaptureDateBase() { }
            /// <summary>
            /// `_mnemonic` and `_desc` are set before `ValueDescriptions` is read, because
            /// `SetDependentValues` passes them on. `Refine` has not yet run here, so if `Elements`
            /// is still empty the full-date description supplies `FieldNumber` and `Mnemonic`.
            /// </summary>
            public CaptureDateBase(XmlNode root, uint recType, string mnem, string desc) : base(root, recType)
            {
                _mnemonic = mnem;
                _desc = desc;
                FieldNumber = ValueDescriptions.FieldNumber;
                Mnemonic = ValueDescriptions.Mnemonic;
                // Reassigned here so the list is in place before the `Refine` call that follows.
                ValidSubElements = new List<Xml_Information> { Date.Info, Year.Info, YearMonth.Info };
                Refine();
            }

            /// <summary>
            /// Same as the other constructor, except the field number comes from the caller instead
            /// of from the description.
            /// </summary>
            public CaptureDateBase(XmlNode root, uint recType, string mnem, string desc, uint fldNum) : base(root, recType)
            {
                _mnemonic = mnem;
                _desc = desc;
                FieldNumber = fldNum;
                Mnemonic = ValueDescriptions.Mnemonic;
                ValidSubElements = new List<Xml_Information> { Date.Info, Year.Info, YearMonth.Info };
                Refine();
            }

            /// <summary>
            /// Stored only to be forwarded into whichever description `SetDependentValues` builds.
            /// </summary>
            private readonly string _desc;
            private readonly string _mnemonic;

            /// <summary>
            /// Recomputed on every read from the current first child, so the result can change once
            /// `Refine` has filled `Elements`.
            /// </summary>
            public override ValueDescriptions ValueDescriptions
            {
                get { return this.SetDependentValues(); }
            }

            /// <summary>
            /// Chooses the description by the first child's node name. No children or `Date` gives
            /// the full-date form, `YearMonth` gives the YM form, and any other name gives the
            /// year-only form. That includes `Year` and an unrecognized first child wrapped as an
            /// `UndefinedElement`.
            /// </summary>
            protected ValueDescriptions SetDependentValues()
            {
                var ret = Elements.FirstOrDefault();
                if (ret == null || ret.RootNode.Name == Date.Info.FullyQualifiedElementName)
                {
                    return new Info_XX_005_Niem_2011(RecordType, _mnemonic, _desc);
                }
                if (ret.RootNode.Name == YearMonth.Info.FullyQualifiedElementName)
                {
                    return new Info_XX_005_YM_Niem_2011(RecordType, _mnemonic, _desc);
                }
                return new Info_XX_005_Y_Niem_2011(RecordType, _mnemonic, _desc);
            }

            public static Xml_Information Info = new Xml_Information("CaptureDate", Xml_Namespace.Biom);

            public sealed override void Refine()
            {
                foreach (XmlNode node in RootNode.ChildNodes)
                {
                    if (ValidSubElements.Any(vn => vn.FullyQualifiedElementName == node.Name))
                    {
                        // `SubGroupUtils` decides which of the date leaf types to build for the
                        // matched node.
                        Elements.Add(SubGroupUtils.GetDateSubElement(node, RecordType));
                    }
                    else if (node.Name != SharedConstants.CommentId)
                    {
                        // Uses `CaptureDateBase.Info` as the parent tag, even when called through
                        // a subclass that declares its own `Info`.
                        Elements.Add(new UndefinedRecord.UndefinedElement(node, Info, RecordType));
                    }
                }
            }

            /// <summary>
            /// Runs the base tests first, then appends the date check to the same `Results` list.
            /// </summary>
            public override void Test()
            {
                base.Test();
                Results.Add(TestDate());

            }

            /// <summary>
            /// Virtual, so a derived date element can swap the date check used by `Test`.
            /// </summary>
            protected virtual Result TestDate()
            {
                return ValueElementTests.TestLocalDateXml(this, false);
            }
        }
    }

    namespace Type01_PackageInformationRecord.Transaction.TransactionDate
    {
        [XmlInclude(typeof(Records.Niem.UndefinedRecord.UndefinedElement))]
        [XmlInclude(typeof(Records.Niem.Common.LeafElements.Year))]
        [XmlInclude(typeof(Records.Niem.Common.LeafElements.YearMonth))]
        [XmlInclude(typeof(Records.Niem.Common.LeafElements.Date))]
        public class Type01_TransactionDate :
            Common.Simple.CaptureDateBase
        {
            public Type01_TransactionDate() { }
            /// <summary>
            /// Supplies the "DAT" mnemonic and the "Date" description. The field number comes from
            /// the description chosen by `SetDependentValues`.
            /// </summary>
            public Type01_TransactionDate(XmlNode root, uint recType) : base(root, recType, "DAT", "Date")
            {
            }

            /// <summary>
            /// This static field hides `CaptureDateBase.Info` only when accessed through this type.
            /// The inherited `Refine` still uses the base `Info`.
            /// </summary>
            public static Xml_Information Info = new Xml_Information("TransactionDate", Xml_Namespace.Biom);
        }

    }

    namespace Common.Simple
    {
        [XmlInclude(typeof(Records.Niem.Common.LeafElements.IdentificationID))]
        [XmlInclude(typeof(Records.Niem.UndefinedRecord.UndefinedElement))]
        public class OrganizationIdentificationBase :
            ValueElement
        {
            public OrganizationIdentificationBase() { }
            /// <summary>
            /// Calls `Refine` from this constructor, so derived constructors run their own bodies
            /// only after children are parsed.
            /// </summary>
            public OrganizationIdentificationBase(XmlNode root, uint recType) : base(root, recType)
            {
                ValidSubElements = new List<Xml_Information> {Common.LeafElements.IdentificationID.Info};
                Refine();
            }

            public override ValueDescriptions ValueDescriptions
            {
                // A generic description keyed by record type. Subclasses override it with a
                // field-specific one.
                get { return new Info_XX_004_SRC_2011(RecordType); }
            }

            /// <summary>
            /// Also used by the destination-organization container to recognize this child by name.
            /// </summary>
            public static readonly Xml_Information Info = new Xml_Information("OrganizationIdentification",
                Xml_Namespace.Nc);

            public sealed override void Refine()
            {
                foreach (XmlNode node in RootNode.ChildNodes)
                {
                    if (ValidSubElements.Any(vn => vn.FullyQualifiedElementName == node.Name))
                    {
                        Elements.Add(new Records.Niem.Common.LeafElements.IdentificationID(node, RecordType));
                    }
                    else if (node.Name != SharedConstants.CommentId)
                    {
                        Elements.Add(new UndefinedRecord.UndefinedElement(node, Info, RecordType));
                    }
                }
            }
        }
    }

    namespace Type01_PackageInformationRecord.Transaction.TransactionDestinationOrganization.OrganizationIdentification
    {
        public class Type01_OrganizationIdentificationDest :
            Common.Simple.OrganizationIdentificationBase
        {
            public Type01_OrganizationIdentificationDest() { }
            public Type01_OrganizationIdentificationDest(XmlNode root, uint recType)
                : base(root, recType) { }

            public override ValueDescriptions ValueDescriptions
            {
                // Replaces the generic organization description with the destination-specific one.
                // The child parsing inherited from the base is unchanged.
                get { return new Info_01_007_DAI_2011(); }
            }
        }
    }

    namespace Common.Simple
    {
        /// <summary>
        /// A value leaf with no sub-element list and no `Refine` call, so its child nodes are not
        /// turned into `Elements` here.
        /// </summary>
        public class OrganizationNameBase :
            ValueElement
        {
            public OrganizationNameBase() { }
            /// <summary>
            /// Optional, at most one occurrence (0..1).
            /// </summary>
            public OrganizationNameBase(XmlNode root, uint recType)
                : base(root, recType)
            {
                CardinalityMin = 0;
                CardinalityMax = 1;
            }

            public override ValueDescriptions ValueDescriptions
            {
                get { return new Info_XX_993_SAN_2011(RecordType); }
            }


            public static Xml_Information Info = new Xml_Information("OrganizationName", Xml_Namespace.Nc);
        }

    }

    namespace Type01_PackageInformationRecord.Transaction.TransactionDestinationOrganization.OrganizationName
    {
        public class Type01_OrganizationNameDest :
            Common.Simple.OrganizationNameBase
        {
            public Type01_OrganizationNameDest() { }
            public Type01_OrganizationNameDest(XmlNode root, uint recType)
                : base(root, recType)
            {
                CardinalityMin = 0;
                CardinalityMax = 1;
            }

            public override ValueDescriptions ValueDescriptions
            {
                // Destination-specific description in place of the record-type-keyed generic one.
                get { return new Info_01_017_DAN_2011(); }
            }
        }
    }

    namespace Type01_PackageInformationRecord.Transaction.TransactionDestinationOrganization
    {
        /// <summary>
        /// The container's possible children are registered with `XmlInclude` so `XmlSerializer`
        /// knows their runtime types.
        /// </summary>
        [XmlInclude(typeof(Common.Simple.OrganizationIdentificationBase))]
        [XmlInclude(typeof(OrganizationIdentification.Type01_OrganizationIdentificationDest))]
        [XmlInclude(typeof(OrganizationName.Type01_OrganizationNameDest))]
        [XmlInclude(typeof(UndefinedRecord.UndefinedElement))]
        [XmlInclude(typeof(OrganizationIdentification.Type01_OrganizationIdentificationDest))]
        public class Type01_TransactionDestinationOrganization :
            Classes.Niem.ElementTypes.ContainerElement
        {
            public Type01_TransactionDestinationOrganization() { }
            /// <summary>
            /// Only the organization identification is mandatory. The organization name is accepted
            /// by `Refine` but is optional.
            /// </summary>
            public Type01_TransactionDestinationOrganization(XmlNode root, uint recType) : base(root, recType)
            {
                MandatoryElements = new List<Xml_Information> { Common.Simple.OrganizationIdentificationBase.Info };
                Refine();
            }

            /// <summary>
            /// Dispatches by node name rather than through `ValidSubElements`. For example,
            /// children `OrganizationIdentification`, `OrganizationName` and a comment yield two
            /// elements. Repeated children are each added, and no duplicates are removed here.
            /// </summary>
            public override sealed void Refine()
            {
                foreach (XmlNode node in RootNode.ChildNodes)
                {
                    // Compares against the base class's fully qualified name but builds the
                    // destination-specific subclass.
                    if(node.Name == Common.Simple.OrganizationIdentificationBase.Info.FullyQualifiedElementName)
                    {
                        Elements.Add(new OrganizationIdentification.Type01_OrganizationIdentificationDest(node, RecordType));
                    }
                    else if (node.Name == Common.Simple.OrganizationNameBase.Info.FullyQualifiedElementName)
                    {
                        Elements.Add(new OrganizationName.Type01_OrganizationNameDest(node, RecordType));
                    }
                    else if (node.Name != SharedConstants.CommentId)
                    {
                        Elements.Add(new UndefinedRecord.UndefinedElement(node, Info, RecordType));
                    }
                }
            }
            /// <summary>
            /// A static initializer, so it is set before any instance runs `Refine`, even though it
            /// is declared below it.
            /// </summary>
            public static Xml_Information Info = new Xml_Information("TransactionDestinationOrganization", Xml_Namespace.Biom);
        }
    }
}
