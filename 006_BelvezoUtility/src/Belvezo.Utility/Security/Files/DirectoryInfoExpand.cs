/*
 * Declares an empty class with only a parameterless constructor.
 */
namespace Belvezo.Utility.Security.Files
{
    public class DirectoryInfoExpand
    {
        public DirectoryInfoExpand()
        {
        }
    }
}
