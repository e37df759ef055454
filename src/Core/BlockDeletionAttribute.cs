/*
 * Declares an attribute with no data, so only its presence can carry meaning.
 */
namespace Alrato.Ff.Core {
    using System;

    public class BlockDeletionAttribute : Attribute {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BlockDeletionAttribute() {
        }
    }
}
