/*
 * Lists the calculator's arithmetic operators, with None as an extra value.
 */
namespace PopupCalculator
{
  public enum OperatorType
  {
    Addition,
    Subtraction,
    Multiplication,
    Division,
    Modulas,
    None
  }
}
