// Stand-in replacement for an outside library: the data service's data types.
using System;
using System.Collections.Generic;
using Zenlelio.WELVIREL.PiWeb.Api.Common.Client;

namespace Zenlelio.WELVIREL.PiWeb.Api.DataService.Rest
{
    /// <summary>
    /// The comparison an attribute condition applies to an attribute value.
    /// </summary>
    public enum Operation
    {
        Equal,
        NotEqual,
        LessThan,
        LessThanOrEqual,
        GreaterThan,
        GreaterThanOrEqual,
        Like
    }

    public enum InspectionPlanEntity
    {
        Part,
        Characteristic
    }

    public class PathElement
    {
        public InspectionPlanEntity Type { get; set; }

        public string Value { get; set; }
    }

    /// <summary>
    /// A path of parts and characteristics below the root; the root path has no elements.
    /// </summary>
    public class PathInformation
    {
        public List<PathElement> Elements { get; set; } = new List<PathElement>();

        public bool IsRoot => Elements.Count == 0;
    }

    public class AbstractAttributeDefinition
    {
        public ushort Key { get; set; }

        public string Description { get; set; }
    }

    public class Configuration
    {
        public AbstractAttributeDefinition[] AttributeDefinitions { get; set; }
    }

    public class Catalog
    {
        public string Name { get; set; }
    }

    /// <summary>
    /// Which measurements a database synchronization takes.
    /// </summary>
    public class MeasurementFilterAttributes
    {
        /// <summary>
        /// Minus one takes all measurements.
        /// </summary>
        public short LimitResult { get; set; } = -1;

        public Guid[] MeasurementUuids { get; set; }

        public ParameterDefinition[] ToParameterDefinition()
        {
            var result = new List<ParameterDefinition>();
            if (LimitResult >= 0)
                result.Add(ParameterDefinition.Create("limitResult", LimitResult.ToString()));
            if (MeasurementUuids != null && MeasurementUuids.Length > 0)
                result.Add(ParameterDefinition.Create("measurementUuids", string.Join(",", MeasurementUuids)));
            return result.ToArray();
        }
    }
}
