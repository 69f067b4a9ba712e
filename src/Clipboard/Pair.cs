namespace Clipboard
{
    /// <summary>
    /// A tab with the index it had in the main tab control, so it can go back to its place.
    /// </summary>
    internal class Pair<T1, T2>
    {
        public Pair(T1 tab, T2 index)
        {
            Tab = tab;
            Index = index;
        }

        public T1 Tab { get; }

        public T2 Index { get; }
    }
}
