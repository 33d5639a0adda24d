/*
 * Exposes each remote operation as one method that maps to a fixed POST path through the inherited
 * Invoke, so signing, encryption and error wrapping all come from ApiRequestProvider. Clear alone
 * uses InvokeNoResult and returns no typed content.
 */
using JalviTec.DogSdk.Dtos;

namespace JalviTec.DogSdk.Providers
{
    /// <summary>
    /// 狗接口
    /// </summary>
    public class DogsProvider : ApiRequestProvider
    {
        /// <summary>
        /// Uses the single-argument base constructor, so requests get the default APIRequest
        /// settings.
        /// </summary>
        public DogsProvider(APIConfiguration configuration)
            : base(configuration)
        {

        }


        /// <summary>
        /// 是否测试狗
        /// </summary>
        /// <returns></returns>
        public ApiModel<bool> IsTest()
        {
            // The payload is an anonymous object holding the local current time; Invoke accepts
            // any object and serializes it.
            return this.Invoke<bool>("/Dog/IsTest", new { CurrentTime = DateTime.Now });
        }

        /// <summary>
        /// 激活
        /// </summary>
        /// <param name="activeDto"></param>
        /// <returns></returns>
        public ApiModel<DogResponse> Active(ActiveDto activeDto)
        {
            return this.Invoke<DogResponse>("/Dog/Active", activeDto);
        }

        /// <summary>
        /// 自动激活
        /// </summary>
        /// <param name="autoUpdateDto"></param>
        /// <returns></returns>
        public ApiModel<DogResponse> AutoUpdate(AutoUpdateDto autoUpdateDto)
        {
            return this.Invoke<DogResponse>("/Dog/AutoUpdate", autoUpdateDto);
        }

        public ApiModel<DogResponse> Update(UpdateDogDto updateDogDto)
        {
            return this.Invoke<DogResponse>("/Dog/Update", updateDogDto);
        }

        /// <summary>
        /// The reply's Data is deserialized as a plain string, not as a DogResponse.
        /// </summary>
        public ApiModel<string> Status(DogBaseDto statusDto)
        {
            return this.Invoke<string>("/Dog/Status", statusDto);
        }


        public ApiModel<DogResponse> Verify(VerifyDto dto)
        {
            return this.Invoke<DogResponse>("/Dog/Verify", dto);
        }


        /// <summary>
        /// 清除2.0数据
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public ApiModel Clear(ClearDto dto)
        {
            return this.InvokeNoResult("/Dog/Clear", dto);
        }

    }
}
