/*
 * Serializable payload that adds a dog number and a registration code to APIContentDto; DogDto
 * builds on it.
 */
using System;

namespace JalviTec.DogSdk.Dtos
{
    [Serializable]
    public class DogBaseDto : APIContentDto
    {
        /// <summary>
        /// 全局唯一，集团下库统一编码，80位，并以中划线开始
        /// </summary>
        public string DogNo { get; set; }

        /// <summary>
        /// 注册码
        /// </summary>
        public string RegisterCode { get; set; }

        public DogBaseDto()
        {
        }
    }
}
