using System.Collections.Generic;

namespace OntologyTool.Model.Models.Entities
{
    /// <summary>
    /// An edge from IdA at LevelA to IdB at LevelB. NumberWords starts as null rather than an empty
    /// set, so callers must check it before adding. Chance stays 0 until a path estimate sets it.
    /// ValueA to ValueD stay null when the edge has no such value.
    /// </summary>
    public class SemanticGraphEdge
    {
        public ulong Id { get; set; }

        public ulong Level { get; set; }

        /// <summary>
        /// Lib is a ulong here, while the vertex and satellite types use a ushort.
        /// </summary>
        public ulong Lib { get; set; }

        public ulong IdA { get; set; }

        public ulong LevelA { get; set; }

        public ulong IdB { get; set; }

        public ulong LevelB { get; set; }

        /// <summary>
        /// A - Type
        /// </summary>
        public double? ValueA { get; set; }

        /// <summary>
        /// B - Range
        /// </summary>
        public double? ValueB { get; set; }

        /// <summary>
        /// C - Scenario
        /// </summary>
        public double? ValueC { get; set; }

        /// <summary>
        /// D - Default
        /// </summary>
        public double? ValueD { get; set; }
        
        /// <summary>
        /// Word PartOfSpeech
        /// </summary>
        public ushort Layer { get; set; }

        /// <summary>
        /// References on Ontology Concepts
        /// </summary>
        public ulong OnthologyId { get; set; }

        /// <summary>
        /// Ontology Concept Name 
        /// </summary>
        public string NameConcept { get; set; }

        /// <summary>
        /// Word Text
        /// </summary>
        public string Val { get; set; }
        
        /// <summary>
        /// Edge weight parameter
        /// </summary>
        public double? Weight { get; set; }
        
        /// <summary>
        /// Weight counter for Kohonen method
        /// </summary>
        public ulong? WeightIndex { get; set; }
        
        /// <summary>
        /// Word number in the sentence
        /// </summary>
        public HashSet<int> NumberWords { get; set; } = null;
        
        /// <summary>
        /// Probability value of an edge when estimating a path
        /// </summary>
        public double Chance { get; set; } = 0;
    }
}
