/*
 * Checks the validation shared by the REST and SOAP CmmDatabaseSynchronizationSettings: Check,
 * AreValid and Verify. RestWith and SoapWith both go through Apply, so both types get the same
 * content with at most one deliberate Fault. Each fault must map to the matching value in each
 * API's own result enum. RestWith is public because MeasurementJobTests uses it to store valid
 * settings on the server.
 */
using System;
using System.Collections.Generic;
using Xunit;
using Zenlelio.WELVIREL.PiWeb.Api.DataService.Rest;
using Zenlelio.WELVIREL.Synchronization;
using RestResult = Zenlelio.WELVIREL.Synchronization.Rest.DatabaseSynchronizationResult;
using RestSettings = Zenlelio.WELVIREL.Cmm.CmmService.Rest.CmmDatabaseSynchronizationSettings;
using SoapResult = Zenlelio.WELVIREL.Synchronization.Soap.DatabaseSynchronizationResult;
using SoapSettings = Zenlelio.WELVIREL.Cmm.CmmService.Soap.CmmDatabaseSynchronizationSettings;

namespace Zenlelio.WELVIREL.Cmm.CmmService.Tests
{
    public class SynchronizationSettingsTests
    {
        /// <summary>
        /// Each member except None names one defect that Apply injects into otherwise valid
        /// settings.
        /// </summary>
        public enum Fault { None, NoDestination, EmptyUrl, EmptyPathRule, DuplicateMapping, RootPart, NoPart }

        /// <summary>
        /// The same instance is assigned as the part in every settings object built here, so
        /// nothing may change it in place.
        /// </summary>
        private static readonly PathInformation SubPart = new PathInformation { Elements = { new PathElement { Value = "Gear" } } };

        /// <summary>
        /// Fills in a valid destination and two attribute mappings, then breaks at most one thing.
        /// The destination and its clearing come in as separate arguments, so the same steps work
        /// on both REST and SOAP settings.
        /// </summary>
        private static void Apply(Fault fault, DatabaseSynchronizationSettings settings, DatabaseSynchronizationConnectionSettings destination, Action clearDestination)
        {
            destination.Url = "http://127.0.0.1:8081/";
            destination.Part = SubPart;
            settings.AttributeMappings.Add(new AttributeMapping { SourceKey = 1, DestinationKey = 10 });
            settings.AttributeMappings.Add(new AttributeMapping { SourceKey = 2, DestinationKey = 20 });
            switch (fault)
            {
                // The callback nulls the Destination property itself; the local destination still
                // refers to the old object, which was filled in first.
                case Fault.NoDestination: clearDestination(); break;
                case Fault.EmptyUrl: destination.Url = ""; break;
                // A rule made only of a space counts as empty.
                case Fault.EmptyPathRule: destination.Path.Add(new PathRule { Value = " " }); break;
                // Points the second mapping at key 10 as well, so two mappings share one
                // destination key.
                case Fault.DuplicateMapping: settings.AttributeMappings[1].DestinationKey = 10; break;
                case Fault.RootPart: destination.Part = new PathInformation(); break;
                case Fault.NoPart: destination.Part = null; break;
            }
        }

        public static RestSettings RestWith(Fault fault)
        {
            var settings = new RestSettings();
            // The lambda captures settings, so Apply can null its Destination.
            Apply(fault, settings, settings.Destination, () => settings.Destination = null);
            return settings;
        }

        private static SoapSettings SoapWith(Fault fault)
        {
            var settings = new SoapSettings();
            Apply(fault, settings, settings.Destination, () => settings.Destination = null);
            return settings;
        }

        /// <summary>
        /// Some faults share a result: a missing destination and an empty URL both give an invalid
        /// URL, and an empty or missing part both give an invalid root.
        /// </summary>
        [Theory]
        [InlineData(Fault.None, RestResult.Success, SoapResult.Ok)]
        [InlineData(Fault.NoDestination, RestResult.DestinationUrlInvalid, SoapResult.InvalidDestinationUrl)]
        [InlineData(Fault.EmptyUrl, RestResult.DestinationUrlInvalid, SoapResult.InvalidDestinationUrl)]
        [InlineData(Fault.EmptyPathRule, RestResult.PathRuleInvalid, SoapResult.InvalidRule)]
        [InlineData(Fault.DuplicateMapping, RestResult.DuplicateDestinationAttributes, SoapResult.DuplicateMappings)]
        [InlineData(Fault.RootPart, RestResult.RootPathInvalid, SoapResult.RootNotAllowed)]
        [InlineData(Fault.NoPart, RestResult.RootPathInvalid, SoapResult.RootNotAllowed)]
        public void Check_ReturnsTheFirstFault(Fault fault, RestResult restResult, SoapResult soapResult)
        {
            var rest = RestSettings.Check(RestWith(fault));
            var soap = SoapSettings.Check(SoapWith(fault));

            Assert.Equal(restResult, rest.Result);
            Assert.Equal(soapResult, soap.Result);
            // An Error is expected exactly when the settings fail.
            Assert.Equal(fault == Fault.None, rest.Error == null);
            Assert.Equal(fault == Fault.None, soap.Error == null);
        }

        [Fact]
        public void Check_AcceptsARootPartBelowPathRules()
        {
            var rest = RestWith(Fault.RootPart);
            // An empty part passes once a path rule is present, so the root check is expected to
            // give way to a path rule; the SOAP case covers a missing part.
            rest.Destination.Path.Add(new PathRule { Value = "{Model}" });
            var soap = SoapWith(Fault.NoPart);
            soap.Destination.Path.Add(new PathRule { Value = "{Model}" });

            Assert.Equal(RestResult.Success, RestSettings.Check(rest).Result);
            Assert.Equal(SoapResult.Ok, SoapSettings.Check(soap).Result);
        }

        [Fact]
        public void Check_OfNullSettings_ReportsMissingSettings()
        {
            var rest = RestSettings.Check(null);
            var soap = SoapSettings.Check(null);

            Assert.Equal(RestResult.ConfigurationMissing, rest.Result);
            Assert.Equal("The global synchronization settings are missing or invalid", rest.Error.Message);
            // With null settings the APIs answer differently, REST with ConfigurationMissing and
            // SOAP with InvalidSettings, but with the same message.
            Assert.Equal(SoapResult.InvalidSettings, soap.Result);
            Assert.Equal("The global synchronization settings are missing or invalid", soap.Error.Message);
        }

        [Fact]
        public void AreValid_FollowsCheck()
        {
            Assert.True(RestWith(Fault.None).AreValid);
            // AreValid must be false whenever Check reports a fault; one fault per API is sampled
            // here.
            Assert.False(RestWith(Fault.DuplicateMapping).AreValid);
            Assert.True(SoapWith(Fault.None).AreValid);
            Assert.False(SoapWith(Fault.EmptyUrl).AreValid);
        }

        [Fact]
        public void Verify_ThrowsForANullSource()
        {
            var rest = RestWith(Fault.None);
            var soap = SoapWith(Fault.None);
            // Valid settings must verify without throwing before Source is cleared.
            rest.Verify();
            soap.Verify();

            rest.Source = null;
            soap.Source = null;

            // Verify throws InvalidOperationException whose message names Source.
            Assert.Contains("Source", Assert.Throws<InvalidOperationException>(() => rest.Verify()).Message);
            Assert.Contains("Source", Assert.Throws<InvalidOperationException>(() => soap.Verify()).Message);
        }
    }
}
