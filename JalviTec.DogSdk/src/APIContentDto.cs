/*
 * Abstract base required by the constrained Invoke and ToBody overloads.
 */
using System;

namespace JalviTec.DogSdk
{
    [Serializable]
    public abstract class APIContentDto
    {
        protected APIContentDto()
        {

        }
    }
}
