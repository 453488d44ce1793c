// Stand-in for the CMM service, which drives a desktop reporting application and is not rebuilt here.
// Start: dotnet run --project stubs/CmmServiceStandIn -- --urls http://127.0.0.1:5080
Zenlelio.WELVIREL.Cmm.CmmService.StandIn.StandInServer.Create(args).Run();
