/*
 * Request payload that adds a Source string to the inherited ActiveDto fields.
 */
using System;

namespace JalviTec.DogSdk.Dtos
{
    [Serializable]
    public class ClearDto: ActiveDto
    {
        public string Source { get; set; }

        public ClearDto()
        {
        }
    }
}
