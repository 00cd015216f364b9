/*
 * Describes the face image acquisition source field, number 23 with mnemonic PAS, and its two
 * children: a capture source code and a description text. The container's XML constructor makes
 * the code mandatory and then calls Refine. Refine wraps each direct child of the root in its
 * class, drops comments and keeps anything else as an UndefinedElement. Test runs the base checks
 * and then appends one result that links the description text's presence to the code being the
 * string VENDOR. The code class supplies its value descriptions through Info_10_023_PAC_2011,
 * while the description text takes Unicode constraints with arguments 1 and 64 and is tested as an
 * opaque value.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.XML;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.FaceImage.FaceImageAcquisitionSource
{
    /// <summary>
    /// This XmlInclude lets XmlSerializer handle Info_10_023_PAC_2011, the type returned by
    /// ValueDescriptions.
    /// </summary>
    [XmlInclude(typeof(Info_10_023_PAC_2011))]
    public class Type10_CaptureSourceCode_2011 : ValueElement
    {
        public override ValueDescriptions ValueDescriptions
        {
            // A new Info_10_023_PAC_2011 is created on every get, so no single instance is kept
            // between reads.
            get { return new Info_10_023_PAC_2011(); }
        }

        #region Static
        public static readonly Xml_Information Info = new Xml_Information("CaptureSourceCode", Xml_Namespace.Biom);
        #endregion

        #region Constructors

        public Type10_CaptureSourceCode_2011()
            : base()
        {
        }

        /// <summary>
        /// Unlike the description text constructor, this one passes no CharacterConstraints and
        /// sets no field number, mnemonic or cardinality.
        /// </summary>
        public Type10_CaptureSourceCode_2011(XElement root, uint recType)
            : base(root, recType)
        {
        }

        #endregion Constructors
        #region Methods
        public override void Test()
        {
            base.Test();
        }
        #endregion
    }

    /// <summary>
     /// Used to describe the acqusition source using the Acquisition Profile Code.
     /// [Samples: <Biom:CaptureSourceDescriptionText>VENDOR:Seek:Thermal:40250</Biom:CaptureSourceDescriptionText>
     /// <Biom:CaptureSourceDescriptionText s:nil="true"/>]
     /// </summary>
     public class Type10_CaptureSourceDescriptionText : ValueElement
     {
          #region Static
          public static readonly Xml_Information Info = new Xml_Information("CaptureSourceDescriptionText", Xml_Namespace.Biom);
          #endregion
          #region Constructors
          public Type10_CaptureSourceDescriptionText() { }
          public Type10_CaptureSourceDescriptionText(XElement root, uint recType)
              : base(root, recType, new CharacterConstraints(1, 64, new Unicode()))
          {
              // This child shares field 23 with its container. VSD is the mnemonic that the
              // container's VSD-Dependent test name refers to.
              FieldNumber = 23;
              Mnemonic = "VSD";
              CardinalityMin = 0;
              CardinalityMax = 1;
          }

          #endregion
          #region Methods
          public override void Test()
          {
              base.Test();
          }

          public override Result TestValue()
          {
               // The whole text goes to the opaque value test; it is not compared to a range or a
               // table.
               return ValueElementTests.TestOpaqueValue(this);
          }

          #endregion
    }

    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(Type10_CaptureSourceDescriptionText))]
    [XmlInclude(typeof(Type10_CaptureSourceCode_2011))]
    public class Type10_FaceImageAcquisitionSource_2011 : FieldTypeElement
    {
        #region Static
        public static readonly Xml_Information Info = new Xml_Information("FaceImageAcquisitionSource", Xml_Namespace.Biom);
        #endregion

        #region Constructors
        public Type10_FaceImageAcquisitionSource_2011()
            : base()
        {
        }

        public Type10_FaceImageAcquisitionSource_2011(XElement root, uint recType)
            : base(root, recType)
        {
            FieldNumber = 23;
            Mnemonic = "PAS";
            CardinalityMin = 0;
            CardinalityMax = 1;

            // Only the code is required. The description text is optional, and its link to the
            // code is checked separately by TestVsdDependent.
            MandatoryElements = new List<Xml_Information>() { Type10_CaptureSourceCode_2011.Info };
            Refine();
        }
        #endregion

        #region Methods: Public

        /// <summary>
        /// This method instantiates each sub element based on its fully quailified name.
        /// Refining the PELSALIO object allows access to all object elemetns thus reducing
        /// the need to cast objects.
        /// </summary>
        /// <returns></returns>
        public override void Refine()
        {
            // This uses the same matching scheme as the other fields: one entry per child, the
            // first name match wins, comments are skipped and unknown names become
            // UndefinedElement.
            foreach (XElement el in RootNode.Elements())
            {
                if (el.FullyQualifiedName() == Type10_CaptureSourceCode_2011.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type10_CaptureSourceCode_2011(el, RecordType));
                    continue;
                }
                if (el.FullyQualifiedName() == Type10_CaptureSourceDescriptionText.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type10_CaptureSourceDescriptionText(el, RecordType));
                    continue;
                }
                
                if (el.FullyQualifiedName() == SharedConstants.CommentId) continue;
                Elements.Add(new UndefinedElement(el, Info, RecordType));
            }
        }
        public override void Test()
        {
            base.Test();
            // The dependency result is added after base.Test has run, so it follows the base
            // results in Results.
            Results.Add(TestVsdDependent());
        }

          #endregion Methods: Public
          #region Methods: Private

          private Result TestVsdDependent()
          {
               string elementName = TestNameFormat("VSD-Dependent");
               Xml_Information xmlInfo = Type10_CaptureSourceCode_2011.Info;
               Xml_Information mxInfo = Type10_CaptureSourceDescriptionText.Info;

               // The variable mxElement holds the first capture source code element, or null when
               // there is none. The variable mySourcesEl holds every description text element
               // found.
               var mxElement = GetElementsByNameAndType<ValueElement>(xmlInfo, false).FirstOrDefault();
               var mySourcesEl = GetElementsByNameAndType<ValueElement>(mxInfo, false);

               CondElementPresent mySourcesPresent = new CondElementPresent(mxInfo, mySourcesEl, false);
               // The comparison is with the exact string "VENDOR". The meaning of the last
               // argument, false, depends on the CondElementValueCompareString constructor, so it
               // is left as written.
               CondElementValueCompareString myCodeIsVendor = new CondElementValueCompareString(xmlInfo, mxElement, "VENDOR", false);
               // The presence condition is passed first and the VENDOR comparison second, in the
               // if-then order named by TestIfThen.
               return ConditionalTests.TestIfThen(elementName, mySourcesPresent, myCodeIsVendor);
          }
          #endregion Methods: Private

     }
}
