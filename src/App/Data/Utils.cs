using System.Collections;
using System.Collections.Generic;

namespace Alrato.Ff.App.Data
{
    public static class Utils
    {
        /// <summary>The items of an untyped collection as <typeparamref name="T"/> (each item must be one).</summary>
        public static IEnumerable<T> CastEnumerable<T>(IEnumerable source)
        {
            foreach (object item in source)
                yield return (T)item;
        }
    }
}
