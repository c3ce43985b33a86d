/*
 * Checks the model on small hand-built inputs: composite ids split into lib and id and compose
 * back, value records get sorted under their A–D edges with defaults picked out, concepts take
 * their values by type, field rows are copied into satellites, and requests serialize to the
 * expected JSON shapes. ValueVertex builds the shared fixture, filling ValueABCD before
 * ConstructValueParams as the model requires. The JSON tests go through Newtonsoft for the
 * modelling request and through System.Text.Json with the snake-case policy for the tool shapes.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Text.Json;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using OntologyTool.Model.Extensions;
using OntologyTool.Model.Models.Entities;
using OntologyTool.Model.Models.RequestParams;
using UMKBCoreAPI.Models.Api.Responses.Shared;
using UMKBCoreAPI.Models.DataBase;
using Xunit;

namespace OntologyTool.Model.Tests
{
    public class ModelTests
    {
        /// <summary>
        /// The type argument goes into the record's ValueA, and every other field left out stays
        /// zero, or null for the parent.
        /// </summary>
        private static SemanticGraphVertexSeroid Seroid(ulong id, ulong? parentId, decimal type = 0,
            decimal valueB = 0, decimal valueD = 0, ulong idB = 0)
        {
            return new SemanticGraphVertexSeroid(new Plex
                { Id = id, ParentId = parentId, ValueA = type, ValueB = valueB, ValueD = valueD, IdB = idB });
        }

        // A: Rank with a default, B: Measure, C: Float with a default, D: Value; 900 has no parent.
        private static SemanticGraphVertex ValueVertex()
        {
            var vertex = new SemanticGraphVertex(new FieldsBel());
            foreach (var seroid in new[]
                     {
                         Seroid(SAConstants.ValueAEdge, null, (decimal) ValueABCDType.Rank),
                         Seroid(SAConstants.ValueBEdge, null, (decimal) ValueABCDType.Measure),
                         Seroid(SAConstants.ValueCEdge, null, (decimal) ValueABCDType.Float),
                         Seroid(SAConstants.ValueDEdge, null, (decimal) ValueABCDType.Value),
                         Seroid(100, SAConstants.ValueAEdge, valueB: 2, valueD: 1),
                         Seroid(200, SAConstants.ValueBEdge, idB: 30000001),
                         Seroid(300, SAConstants.ValueCEdge, valueB: 7, valueD: 1),
                         Seroid(400, SAConstants.ValueDEdge),
                         Seroid(900, null),
                     })
            {
                vertex.ValueABCD[seroid.UlongId] = seroid;
            }
            vertex.ConstructValueParams();
            return vertex;
        }

        [Fact]
        public void SeroidSplitsCompositeIdsAndComposesThemBack()
        {
            // 1230000045 is 123 * 10000000 + 45, so lib 123 and id 45; IdA 70000008 likewise gives
            // lib 7 and id 8, and the decimal ValueB is read back as a double.
            var seroid = new SemanticGraphVertexSeroid(new Plex { Id = 1230000045, IdA = 70000008, Deep = 2, ValueB = 2.5m });

            Assert.Equal((ushort) 123, seroid.Lib);
            Assert.Equal(45u, seroid.Id);
            Assert.Equal((ushort) 7, seroid.LibA);
            Assert.Equal(8u, seroid.IdA);
            Assert.Equal((ushort) 2, seroid.Deep);
            Assert.Equal(2.5, seroid.ValueB);

            seroid.LibB = 4;
            seroid.IdB = 5;
            // Setting the two parts recomposes the id: 4 * 10000000 + 5 = 40000005.
            Assert.Equal(40000005ul, seroid.UlongIdB);
        }

        [Fact]
        public void ConstructValueParamsSortsValuesUnderTheirEdges()
        {
            var vertex = ValueVertex();

            // Each value lands only under its own edge's list, and 900, which has no parent,
            // appears in none of them.
            Assert.Equal(new ulong[] { 100 }, vertex.ValueA.Keys);
            Assert.Equal(new ulong[] { 200 }, vertex.ValueB.Keys);
            Assert.Equal(new ulong[] { 300 }, vertex.ValueC.Keys);
            Assert.Equal(new ulong[] { 400 }, vertex.ValueD.Keys);
            // The helper left every value's ValueA at zero, so these four numbers are set by
            // ConstructValueParams.
            Assert.Equal(new double[] { 1, 4, 2, 6 },
                new[] { vertex.ValueA[100].ValueA, vertex.ValueB[200].ValueA, vertex.ValueC[300].ValueA, vertex.ValueD[400].ValueA });
            // Seroid 100 is the A default because it carries ValueD 1; nothing under the B edge
            // does, so its default stays 0.
            Assert.Equal(100ul, vertex.DefaultValueA);
            Assert.Equal(0ul, vertex.DefaultValueB);

            // With the B edge missing, an entry whose parent id is zero is not taken for a B value.
            var partial = new SemanticGraphVertex(new FieldsBel());
            partial.ValueABCD[SAConstants.ValueAEdge] = Seroid(SAConstants.ValueAEdge, null, (decimal) ValueABCDType.Rank);
            partial.ValueABCD[500] = Seroid(500, 0);
            partial.ConstructValueParams();
            Assert.Empty(partial.ValueB);
        }

        [Fact]
        public void SetValuesToConceptTakesTheValueByTypeOrTheDefault()
        {
            var vertex = ValueVertex();
            var a = vertex.ValueA;
            var b = vertex.ValueB;
            var c = vertex.ValueC;
            var d = vertex.ValueD;

            // Taking rank value 100 gives ValueA 2 from its ValueB; ValueC falls back to the C
            // default 300, whose ValueB is 7, while B and D, which have no default entry, stay
            // null.
            var rank = vertex.SetValuesToConcept(new SemanticGraphEdge { OnthologyId = 100 }, ref a, ref b, ref c, ref d);
            Assert.Equal(2, rank.ValueA);
            Assert.Null(rank.ValueB);
            Assert.Equal(7, rank.ValueC);
            Assert.Null(rank.ValueD);

            var measure = vertex.SetValuesToConcept(new SemanticGraphEdge { OnthologyId = 200 }, ref a, ref b, ref c, ref d);
            // ValueA is still 2 here because the rank default fills it in, and ValueB comes from
            // the measure entry's IdB.
            Assert.Equal(2, measure.ValueA);
            Assert.Equal(30000001, measure.ValueB);

            var value = vertex.SetValuesToConcept(new SemanticGraphEdge { OnthologyId = 400, Val = "42" }, ref a, ref b, ref c, ref d);
            Assert.Equal(42, value.ValueD);

            var culture = CultureInfo.CurrentCulture;
            // German culture uses a comma as the decimal separator, so this checks that "2.5" is
            // still read as 2.5 whatever the current culture is; finally puts the culture back so
            // later tests are not affected.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                var fraction = vertex.SetValuesToConcept(new SemanticGraphEdge { OnthologyId = 400, Val = "2.5" }, ref a, ref b, ref c, ref d);
                Assert.Equal(2.5, fraction.ValueD);
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }

            // Text that is not a number gives a null ValueD instead of an exception.
            var word = vertex.SetValuesToConcept(new SemanticGraphEdge { OnthologyId = 400, Val = "four" }, ref a, ref b, ref c, ref d);
            Assert.Null(word.ValueD);
        }

        [Fact]
        public void SatellitesCopyFieldRows()
        {
            var boolean = new SatelliteBoolean(new FieldsBoolean { Lib = 1, Id = 2, MasterId = 3, Field = "f", Value = true });
            var number = new SatelliteDouble(new FieldsDouble { Lib = 4, Id = 5, MasterId = 6, Field = "g", Value = 1.5 });

            // Each field of the row is copied into the satellite unchanged.
            Assert.Equal(((ushort) 1, 2u, 3u, "f", true), (boolean.Lib, boolean.Id, boolean.MasterId, boolean.Field, boolean.Value));
            Assert.Equal(((ushort) 4, 5u, 6u, "g", 1.5), (number.Lib, number.Id, number.MasterId, number.Field, number.Value));
        }

        [Fact]
        public void ModellingRequestOffsetsLaterSentencesAndSplitsLayerZeroIds()
        {
            var graph = new List<List<SemanticGraphEdge>>
            {
                new()
                {
                    // This layer-0 edge carries composite ids: 20000005 is written out as id_a 5
                    // with lib_a 2, and 30000006 as id_b 6.
                    new SemanticGraphEdge { Id = 1, Layer = 0, IdA = 20000005, IdB = 30000006, ValueA = 3 },
                    new SemanticGraphEdge { Id = 2, Layer = 1, IdA = 1 },
                },
                new() { new SemanticGraphEdge { Id = 1, Layer = 1, IdA = 1 } },
            };

            var json = JObject.Parse(JsonConvert.SerializeObject(new UmkbModellingRequestParams(graph, "k")));
            // Rows from all the sentences sit in one array, so rows[2] is the single edge of the
            // second sentence.
            var rows = (JArray) json["modeling"];

            Assert.Equal("k", (string) json["key"]);
            Assert.Equal(("1", "5", "2", "6", "3"),
                ((string) rows[0]["csv_id"], (string) rows[0]["id_a"], (string) rows[0]["lib_a"], (string) rows[0]["id_b"], (string) rows[0]["value_a"]));
            // A layer-1 edge points at another row through csv_id_a, while a layer-0 edge like
            // this one gets none.
            Assert.Null((string) rows[0]["csv_id_a"]);
            // In the second sentence both the edge Id 1 and the IdA 1 it points to are shifted by
            // two to 3, so they stay clear of the first sentence's rows.
            Assert.Equal(("3", "3"), ((string) rows[2]["csv_id"], (string) rows[2]["csv_id_a"]));
            Assert.Null((string) rows[2]["id_a"]);
        }

        [Fact]
        public void SnakeCaseNamingPolicyWritesAndReadsShapes()
        {
            var options = new JsonSerializerOptions { PropertyNamingPolicy = SnakeCaseNamingPolicy.Instance };

            var json = System.Text.Json.JsonSerializer.Serialize(new RequestForGetTools { Lib = 5, UlongIds = new() { 7 } }, options);
            // Level is written even at its default 0, and UlongIds becomes ulong_ids.
            Assert.Equal("{\"lib\":5,\"level\":0,\"ulong_ids\":[7]}", json);

            // The same policy maps snake-case keys back onto the Pascal-case properties when
            // reading.
            var response = System.Text.Json.JsonSerializer.Deserialize<ParsingConceptResponse>(
                "{\"result\":[{\"id_concept\":9,\"name_concept\":\"tool\",\"is_value_concept\":true}]}", options);
            Assert.Equal((9ul, "tool", true),
                (response.Result[0].IdConcept, response.Result[0].NameConcept, response.Result[0].IsValueConcept));
        }
    }
}
