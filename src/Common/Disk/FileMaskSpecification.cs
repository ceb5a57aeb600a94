/*
 * Tells Disk.CopyDirectory how to use its regular-expression mask: copy only the file names that
 * match it, or only those that do not.
 */
namespace TalriRix.Library.Common.Disk
{
    public enum FileMaskSpecification
    {
        IncludeMask,
        ExcludeMask
    }
}
