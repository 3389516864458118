/*
 * Keeps one T per closed generic type, built by the static constructor on first use; GetInstance
 * returns that same object on every call.
 */
namespace Belvezo.Utility.DesignPattern
{
    public class SingletonProvider<T>
    where T : new()
    {
        private static readonly T instance;
        private SingletonProvider()
        {
        }
        public static T GetInstance()
        {
            return instance;
        }

        static SingletonProvider()
        {
            instance = new T();
        }
    }
}
