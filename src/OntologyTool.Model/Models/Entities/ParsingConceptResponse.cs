/*
 * Holds the result of a concept-parsing call: an alert plus a list of entries, each with a matched
 * value, its level, library, concept identifiers, score and related flags.
 */
using System.Collections.Generic;

namespace OntologyTool.Model.Models.Entities
{
    public class ParsingConceptResponse
    {
        public UMKBCoreAPI.Models.Api.Responses.Alert Alert { get; set; }
        public List<ParsingConceptResponseEntity> Result { get; set; }
    }

    public class ParsingConceptResponseEntity
    {
        public string Val { get; set; }
        public int Type { get; set; }
        public uint IdLevel { get; set; }
        public string NameLevel { get; set; }
        public ushort Lib { get; set; }
        public int Id { get; set; }
        public uint IndexConcept { get; set; }
        public ulong IdConcept { get; set; }
        public string NameConcept { get; set; }
        public double Chance { get; set; }
        public int Genesis { get; set; }
        public int Proposal { get; set; }
        public ushort Collocation { get; set; }
        /// <summary>
        /// Used and IsValueConcept default to false, so they stay false when a payload omits them.
        /// </summary>
        public bool Used { get; set; } = false;
        public HashSet<int> Namberword { get; set; }
        public bool IsValueConcept { get; set; } = false;
    }
}
