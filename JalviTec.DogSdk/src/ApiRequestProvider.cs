/*
 * Sends a signed, optionally AES-encrypted POST request and turns the reply into an ApiModel.
 * Invoke and InvokeNoResult call Send, which builds the body through ToRequestBody and posts it
 * with RestSharp. The RestResponse then goes through ToApiModel and, for typed results,
 * ToApiModelData, which decrypts Data and deserializes it into Content. ApiRequestModel is shared
 * state: each ToRequestBody call overwrites its Content and Sign, while Version, Timestamp and the
 * other fields keep the values they had when the model was built. Any exception thrown by Send or
 * by the conversion is caught and returned as an EXP result with HttpStatus 500.
 */
using JalviTec.Standard;
using System.Collections.Generic;
using JalviTec.Standard.Encrypt.AES;
using JalviTec.Standard.Encrypt;
using JalviTec.Standard.Extensions;
using JalviTec.Standard.Logs;
using RestSharp;


namespace JalviTec.DogSdk
{
    /// <summary>
    /// API请求
    /// </summary>
    public class ApiRequestProvider
    {
        /// <summary>
        /// Builds a fresh APIRequest from the configuration's AppID and AppSecret, so the request
        /// defaults apply, such as MD5 signing with encryption on.
        /// </summary>
        public ApiRequestProvider(APIConfiguration configuration)
            : this(configuration, new APIRequest(configuration.AppID, configuration.AppSecret))
        {

        }

        public ApiRequestProvider(APIConfiguration configuration, APIRequest requestModel)
        {
            this.Configuration = configuration;
            // A null requestModel falls back to the same defaults that the single-argument
            // constructor uses.
            this.ApiRequestModel = requestModel ?? new APIRequest(configuration.AppID, configuration.AppSecret);
        }

        public APIConfiguration Configuration { get; set; }
        public APIRequest ApiRequestModel { get; set; }

        #region 请求接口
        /// <summary>
        /// Only adds a compile-time constraint on TResultData; content is forwarded unchanged to
        /// the object overload.
        /// </summary>
        public ApiModel<TResultData> Invoke<TResultData, TContentObject>(string methodPath, TContentObject content, int timeOutMinutes = 2) where TResultData : APIContentDto
        {
            return this.Invoke<TResultData>(methodPath, content, timeOutMinutes);
        }
        public ApiModel<TResultData> Invoke<TResultData>(string methodPath, object content, int timeOutMinutes = 2)
        {          
            var response = new ApiModel<TResultData>();
            try
            {
                // Any exception from Send or from converting the reply lands in the catch below.
                var rep = this.Send(methodPath, content, timeOutMinutes);
                response = ToApiModelData<TResultData>(rep);
            }
            catch (Exception e)
            { 
                // The catch starts from a new model, so nothing partly filled in the try is
                // returned; Msg carries the exception text.
                response = new ApiModel<TResultData>();
                response.Code = "EXP";
                response.Msg = "请求异常(Exception)："+e.Message;
                response.HttpStatus = 500;
              
            }

            return response;
        }


        /// <summary>
        /// Follows the same flow as Invoke but stops at ToApiModel, so Data is returned as
        /// received, possibly still encrypted, and no typed Content is produced.
        /// </summary>
        public ApiModel InvokeNoResult(string methodPath, object content, int timeOutMinutes = 2)
        {
 
            var response = new ApiModel();
            try
            {
                var rep = this.Send(methodPath, content, timeOutMinutes);
                response = ToApiModel(rep);

            }
            catch (Exception e)
            {
                response = new ApiModel();
                response.Code = "EXP";
                response.Msg = "请求异常(Exception)：" + e.Message;
                response.HttpStatus = 500;

            }

            return response;
        }

        /// <summary>
        /// 发送请求并返回结果
        /// </summary>
        private RestResponse Send(string methodPath, object content, int timeOutMinutes = 2)
        {
            // Correlation ID sent as X-Request-ID and written to the log on failure; for example,
            // AppID a1 gives a1- followed by 32 hex digits, because format N drops the hyphens.
            var requestid = $"{Configuration.AppID}-{Guid.NewGuid().ToString("N")}";
     
            try
            {
                // A new client is created for each call and disposed when the using block exits,
                // after Execute has returned.
                using (var client = new RestClient(Configuration.HostUrl))
                {
                    var request = new RestRequest(methodPath, Method.Post);
                    // timeOutMinutes defaults to 2, which gives a two-minute limit per request.
                    request.Timeout = TimeSpan.FromMinutes(timeOutMinutes);

                    request.AddHeader("X-Request-ID", requestid);
                    // ToRequestBody returns the whole APIRequest envelope as a JSON string, and
                    // AddJsonBody sends that string.
                    var body = ToRequestBody(content);
                    request.AddJsonBody(body);
                    return client.Execute(request, Method.Post);
                }
            }
            catch (Exception ex)
            {
                
                // Logs with the request ID only when a logger instance exists, then rethrows so
                // the caller's catch can build the EXP result.
                LogFactory.Instance?.Error($"狗:请求异常({requestid})",ex);
                throw;
            }
        }
        #endregion

        #region Public Methods
        public string ToBody<T>(T content) where T : APIContentDto
        {
            return this.ToRequestBody(content);
        }

