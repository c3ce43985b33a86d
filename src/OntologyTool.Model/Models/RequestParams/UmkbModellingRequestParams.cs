/*
 * Flattens a semantic graph, given as a list of edge lists, into one JSON request body of
 * modelling entries. The constructor walks every edge in order and builds one ModellingEntity per
 * edge, adding to each edge's Id the count of edges in earlier lists. Layer 0 entries give both
 * endpoints as split ids, while other layers give endpoint A by its offset position in the graph.
 * Both classes serialize property names in snake case, so CsvIdA is sent as csv_id_a.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using OntologyTool.Model.Models.Entities;

namespace OntologyTool.Model.Models.RequestParams
{
    [JsonObject(NamingStrategyType = typeof(Newtonsoft.Json.Serialization.SnakeCaseNamingStrategy))]
    public class UmkbModellingRequestParams
    {
        /// <summary>
        /// Defaults fill the action, model, user, library and cache fields. A null semanticGraph or
        /// a null inner list throws, while an empty graph yields an empty Modeling list.
        /// </summary>
        public UmkbModellingRequestParams(List<List<SemanticGraphEdge>> semanticGraph, string key, string action = "add",
            string model = "bel", string user = "1000885", string lib = "100", bool cache = true)
        {
            Key = key;
            Action = action;
            Model = model;
            User = user;
            Lib = lib;
            Cache = cache;
            Modeling = new List<ModellingEntity>();
            // row holds how many edges the earlier lists contained and is added to every edge id:
            // with a first list of 3 edges, an edge of Id 1 in the second list gets CsvId 4.
            ulong row = 0;
            for (int i = 0; i < semanticGraph.Count; i++)
            {
                foreach (var s in semanticGraph[i])
                {
                    // Layer 0 edges split each endpoint id with % and / by 10000000: IdA
                    // 1230000045 gives IdA "45" and LibA "123". Null values stay null through
                    // ?.ToString().
                    if (s.Layer == 0)
                    {
                        Modeling.Add(new ModellingEntity
                        {
                            CsvId = (row + s.Id).ToString(),
                            Level = s.Level.ToString(),
                            Lib = s.Lib.ToString(),
                            IdA = (s.IdA % 10000000).ToString(),
                            LibA = (s.IdA / 10000000).ToString(),
                            IdB = (s.IdB % 10000000).ToString(),
                            LibB = (s.IdB / 10000000).ToString(),
                            ValueA = s.ValueA?.ToString(),
                            ValueB = s.ValueB?.ToString(),
                            ValueC = s.ValueC?.ToString(),
                            ValueD = s.ValueD?.ToString(),
                        });
                    }
                    else
                    {
                        // For other layers, endpoint A is given as CsvIdA, offset by row like
                        // CsvId, and IdA stays null. LibA is still the quotient of IdA by
                        // 10000000, and endpoint B is split as in layer 0.
                        Modeling.Add(new ModellingEntity
                        {
                            CsvId = (row + s.Id).ToString(),
                            Level = s.Level.ToString(),
                            Lib = s.Lib.ToString(),
                            CsvIdA = (row + s.IdA).ToString(),
                            LibA = (s.IdA / 10000000).ToString(),
                            IdB = (s.IdB % 10000000).ToString(),
                            LibB = (s.IdB / 10000000).ToString(),
                            ValueA = s.ValueA?.ToString(),
                            ValueB = s.ValueB?.ToString(),
                            ValueC = s.ValueC?.ToString(),
                            ValueD = s.ValueD?.ToString(),
                        });
                    }
                }
                // The offset advances only after the whole list, so every edge of one list is
                // offset by the same row.
                row += (ulong)semanticGraph[i].Count;
            }
        }

        public string Key { get; set; }
        public string Action { get; set; }
        public string Model { get; set; }
        public string User { get; set; }
        public string Lib { get; set; }
        public bool Cache { get; set; }
        public List<ModellingEntity> Modeling { get; set; }
    }


    /// <summary>
    /// Properties the constructor doesn't set keep their defaults: null for strings and nullable
    /// shorts, 0 for Sort and Flag, and 3 for Mode.
    /// </summary>
    [JsonObject(NamingStrategyType = typeof(Newtonsoft.Json.Serialization.SnakeCaseNamingStrategy))]
    public class ModellingEntity
    {
        public string Action { get; set; }
        public string User { get; set; }
        public string Lib { get; set; }
        public string Where { get; set; }
        public string CsvId { get; set; }
        public string Id { get; set; }
        public string CsvParentId { get; set; }
        public string ParentId { get; set; }
        public ushort Sort { get; set; }
        public string Level { get; set; }
        public string Code { get; set; }
        public ushort Mode { get; set; } = 3;
        public string CsvIdA { get; set; }
        public string LibA { get; set; }
        public string IdA { get; set; }
        public string CsvIdB { get; set; }
        public string LibB { get; set; }
        public string IdB { get; set; }
        public short Flag { get; set; } = 0;
        public string ValueA { get; set; }
        public string ValueB { get; set; }
        public string ValueC { get; set; }
        public string ValueD { get; set; }
        public string Count { get; set; }
        public string CsvMasterId { get; set; }
        public string MasterId { get; set; }
        public string Lang { get; set; }
        public string Field { get; set; }
        public string Text { get; set; }
        public string Weight { get; set; }
        public string Popularity { get; set; }
        public string Value { get; set; }
        public string SourceId { get; set; }
        public ushort? Row { get; set; }
        public ushort? Column { get; set; }
        public string Type { get; set; }
        public string Value1 { get; set; }
        public string Value2 { get; set; }
        public string Value3 { get; set; }
        public string Value4 { get; set; }
        public string Lib1 { get; set; }
        public string Id1 { get; set; }
        public string Lib2 { get; set; }
        public string Id2 { get; set; }
        public string Fs { get; set; }
        public string UserId { get; set; }
        public string SelfRating { get; set; }
        public string NotConfirmed { get; set; }
        public string Comment { get; set; }
        public string[] StrayField { get; set; }
    }
}
