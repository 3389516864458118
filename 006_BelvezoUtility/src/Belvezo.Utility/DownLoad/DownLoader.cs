/*
 * Declares an empty class with only a parameterless constructor.
 */
namespace Belvezo.Utility.DownLoad
{
    public class DownLoader
    {
        public DownLoader()
        {

        }
        
    }
}
