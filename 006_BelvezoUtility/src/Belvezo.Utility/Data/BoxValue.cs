/*
 * Holds a struct value inside a mutable reference object. Implicit conversions let callers pass a
 * plain T where a BoxValue<T> is expected, and read the value back without calling ToValue.
 */
namespace Belvezo.Utility.Data
{
    public  class BoxValue<T> where T : struct
    {
        private T value;

        public BoxValue(T value)
        {
            this.value = value;
        }
        public BoxValue()
        {
        }

        public T ToValue()
        {
            return this.value;
        }
        public void FromValue(T value)
        {
            this.value = value;
        }

        public static implicit operator BoxValue<T>(T value)
        {
            var box = new BoxValue<T>(value);
            return box;
        }
        /// <summary>
        /// A null box throws NullReferenceException here, because the field is read directly.
        /// </summary>
        public static implicit operator T(BoxValue<T> boxValue)
        {
            return boxValue.value;
        }
    }
}
