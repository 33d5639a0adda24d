// Stand-in for the licence core server, which can't be had here: it always refuses.
// It checks the MD5 sign of each POST under /Dog/ with DogConstants.DefaultApiConfigTest's AppSecret
// and answers Code "ERROR"; its Data (AES-encrypted with that configuration's key and IV) holds what
// the route's caller types it as, with IsStop 2 for a licence. No route ever answers SUCCESS.
using System.Net;
using System.Text;
using JalviTec;
using JalviTec.DogSdk;
using JalviTec.DogSdk.Dtos;
using JalviTec.Standard.Encrypt;
using JalviTec.Standard.Encrypt.AES;

namespace LicenceServer;

public sealed class StandInServer : IDisposable
{
    public const string Refused = "The licence is refused (licence server stand-in).";
    public const string SignMismatch = "The sign does not match.";

    private readonly HttpListener _listener = new HttpListener();
    private readonly APIConfiguration _config = DogConstants.DefaultApiConfigTest;

    public StandInServer(string prefix)
    {
        Prefix = prefix;
        _listener.Prefixes.Add(prefix);
    }

    public string Prefix { get; }

    public void Start()
    {
        _listener.Start();
        Task.Run(Loop);
    }

    private async Task Loop()
    {
        while (_listener.IsListening)
        {
            HttpListenerContext context;
            try
            {
                context = await _listener.GetContextAsync();
            }
            catch (Exception) when (!_listener.IsListening)
            {
                return;
            }
            Handle(context);
        }
    }

    private void Handle(HttpListenerContext context)
    {
        using var response = context.Response;
        var path = context.Request.Url!.AbsolutePath;
        if (context.Request.HttpMethod != "POST" || !path.StartsWith("/Dog/"))
        {
            response.StatusCode = 404;
            return;
        }
        string body;
        using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
        {
            body = reader.ReadToEnd();
        }
        byte[] bytes;
        try
        {
            bytes = Encoding.UTF8.GetBytes(Answer(path.Substring("/Dog/".Length), body).ToJsonString());
        }
        catch (Exception)
        {
            // A body that is not a readable APIRequest.
            response.StatusCode = 400;
            return;
        }
        response.ContentType = "application/json";
        response.OutputStream.Write(bytes);
    }

    private ApiModel Answer(string route, string body)
    {
        var request = body.ToObject<APIRequest>();
        var content = request.IsEncry ? request.Content.Descrypt(_config.AesKey, _config.AesIV) : request.Content;
        var fields = new Dictionary<string, string>
        {
            ["appid"] = request.AppID,
            ["content"] = content,
            ["version"] = request.Version,
            ["timestamp"] = request.Timestamp,
            ["format"] = request.Format,
            ["charset"] = request.Charset,
            ["signtype"] = request.SignType,
            ["encrytype"] = request.EncryType
        };
        if (SignUtils.Md5Sign(fields, _config.AppSecret) != request.Sign)
        {
            return new ApiModel { Code = "ERROR", Msg = SignMismatch };
        }
        var data = route switch
        {
            "IsTest" => false.ToJsonString(),
            "Status" => Refused.ToJsonString(),
            "Active" or "AutoUpdate" or "Update" or "Verify" => new DogResponse
            {
                DogNo = content.ToObject<DogBaseDto>()?.DogNo,
                IsStop = 2,
                StopReason = Refused
            }.ToJsonString(),
            _ => null
        };
        return new ApiModel
        {
            Code = "ERROR",
            Msg = Refused,
            IsEncry = true,
            Data = data?.Encrypt(_config.AesKey, _config.AesIV)
        };
    }

    public void Dispose()
    {
        _listener.Close();
    }
}
