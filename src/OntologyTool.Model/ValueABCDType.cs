/*
 * Type codes for A–D values, starting at one; GetValueByType sends zero or unknown codes to its
 * default case.
 */
namespace OntologyTool.Model
{
    public enum ValueABCDType : ushort
    {
        Rank = 1,
        Float = 2,
        Percent = 3,
        Measure = 4,
        Concept = 5,
        Value = 6,
    }
}
