/*
 * Relation rule kinds, stored as ushort: a concept rule or a right-vertex rule.
 */
namespace OntologyTool.Model
{
    public enum GenericRelationsType : ushort
    {
        ConceptRule = 0,
        RightVertexRule = 1
    }
}
