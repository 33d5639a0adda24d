/*
 * Adds a product tag and product info to the dog number and registration code. UpdateDogDto and
 * VerifyDto both extend it.
 */
using System;

namespace JalviTec.DogSdk.Dtos
{
    [Serializable]
    public class DogDto : DogBaseDto
    {
        /// <summary>
        /// 产品标识
        /// </summary>
        public string ProductTag { get; set; }

        /// <summary>
        /// 产品信息
        /// </summary>
        public string ProductInfo { get; set; }

        public DogDto()
        {
        }
    }
}
