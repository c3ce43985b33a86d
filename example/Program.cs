/*
 * Builds a vertex from the four A–D value edges and the values under them, runs every edge of each
 * sentence through SetValuesToConcept against the vertex's value lists, then prints the sentences
 * as an indented JSON modelling request. ConstructValueParams has to run after every record is in
 * ValueABCD and before the four lists are read.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using OntologyTool.Model;
using OntologyTool.Model.Models.Entities;
using OntologyTool.Model.Models.RequestParams;
using UMKBCoreAPI.Models.Api.Responses.Shared;
using UMKBCoreAPI.Models.DataBase;

// The A-D edges of the SA graph (lib 0) with their value types, and value seroids under them.
var records = new List<Plex>
{
    new() { Id = SAConstants.ValueAEdge, ValueA = (decimal) ValueABCDType.Rank },
    new() { Id = SAConstants.ValueBEdge, ValueA = (decimal) ValueABCDType.Concept },
    new() { Id = SAConstants.ValueCEdge, ValueA = (decimal) ValueABCDType.Percent },
    new() { Id = SAConstants.ValueDEdge, ValueA = (decimal) ValueABCDType.Value },
    new() { Id = 101, ParentId = SAConstants.ValueAEdge, ValueB = 3 },
    new() { Id = 102, ParentId = SAConstants.ValueBEdge, IdB = 20000007 },
    new() { Id = 103, ParentId = SAConstants.ValueCEdge, ValueB = 50, ValueD = 1 },
    new() { Id = 104, ParentId = SAConstants.ValueDEdge },
};

var vertex = new SemanticGraphVertex(new FieldsBel());
foreach (var record in records)
{
    var seroid = new SemanticGraphVertexSeroid(record);
    // Records are keyed by their composite id; for these lib-0 records that is the record Id
    // itself.
    vertex.ValueABCD[seroid.UlongId] = seroid;
}
vertex.ConstructValueParams();

// Two sentences whose edges name the concepts above.
var graph = new List<List<SemanticGraphEdge>>
{
    new()
    {
        new SemanticGraphEdge { Id = 1, Lib = 100, IdA = 1000000101, IdB = 1000000102, OnthologyId = 101 },
        new SemanticGraphEdge { Id = 2, Lib = 100, Layer = 1, IdA = 1, IdB = 1000000104, OnthologyId = 102 },
    },
    new()
    {
        new SemanticGraphEdge { Id = 1, Lib = 100, IdA = 1000000104, IdB = 1000000101, OnthologyId = 104, Val = "12" },
    },
};

var valueA = vertex.ValueA;
var valueB = vertex.ValueB;
var valueC = vertex.ValueC;
var valueD = vertex.ValueD;
foreach (var sentence in graph)
{
    foreach (var edge in sentence)
    {
        // Each edge is matched to a value by its OnthologyId; an entry under the Value edge takes
        // its number from Val, so "12" becomes 12.
        vertex.SetValuesToConcept(edge, ref valueA, ref valueB, ref valueC, ref valueD);
    }
}

// Sentences are flattened into one list of rows, and the second sentence's edge Id 1 is written as
// csv id 3, after the first sentence's two edges.
Console.WriteLine(JsonConvert.SerializeObject(new UmkbModellingRequestParams(graph, "example-key"), Formatting.Indented));
