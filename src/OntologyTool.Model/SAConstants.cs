/*
 * Ulong keys that ConstructValueParams uses to find the A–D group parents in ValueABCD.
 */
namespace OntologyTool.Model
{
    public class SAConstants
    {
        public const ulong ValueAEdge = 5360912;
        public const ulong ValueBEdge = 5370912;
        public const ulong ValueCEdge = 5380912;
        public const ulong ValueDEdge = 5390912;
    }
}
