/*
 * Defines six named constants, implicitly numbered 0 through 5 in declaration order.
 */
namespace TALBEVIO
{
    public enum OPIMType
    {
        /// <summary>
        /// Being first, this is 0 and thus default(OPIMType).
        /// </summary>
        MBox,
        VCard,
        Text,
        Directory,
        Info,
        PkgInfo
    }
}
