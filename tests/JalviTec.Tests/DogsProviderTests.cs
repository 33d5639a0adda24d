/*
 * Runs DogsProvider over HTTP against one StandInServer shared by the class. It checks each
 * route's refusal, the answer to a wrong app secret, and the result when nothing listens or the
 * host is not a URL. The last test checks FileLogger's level filter on its own file.
 */
using System.Net;
using System.Net.Sockets;
using JalviTec.DogSdk;
using JalviTec.DogSdk.Dtos;
using JalviTec.DogSdk.Providers;
using JalviTec.Standard.Logs;
using LicenceServer;
using Xunit;

namespace JalviTec.Tests;

/// <summary>
/// xUnit shares one instance among this class's tests and disposes it after them.
/// </summary>
public sealed class StandInFixture : IDisposable
{
    public StandInFixture()
    {
        Server = new StandInServer($"http://127.0.0.1:{FreePort()}/");
        Server.Start();
    }

    public StandInServer Server { get; }

    public static int FreePort()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    public void Dispose() => Server.Dispose();
}

public class DogsProviderTests : IClassFixture<StandInFixture>
{
    private readonly StandInFixture _fixture;

    public DogsProviderTests(StandInFixture fixture)
    {
        _fixture = fixture;
    }

    private DogsProvider Provider(string hostUrl = null, string appSecret = null)
    {
        var config = DogConstants.DefaultApiConfigTest;
        config.HostUrl = hostUrl ?? _fixture.Server.Prefix;
        config.AppSecret = appSecret ?? config.AppSecret;
        return new DogsProvider(config);
    }

    /// <summary>
    /// Takes IApiModel so that one check serves the answers of every route, typed or not.
    /// </summary>
    private static void AssertRefused(IApiModel answer)
    {
        Assert.True(answer.IsError());
        Assert.Equal(StandInServer.Refused, answer.Msg);
    }

    private static void AssertRefusedLicence(ApiModel<DogResponse> answer, string dogNo)
    {
        AssertRefused(answer);
        Assert.Equal(dogNo, answer.Content.DogNo);
        Assert.Equal(2, answer.Content.IsStop);
    }

    [Fact]
    public void IsTest_IsRefusedWithFalse()
    {
        var answer = Provider().IsTest();

        AssertRefused(answer);
        // Content alone would be false even if nothing were decoded, so non-empty encrypted Data
        // is checked as well.
        Assert.True(answer.IsEncry && answer.Data.Length > 0);
        Assert.False(answer.Content);
    }

    [Fact]
    public void Active_IsRefused() => AssertRefusedLicence(Provider().Active(new ActiveDto { DogNo = "A-1", RegisterCode = "R" }), "A-1");

    [Fact]
    public void AutoUpdate_IsRefused() => AssertRefusedLicence(Provider().AutoUpdate(new AutoUpdateDto { DogNo = "AU-1", OldUUID = new List<string> { "u" } }), "AU-1");

    [Fact]
    public void Update_IsRefused() => AssertRefusedLicence(Provider().Update(new UpdateDogDto { DogNo = "U-1", IsNeedEncrypt = true }), "U-1");

    [Fact]
    public void Verify_IsRefused() => AssertRefusedLicence(Provider().Verify(new VerifyDto { DogNo = "V-1" }), "V-1");

    [Fact]
    public void Status_IsRefusedWithItsString()
    {
        var answer = Provider().Status(new DogBaseDto { DogNo = "S-1" });

        AssertRefused(answer);
        Assert.Equal(StandInServer.Refused, answer.Content);
    }

    [Fact]
    public void Clear_IsRefused() => AssertRefused(Provider().Clear(new ClearDto { DogNo = "C-1", Source = "test" }));

    [Fact]
    public void OtherAppSecret_GetsTheSignMismatch()
    {
        var answer = Provider(appSecret: "OTHER_SECRET").Verify(new VerifyDto { DogNo = "V-1" });

        Assert.True(answer.IsError());
        Assert.Equal(StandInServer.SignMismatch, answer.Msg);
        Assert.Null(answer.Content);
    }

    [Fact]
    public void NothingListening_AnswersError()
    {
        var provider = Provider($"http://127.0.0.1:{StandInFixture.FreePort()}/");

        // A refused connection comes back as ERROR, whereas a host that is not a URL gives EXP
        // below.
        Assert.True(provider.IsTest().IsError());
        Assert.True(provider.Clear(new ClearDto()).IsError());
    }

    [Fact]
    public void HostUrlNotAUrl_AnswersExpAndLogsTheError()
    {
        var provider = Provider("not a url");

        var answer = provider.Status(new DogBaseDto());

        Assert.True(answer.IsException());
        // Builds the expected text from the runtime's own UriFormatException message, so its
        // wording is not hard-coded.
        Assert.Equal("请求异常(Exception)：" + Assert.Throws<UriFormatException>(() => new Uri("not a url")).Message, answer.Msg);
        Assert.True(provider.Clear(new ClearDto()).IsException());
        // The provider logs to LogFactory's default file, which grows across runs, so the test
        // looks for a matching line rather than counting lines.
        var log = LogFactory.Instance.Configuration;
        Assert.Contains(File.ReadAllLines(Path.Combine(log.FilePath, log.FileName)),
            line => line.Contains("[Error] 狗:请求异常(YOUR_APP_ID-") && line.Contains("UriFormatException"));
    }

    [Fact]
    public async Task FileLogger_WritesOnlyFromMinimumLevel()
    {
        // A fresh temp folder per run means no earlier lines can upset the count of two.
        var config = new LogConfiguration { FilePath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")), MinimumLevel = LogLevel.Warning };
        using (var logger = new FileLogger(config))
        {
            logger.Info("info entry");
            await logger.DebugAsync("debug entry");
            logger.Warning("warning entry");
            await logger.ErrorAsync("error entry", new InvalidOperationException("boom"));
        }

        var lines = File.ReadAllLines(Path.Combine(config.FilePath, config.FileName));
        Assert.Equal(2, lines.Length);
        Assert.Contains("[Warning] warning entry", lines[0]);
        Assert.Contains("[Error] error entry System.InvalidOperationException: boom", lines[1]);
    }
}
