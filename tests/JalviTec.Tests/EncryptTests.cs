/*
 * Checks that requests are encrypted and signed as the checking side expects: ApiRequestProvider's
 * MD5 body, an RSA2 body, and the setups ToBody rejects. It also checks the string extensions for
 * AES, MD5 and signs. One 2048-bit key pair, made on first use of the class, serves every RSA
 * test.
 */
using System.Security.Cryptography;
using JalviTec.DogSdk;
using JalviTec.DogSdk.Dtos;
using JalviTec.Standard.Api;
using JalviTec.Standard.Encrypt;
using JalviTec.Standard.Encrypt.AES;
using JalviTec.Standard.Exceptions;
using JalviTec.Standard.Extensions;
using Xunit;

namespace JalviTec.Tests;

public class EncryptTests
{
    private static readonly RSA Keys = RSA.Create(2048);
    /// <summary>
    /// Exported as SubjectPublicKeyInfo, the form RSACheckContent imports; private keys are
    /// exported in each test as PKCS#8 or PKCS#1.
    /// </summary>
    private static readonly string PublicKey = Convert.ToBase64String(Keys.ExportSubjectPublicKeyInfo());

    [Fact]
    public void ApiRequestProvider_ToBody_EncryptsContentAndSignsLikeApiRequestModel()
    {
        var config = DogConstants.DefaultApiConfigTest;
        var dto = new ActiveDto { DogNo = "D-1", RegisterCode = "R-1" };

        var request = new ApiRequestProvider(config).ToBody(dto).ToObject<APIRequest>();

        Assert.Equal(dto.ToJsonString(), request.Content.Descrypt(config.AesKey, config.AesIV));
        // Version and Timestamp are copied from the parsed request because both are among the
        // signed fields, so the model rebuilds the same sign.
        var model = new ApiRequestModel(config.AppID, config.AppSecret) { Version = request.Version, Timestamp = request.Timestamp };
        Assert.True(model.Md5CheckSign(dto, request.Sign));
        // Another DogNo changes the signed content, and a null sign gives false rather than an
        // exception.
        Assert.False(model.Md5CheckSign(new ActiveDto { DogNo = "D-2" }, request.Sign));
        Assert.False(model.Md5CheckSign(dto, null));
    }

    [Fact]
    public void ApiRequestModel_ToBody_Rsa2SignsWhatRsa2CheckSignAccepts()
    {
        // Key and IV are 16 ASCII bytes each, exactly an AES-128 key and one block.
        var model = new ApiRequestModel("app", "secret", PublicKey, Convert.ToBase64String(Keys.ExportPkcs8PrivateKey()), "key-16-bytes-abc", "iv-16-bytes-abcd") { SignType = "RSA2" };
        var content = new { DogNo = "D-1" };

        var request = model.ToBody(content).ToObject<APIRequest>();

        Assert.Equal("RSA2", request.SignType);
        Assert.Equal(content.ToJsonString(), AESUtils.Descrypt(request.Content, model.AesKey, model.AesIV));
        Assert.True(model.RSA2CheckSign(content, request.Sign));
        Assert.False(model.RSA2CheckSign(new { DogNo = "D-2" }, request.Sign));
    }

    [Fact]
    public void ApiRequestModel_ToBody_RejectsUnknownSignTypeAndRsa2WithoutPrivateKey()
    {
        Assert.Throws<MessageException>(() => new ApiRequestModel("app", "secret") { SignType = "SHA1" }.ToBody(new { }));
        Assert.Throws<MessageException>(() => new ApiRequestModel("app", "secret") { SignType = "RSA2" }.ToBody(new { }));
        // No built-in AES key: an encrypted body needs the caller's key.
        Assert.Throws<MessageException>(() => new ApiRequestModel("app", "secret").ToBody(new { }));
    }

    [Fact]
    public void EncryptExtenstions_AesRoundTripWithShortKeyAndEmptyIv()
    {
        var cipher = "内容 content".ToAesEncrypt("YOUR_AES_KEY", "");

        Assert.NotEqual("内容 content", cipher);
        Assert.Equal("内容 content", cipher.ToAesDescrypt("YOUR_AES_KEY", ""));
        // Blank text gives an empty string both ways instead of ciphertext or an error.
        Assert.Equal("", " ".ToAesEncrypt());
        Assert.Equal("", "".ToAesDescrypt());
    }

    [Fact]
    public void EncryptExtenstions_Md5AndDictionarySigns()
    {
        Assert.Equal("900150983cd24fb0d6963f7d28e17f72", "abc".ToMd5());
        Assert.Equal("900150983CD24FB0D6963F7D28E17F72", "abc".ToMd5(true));
        Assert.Equal("", " ".ToMd5());
        // Empty values are left out, keys sorted, the secret added at the end.
        var fields = new Dictionary<string, string> { ["b"] = "2", ["a"] = "1", ["c"] = "" };
        Assert.Equal("a=1&b=2&secret=s".ToMd5(), fields.ToMd5Sign("s"));
        Assert.Equal("a=1&b=2&secret=s".ToMd5(), "a=1&b=2&secret=s".ToSign(null, signType: "MD5"));
        // Md5Sign hashes content + secret with nothing between, so this is the hash of a=1&b=2s,
        // not of the &secret= form.
        Assert.Equal(SignUtils.Md5Sign("a=1&b=2", "s"), "a=1&b=2".ToSign("s", signType: "MD5"));
        // ToRsaSign signs the sorted content a=1&b=2 without a secret, and the sign verifies as
        // RSA2, so its hash is SHA-256.
        Assert.True(SignUtils.RSACheckContent("a=1&b=2", fields.ToRsaSign(Convert.ToBase64String(Keys.ExportPkcs8PrivateKey())), PublicKey, "utf-8", "RSA2"));
    }

    [Fact]
    public void EncryptExtenstions_ToSign_TakesPkcs1KeyAndSignTypePicksTheHash()
    {
        var sign = "text".ToSign(Convert.ToBase64String(Keys.ExportRSAPrivateKey()), signType: "RSA");

        Assert.True(SignUtils.RSACheckContent("text", sign, PublicKey, "utf-8", "RSA"));
        // The RSA sign used SHA-1, so checking it as RSA2 with SHA-256 fails; that is how the test
        // sees which hash signType chose.
        Assert.False(SignUtils.RSACheckContent("text", sign, PublicKey, "utf-8", "RSA2"));
    }
}
