/*
 * Ushort-backed result of matching a right vertex: unsuitable, matched by level, or matched by id.
 */
namespace OntologyTool.Model
{
    public enum RightVertexMatchType : ushort
    {
        NotSuitable = 0,
        LevelRule = 1,
        IdRule = 2
    }
}
