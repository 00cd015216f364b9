/*
 * Holds one point to be drawn: integer X and Y in a chosen coordinate system, a field name and
 * index, plus the colour, shape and optional angle to draw it with.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

public class AnnotatedPoint {
  public AnnotatedPoint() {
  }

  /// <summary>
  /// Copies every argument straight into its property without checks; the angle stays null unless
  /// given.
  /// </summary>
  public AnnotatedPoint(string fieldName,
               uint index,
               int x,
               int y,
               eCoordinateSystem coordinateSystem,
               eColor color,
               eShape shape,
               int? angle = null) {
    FieldName = fieldName;
    Index = index;
    X = x;
    Y = y;
    CoordinateSystem = coordinateSystem;
    DrawColor = color;
    Shape = shape;
    Angle = angle;
  }

  public int? Angle { get; set; }

  public eCoordinateSystem CoordinateSystem { get; set; }

  public eColor DrawColor { get; set; }

  public string? FieldName { get; set; }

  public uint Index { get; set; }

  public eShape Shape { get; set; }

  public int X { get; set; }
  public int Y { get; set; }
}
