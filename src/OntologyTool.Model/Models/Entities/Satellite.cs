/*
 * Satellite types hold a typed value attached to a master record, identified by Lib and Id. The
 * boolean and double variants copy every field from the matching UMKBCoreAPI Fields record in
 * their constructors.
 */
using UMKBCoreAPI.Models.DataBase;

namespace OntologyTool.Model.Models.Entities
{
    public class Satellite
    {
        public ushort Lib { get; set; }
        public uint Id { get; set; }
        public uint MasterId { get; set; }
        public string Field { get; set; }
    }

    public class SatelliteBoolean : Satellite
    {
        public SatelliteBoolean(FieldsBoolean fieldsBoolean)
        {
            Lib = fieldsBoolean.Lib;
            Id = fieldsBoolean.Id;
            MasterId = fieldsBoolean.MasterId;
            Field = fieldsBoolean.Field;
            Value = fieldsBoolean.Value;
        }

        public bool Value { get; set; }
    }

    public class SatelliteDouble : Satellite
    {
        public SatelliteDouble(FieldsDouble fieldsDouble)
        {
            Lib = fieldsDouble.Lib;
            Id = fieldsDouble.Id;
            MasterId = fieldsDouble.MasterId;
            Field = fieldsDouble.Field;
            Value = fieldsDouble.Value;
        }

        public double Value { get; set; }
    }

    /// <summary>
    /// Unlike its siblings, this variant has no copying constructor, so its properties are set one
    /// by one.
    /// </summary>
    public class SatelliteVarchar : Satellite
    {
        public string Value { get; set; }
    }
}
