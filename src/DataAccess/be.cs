namespace SyneRex.DataAccess
{
    /// <summary>
    /// A value paired with the number it is sorted by.
    /// </summary>
    public class be<T1, T2>
    {
        public be(T1 item, T2 vNum)
        {
            this.item = item;
            this.vNum = vNum;
        }

        public T1 item { get; }
        public T2 vNum { get; }
    }
}
