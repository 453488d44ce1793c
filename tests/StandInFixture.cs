/*
 * Client, ServerUri and Services can be used only between InitializeAsync and DisposeAsync, which
 * xUnit calls around every test through IAsyncLifetime.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Xunit;
using Zenlelio.WELVIREL.Cmm.CmmService.Rest;
using Zenlelio.WELVIREL.Cmm.CmmService.StandIn;

namespace Zenlelio.WELVIREL.Cmm.CmmService.Tests
{
    /// <summary>
    /// Starts a fresh CMM service stand-in on a free loopback port for each test.
    /// </summary>
    public abstract class StandInTests : IAsyncLifetime
    {
        private WebApplication _Server;

        protected Uri ServerUri { get; private set; }

        protected RestCmmClient Client { get; private set; }

        protected IServiceProvider Services => _Server.Services;

        public async Task InitializeAsync()
        {
            // Port 0 lets the operating system choose a free port, and warning-level logging keeps
            // the test output short.
            _Server = StandInServer.Create(new[] { "--urls", "http://127.0.0.1:0", "--Logging:LogLevel:Default=Warning" });
            await _Server.StartAsync();
            // The bound address is known only after start; the trailing slash makes relative URIs
            // such as "elsewhere/" resolve below it instead of replacing its last segment.
            ServerUri = new Uri(_Server.Urls.Single() + "/");
            Client = new RestCmmClient(ServerUri);
        }

        public async Task DisposeAsync()
        {
            // Disposing stops the server, so the next test cannot see this one's state.
            await _Server.DisposeAsync();
        }
    }
}
