/*
 * Keeps what a database synchronization carries from one run to the next: when it last ran, the
 * destination part, and a map of measurement ids keyed by source id. The map starts empty and
 * LastSyncRun starts at DateTime.MinValue.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Zenlelio.WELVIREL.Cmm.CmmService
{
	public class DatabaseSynchronizationMeasurementMapping
	{
		public Guid DestinationId { get; set; }
		public Guid SourceId { get; set; }
	}

	public class DatabaseSynchronizationState
	{
		[DataMember(Name = "lastSyncRun")]
		public DateTime LastSyncRun { get; set; }

		[DataMember(Name = "part")]
		public Guid DestinationPartUuid { get; set; }

		[DataMember(Name = "measurementUuidMapping")]
		public Dictionary<Guid /*sourceId>*/, Guid /*destinationId>*/> MeasurementUuidMapping { get; private set; }

		public DatabaseSynchronizationState()
		{
			LastSyncRun = DateTime.MinValue;
			MeasurementUuidMapping = new Dictionary<Guid, Guid>();
		}
	}
}
