/*
 * Adapts Newtonsoft's snake-case naming strategy to a System.Text.Json naming policy, so both
 * serializers produce identical snake_case names; Instance offers one shared object.
 */
using System.Text.Json;
using Newtonsoft.Json.Serialization;

namespace OntologyTool.Model.Extensions
{
    public class SnakeCaseNamingPolicy : JsonNamingPolicy
    {
        private readonly SnakeCaseNamingStrategy _newtonsoftSnakeCaseNamingStrategy = new SnakeCaseNamingStrategy();
        public override string ConvertName(string name)
        {
            // Passing false marks the name as not set explicitly, so the strategy converts it.
            return _newtonsoftSnakeCaseNamingStrategy.GetPropertyName(name, false);
        }

        public static SnakeCaseNamingPolicy Instance { get; } = new ();
    }
}