        public string ToRequestBody(object content)
        {
            var strContent = content.ToJsonString();
            string sign = "";
            // Only a SignType of rsa or rsa2, compared through ToLowerEquals, selects RSA; every
            // other value, including the default MD5, uses md5Sign.
            if (this.ApiRequestModel.SignType.ToLowerEquals("rsa") || this.ApiRequestModel.SignType.ToLowerEquals("rsa2"))
            {
                sign = this.rsaSign(strContent);
            }
            else
            {
                sign = this.md5Sign(strContent);
            }
            // The signature is computed over the plain JSON before encryption, so Sign always
            // covers the unencrypted content, even when Content carries ciphertext.
            if (this.ApiRequestModel.IsEncry)
            {
                this.ApiRequestModel.Content = strContent.Encrypt(Configuration.AesKey, Configuration.AesIV);
            }
            else
            {
                this.ApiRequestModel.Content = strContent;
            }

            this.ApiRequestModel.Sign = sign;

            // Serializes the envelope only after Content and Sign are set; each call overwrites
            // both fields on the shared model.
            return this.ApiRequestModel.ToJsonString();
        }


        private string md5Sign(string content)
        {
            // Both signing methods build the same eight fields. AppID comes from Configuration and
            // the other fields come from ApiRequestModel.
            var paramsDic = new Dictionary<string, string>();
            paramsDic["appid"] = this.Configuration.AppID;
            paramsDic["content"] = content;
            paramsDic["version"] = this.ApiRequestModel.Version;
            paramsDic["timestamp"] = this.ApiRequestModel.Timestamp;
            paramsDic["format"] = this.ApiRequestModel.Format;
            paramsDic["charset"] = this.ApiRequestModel.Charset;
            paramsDic["signtype"] = this.ApiRequestModel.SignType;
            paramsDic["encrytype"] = this.ApiRequestModel.EncryType;
            // The AppSecret passed to Md5Sign comes from ApiRequestModel, not from Configuration.
            return SignUtils.Md5Sign(paramsDic, this.ApiRequestModel.AppSecret);
        }

        private string rsaSign(string content)
        {
            var paramsDic = new Dictionary<string, string>();
            paramsDic["appid"] = this.Configuration.AppID;
            paramsDic["content"] = content;
            paramsDic["version"] = this.ApiRequestModel.Version;
            paramsDic["timestamp"] = this.ApiRequestModel.Timestamp;
            paramsDic["format"] = this.ApiRequestModel.Format;
            paramsDic["charset"] = this.ApiRequestModel.Charset;
            paramsDic["signtype"] = this.ApiRequestModel.SignType;
            paramsDic["encrytype"] = this.ApiRequestModel.EncryType;
            // RSA signing also needs PrivateKey_Client from Configuration, plus the request's
            // Charset and SignType.
            return SignUtils.RSASignCharSet(paramsDic, Configuration.PrivateKey_Client, this.ApiRequestModel.AppSecret, this.ApiRequestModel.Charset, this.ApiRequestModel.SignType);
        }


        protected ApiModel<TResultData> ToApiModelData<TResultData>(RestResponse rep)
        {
            return ToApiModelData<TResultData>(ToApiModel(rep));
        }

        protected ApiModel ToApiModel(RestResponse rep)
        {
            // A successful HTTP status only means the body is parsed as an ApiModel; its Code
            // still decides whether the business call succeeded.
            if (rep.IsSuccessful)
            {
                return rep.Content.ToObject<ApiModel>();
            }
            else
            {
                // IsEncry is false so that ToApiModelData will not try to decrypt the raw error
                // body.
                return new ApiModel()
                {
                    IsEncry = false,
                    Code = "ERROR",
                    Msg = "请求异常：" + rep?.ErrorMessage,
                    HttpStatus = (int?)rep?.StatusCode,
                    Data = rep?.Content
                };
            }
        }

        protected ApiModel<TResultData> ToApiModelData<TResultData>(ApiModel apiModel)
        {
            if (apiModel == null)
            {
                // A null model, as when the body deserializes to null, yields a null result, and
                // Invoke returns it as is.
                return null;
            }

            var responseModel = new ApiModel<TResultData>
            {
                Code = apiModel.Code,
                Data = apiModel.Data,
                EncryType = apiModel.EncryType, 
                Extras=apiModel.Extras,
                HttpStatus=apiModel.HttpStatus,
                IsEncry=apiModel.IsEncry,Msg=apiModel.Msg,
                Timestamp = apiModel.Timestamp,
                Version = apiModel.Version,
                Sign= apiModel.Sign
            };
           
           
            var responseData = responseModel.Data;
            // Decrypts only when the reply marks Data as encrypted and Data holds text; blank Data
            // is passed to ToObject unchanged.
            if (responseModel.IsEncry && !string.IsNullOrWhiteSpace(responseModel.Data))
            {
                responseData = responseModel.Data.Descrypt(Configuration.AesKey, Configuration.AesIV);
            }
            // On an ERROR result, Data holds the raw HTTP body and is still parsed as TResultData;
            // if that parse throws, Invoke's catch turns it into EXP.
            responseModel.Content = responseData.ToObject<TResultData>();
            return responseModel;
        }

        #endregion

    }
}
