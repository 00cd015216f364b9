/*
 * Validates the alternate segment position field of a type-14 record. Each of its subfields holds
 * a segment code, a count of coordinate pairs, and then alternating horizontal and vertical
 * coordinates. RefineInfoItems replaces the generic items with typed wrappers. It runs at
 * construction and at the start of Test, so the item tests see the typed forms. Test first records
 * the subfield range and a per-subfield count result. Only when the shape holds does it check that
 * each subfield's vertices are unique and run the item tests. Point holds one coordinate pair for
 * that comparison.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.InfoItems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type14.Fields
{
    //=========================================
    [Serializable]
    [XmlInclude(typeof(Field_14_025.Point))]
    [XmlInclude(typeof(Field_14_025.FRAS))]
    [XmlInclude(typeof(NOP))]
    [XmlInclude(typeof(HPO))]
    [XmlInclude(typeof(VPO))]
    public class Field_14_025 : Field
    {
        #region Constructors

        public Field_14_025() { }

        public Field_14_025(Field baseField)
            : base(baseField)
        {
            Name = "Alternate Finger Segment Position(s)";
            Abbreviation = "ASEG";
            Condition = eCondition.Optional;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            // Wrapping happens only if ProperShape already holds, because the refinement indexes
            // items up to the end of each subfield.
            RefineInfoItems();
        }
        #endregion Constructors

        #region Properities

        public override bool ProperShape
        {
            get
            {
                // The shape needs 1 to 5 subfields, each with at least 8 items and an even item
                // count. For example, 8 items means a code, a count and three pairs, while 9 items
                // fails.
                return ((SubFields.Count >= 1 && SubFields.Count <= 5)
                    && (SubFields.Select(sf => sf.InformationItems.Count).All(iiCount => iiCount >= 8 && iiCount % 2 == 0)));
            }
        }
        #endregion Properities

        #region Functions

        private void RefineInfoItems()
        {
            if (!ProperShape)
                return;

            // Index 0 becomes FRAS and index 1 becomes NOP. From index 2 on, even indexes become
            // HPO and odd ones become VPO. With 8 items, indexes 2, 4 and 6 are horizontal and 3,
            // 5 and 7 are vertical.
            foreach (SubField subField in SubFields)
            {
                // Redefine First Info Item
                subField.InformationItems[0] = new FRAS(subField.InformationItems[0]);

                // Redefine Second Info Item
                subField.InformationItems[1] = new NOP(subField.InformationItems[1], 3, 99);

                // Redefine Horizontal and Vertical Coordinates
                for (int i = 2; i < subField.InformationItems.Count; i++)
                    subField.InformationItems[i] = i % 2 != 0 ? (InformationItem)new VPO(subField.InformationItems[i]) : (InformationItem)new HPO(subField.InformationItems[i]);
            }
        }

        public override void Test()
        {
            // Refines again before testing, because the constructor skips wrapping when the shape
            // was invalid at that time.
            RefineInfoItems();

            base.Test();

            // Check Counts
            Results.Add(FieldLevelTests.SubFieldCountRange(this, 1, 5));
            // Runs whatever the shape, so a subfield whose declared pair count disagrees with its
            // items still gets an explicit count result.
            InfoItemCountAllSubfields();

            if (ProperShape)
            {
                // Runs only on a valid shape, which gives the pair loop a complete set of
                // coordinates to read.
                AsegVerticesUnique();

                TestInfoItems();
            }
        }

        /// <summary>
        /// Checks each subfield's declared pair count, taken from the item at index 1, against how
        /// many of its items are present. The result is stored on the subfield, not on the field.
        /// </summary>
        private void InfoItemCountAllSubfields()
        {
            foreach (SubField currentSubField in SubFields)
            {
                InformationItem infoItem = SubFieldUtilities.GetInformationItemAt(currentSubField, 1);
                // A missing or empty count item cannot be converted into a number, so that
                // subfield gets no count result at all.
                if (infoItem == null || ByteUtilities.IsNullOrEmpty(infoItem.Data))
                    continue;

                // Num info items is 2 + 2 * number of (x,y) pairs
                uint informationItemCount = Ascii.ToNumber(infoItem.Data);
                int currentSubFieldInfoItemCount = currentSubField.InformationItems.Count;
                int currentSubFieldInfoItemCountPresent = SubFieldUtilities.CountInfoItemsPresent(currentSubField);

                // Passing needs every item present and the present count equal to 2 + 2 × pairs.
                // With a declared count of 3, eight present items pass. If one of the eight is
                // empty, seven are present and the result is Error.
                eResult result = (currentSubFieldInfoItemCount == currentSubFieldInfoItemCountPresent &&
                  (2 + 2 * informationItemCount) == currentSubFieldInfoItemCountPresent)
                  ? eResult.Ok : eResult.Error;

                // The message reports whichever is larger, the total item count or the present
                // count.
                string message = string.Format("{0} Equals 2 + 2 * number of pairs ({1})",
                    currentSubFieldInfoItemCount > currentSubFieldInfoItemCountPresent ? currentSubFieldInfoItemCount : currentSubFieldInfoItemCountPresent,
                    informationItemCount);

                currentSubField.Results.Add(new Result(eLevel.L1, "14.025-InfoItemCount", result, message));
            }
        }

        /// <summary>
        /// For each subfield, rebuilds the coordinate pairs as Point objects and reports the first
        /// repeated vertex. If there is none, it reports the number of unique vertices.
        /// </summary>
        private void AsegVerticesUnique()
        {
            foreach (SubField currentSubField in SubFields)
            {
                InformationItem infoItem = SubFieldUtilities.GetInformationItemAt(currentSubField, 1);
                if (infoItem == null || ByteUtilities.IsNullOrEmpty(infoItem.Data))
                    continue;

                int currentSubFieldInfoItemCount = currentSubField.InformationItems.Count;

                // This test need not execute if the info items cannot
                // form complete pairs.
                if (currentSubFieldInfoItemCount % 2 != 0)
                    continue;

                List<Point> list = new List<Point>();
                bool duplicateFound = false;

                // Each pass reads a pair: the increment in the body moves i to the vertical item,
                // and the loop's own increment moves it on to the next horizontal item. With 8
                // items, the pairs are (2,3), (4,5) and (6,7).
                for (int i = 2; i < currentSubFieldInfoItemCount; i++)
                {
                    Point newPoint;
                    InformationItem vpo, hpo;
                    hpo = SubFieldUtilities.GetInformationItemAt(currentSubField, i++);
                    vpo = SubFieldUtilities.GetInformationItemAt(currentSubField, i);

                    uint vpoValue = Ascii.ToNumber(vpo.Data);
                    uint hpoValue = Ascii.ToNumber(hpo.Data);


                    newPoint = new Point(hpoValue, vpoValue);


                    // The comparison uses Point.Equals(Point), which compares both coordinates.
                    // FirstOrDefault returns null when no earlier point matches. For pairs
                    // (10,20), (30,40), (10,20), the third pair matches the first.
                    Point existingPoint = list.Where(pt => pt.Equals(newPoint)).FirstOrDefault();
                    if (existingPoint != null)     // Duplicate Found
                    {
                        string message = string.Format("Found Duplicate Vertex ({0},{1})", existingPoint.x, existingPoint.y);
                        currentSubField.Results.Add(new Result(eLevel.L1, "14.025-ASEG Vertices Unique", eResult.Error, message));
                        duplicateFound = true;

                        // Setting i to the count makes the loop test fail after the increment, so
                        // only the first duplicate in a subfield is reported.
                        i = currentSubFieldInfoItemCount; // Break out of loop
                        continue;
                    }
                    else
                        list.Add(newPoint);
                }

                // A subfield with a duplicate already has its Error result, so the Ok summary is
                // skipped for it.
                if (duplicateFound)
                    continue;

                string messageEnd = string.Format("{0} Unique Vertices Found", list.Count());
                currentSubField.Results.Add(new Result(eLevel.L1, "14.025-ASEG Vertices Unique", eResult.Ok, messageEnd));
            }
        }

        #endregion Functions

        #region Records
        //-----------------------------------------
        [Serializable]
        public class FRAS : InformationItem
        {
            #region Constructors

            public FRAS()
            {
            }

            /// <summary>
            /// Takes over the generic item's data, results and parent numbers, so this wrapper can
            /// replace index 0 in place.
            /// </summary>
            public FRAS(IInformationItem item)
            {
                Mnemonic = "FRAS";
                Description = "friction ridge alternate segment position";
                Data = item.Data;
                Results = item.Results;
                ParentRecordType = item.ParentRecordType;
                ParentFieldNumber = item.ParentFieldNumber;
                Condition = eCondition.Mandatory;
            }
            #endregion Constructors

            #region Functions
            public override void Test()
            {
                base.Test();

                // Check Values
                Results.Add(InformationItemLevelTests.CharType(this, eCharType.Numeric));
                Results.Add(InformationItemLevelTests.CharCountRange(this, 1, 2));
                // Allows the range starting at 1 plus 16 and 17. A value such as 14 passes the
                // numeric and length checks but fails here.
                List<uint> validValues = ListUtilities.GetListFromRange(1, 10);
                validValues.Add(16);
                validValues.Add(17);
                Results.Add(InformationItemLevelTests.ValueMemberOf(this, validValues.ToArray()));
            }

            #endregion Functions
        }
        //-----------------------------------------
        [Serializable]
        public class Point
        {
            #region Fields

            private uint horizontal;
            private uint vertical;

            #endregion Fields

            #region Constructors
            public Point() { }

            /// <summary>
            /// Assigns through the private setters. The parameterless constructor leaves both
            /// coordinates at zero.
            /// </summary>
            public Point(uint horizontal, uint vertical)
            {
                this.x = horizontal;
                this.y = vertical;
            }
            #endregion Constructors

            #region Properties

            public uint x
            {
                get { return horizontal; }
                private set { horizontal = value; }
            }

            public uint y
            {
                get { return vertical; }
                private set { vertical = value; }
            }

            #endregion Properties

            #region Functions

            /// <summary>
            /// This overload compares the horizontal and vertical values. It does not override
            /// Object.Equals, so it is used only where both operands are typed as Point, as in the
            /// duplicate search.
            /// </summary>
            public bool Equals(Point p)
            {
                return (x == p.x && y == p.y);
            }

            #endregion Functions
        }

        #endregion Records
    }
}
