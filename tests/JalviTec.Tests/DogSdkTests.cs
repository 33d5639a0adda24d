/*
 * Checks SDK defaults and small types without the network: version 7.3, live and test
 * configurations that share an AES key but not a host, and an account configuration that falls
 * back to the default app id and secret with IsSaas 0. It also checks how the exceptions build
 * their messages and how the ApiModel extensions read Code.
 */
using JalviTec.DogSdk;
using Xunit;

namespace JalviTec.Tests;

public class DogSdkTests
{
    [Fact]
    public void Defaults_VersionAndConfigurations()
    {
        Assert.Equal("7.3", SDKVersion.Max);
        Assert.Equal("7.3", new APIRequest("app", "secret").Version);
        Assert.NotEqual(DogConstants.DefaultApiConfig.HostUrl, DogConstants.DefaultApiConfigTest.HostUrl);
        Assert.Equal(DogConstants.DefaultApiConfig.AesKey, DogConstants.DefaultApiConfigTest.AesKey);
        var account = new DefaultAccountConfiguration(1, "master", "m", "account", "a", "tag", "info", "20240101");
        Assert.Equal((DogConstants.DefaultApiConfig.AppID, DogConstants.DefaultApiConfig.AppSecret, 0), (account.AppID, account.AppSecret, account.IsSaas));
    }

    [Fact]
    public void Errors_CarryCodeAndMessage()
    {
        Assert.Equal("plain", new DogSdkException("plain").Message);
        var coded = new DogSdkException(5, "bad");
        Assert.Equal((5, "bad", "bad"), (coded.ErrorCode, coded.ErrorMsg, coded.Message));

        var dog = new DogExcpetion("D1", "bad");
        // DogExcpetion's Message joins code and message with a colon, while DogSdkException with a
        // numeric code keeps the bare message.
        Assert.Equal(("D1", "bad", "D1:bad"), (dog.Code, dog.Msg, dog.Message));
        Assert.Equal(DogExcpetion.ERROR, new DogExcpetion("bad").Code);
    }

    [Fact]
    public void ApiResponseExtensions_ReadTheCode()
    {
        Assert.True(new ApiModel { Code = "SUCCESS" }.IsSuccess());
        Assert.True(new ApiModel<int> { Code = "ERROR" }.IsError());
        Assert.True(new ApiModel<int> { Code = "EXP" }.IsException());
        Assert.False(new ApiModel<int> { Code = "SUCCESS" }.IsError());
    }
}
