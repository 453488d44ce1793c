// Stand-in replacement for an outside library: the common REST client the CMM service client builds on.
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Zenlelio.WELVIREL.PiWeb.Api.Common.Data;

namespace Zenlelio.WELVIREL.PiWeb.Api.Common.Client
{
    public interface IRestClient
    {
    }

    public interface ILoginRequestHandler
    {
    }

    public enum FetchBehavior
    {
        AlwaysFetch
    }

    /// <summary>
    /// Sends requests built by <see cref="RequestBuilder"/> to serverUri + endpoint + the request's relative path.
    /// </summary>
    public class RestClient
    {
        /// <summary>
        /// Null members are left out, since some converters reject JSON null.
        /// </summary>
        public static readonly JsonSerializerSettings SerializerSettings = new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore };

        private readonly HttpClient _HttpClient;

        public RestClient(Uri serverUri, string endpointName, ILoginRequestHandler loginRequestHandler)
        {
            _HttpClient = new HttpClient { BaseAddress = new Uri(serverUri, endpointName) };
        }

        public async Task<T> Request<T>(Func<HttpRequestMessage> requestCreationHandler, CancellationToken cancellationToken)
        {
            using (var response = await Send(requestCreationHandler, cancellationToken).ConfigureAwait(false))
            {
                var json = await response.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                return JsonConvert.DeserializeObject<T>(json, SerializerSettings);
            }
        }

        public async Task Request(Func<HttpRequestMessage> requestCreationHandler, CancellationToken cancellationToken)
        {
            using (await Send(requestCreationHandler, cancellationToken).ConfigureAwait(false))
            {
            }
        }

        public async Task<byte[]> RequestBytes(Func<HttpRequestMessage> requestCreationHandler, CancellationToken cancellationToken)
        {
            using (var response = await Send(requestCreationHandler, cancellationToken).ConfigureAwait(false))
            {
                return await response.Content.ReadAsByteArrayAsync(cancellationToken).ConfigureAwait(false);
            }
        }

        private async Task<HttpResponseMessage> Send(Func<HttpRequestMessage> requestCreationHandler, CancellationToken cancellationToken)
        {
            var response = await _HttpClient.SendAsync(requestCreationHandler(), cancellationToken).ConfigureAwait(false);
            if (response.IsSuccessStatusCode)
                return response;

            using (response)
            {
                var message = await response.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                throw new WrappedServerErrorException(response.StatusCode, message);
            }
        }
    }

    public abstract class CommonRestClientBase
    {
        protected readonly RestClient _RestClient;

        protected CommonRestClientBase(RestClient restClient)
        {
            _RestClient = restClient;
        }
    }

    public static class RequestBuilder
    {
        public static Func<HttpRequestMessage> CreateGet(string relativeUri, params ParameterDefinition[] parameters)
        {
            return Create(HttpMethod.Get, relativeUri, Payload.Empty, parameters);
        }

        public static Func<HttpRequestMessage> CreatePost(string relativeUri, Payload payload, params ParameterDefinition[] parameters)
        {
            return Create(HttpMethod.Post, relativeUri, payload, parameters);
        }

        public static Func<HttpRequestMessage> CreatePut(string relativeUri, Payload payload, params ParameterDefinition[] parameters)
        {
            return Create(HttpMethod.Put, relativeUri, payload, parameters);
        }

        public static Func<HttpRequestMessage> CreateDelete(string relativeUri, params ParameterDefinition[] parameters)
        {
            return Create(HttpMethod.Delete, relativeUri, Payload.Empty, parameters);
        }

        private static Func<HttpRequestMessage> Create(HttpMethod method, string relativeUri, Payload payload, ParameterDefinition[] parameters)
        {
            // The relative path may already carry a query of its own.
            var query = string.Join("&", (parameters ?? Array.Empty<ParameterDefinition>()).Select(p => p.QueryString));
            if (query.Length > 0)
                relativeUri += (relativeUri.Contains('?') ? "&" : "?") + query;

            return () => new HttpRequestMessage(method, new Uri(relativeUri, UriKind.Relative))
            {
                Content = payload.Json == null ? null : new StringContent(payload.Json, Encoding.UTF8, "application/json")
            };
        }
    }

    public sealed class ParameterDefinition
    {
        private ParameterDefinition(string queryString)
        {
            QueryString = queryString;
        }

        internal string QueryString { get; }

        /// <summary>
        /// One query parameter, escaped.
        /// </summary>
        public static ParameterDefinition Create(string name, string value)
        {
            return new ParameterDefinition(Uri.EscapeDataString(name) + "=" + Uri.EscapeDataString(value));
        }
    }

    public sealed class Payload
    {
        public static readonly Payload Empty = new Payload(null);

        private Payload(string json)
        {
            Json = json;
        }

        internal string Json { get; }

        public static Payload Create(object value)
        {
            return new Payload(JsonConvert.SerializeObject(value, RestClient.SerializerSettings));
        }
    }

    public class FeatureMatrix
    {
        public FeatureMatrix(InterfaceVersionRange interfaceVersionRange)
        {
            InterfaceVersionRange = interfaceVersionRange;
        }

        public InterfaceVersionRange InterfaceVersionRange { get; }
    }

    public class WrappedServerErrorException : Exception
    {
        public WrappedServerErrorException(HttpStatusCode statusCode, string message)
            : base($"The server answered {(int)statusCode} ({statusCode}): {message}")
        {
            StatusCode = statusCode;
        }

        public HttpStatusCode StatusCode { get; }
    }
}
