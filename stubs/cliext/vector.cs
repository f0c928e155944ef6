// Replacement for the C++/CLI STL/CLR container cliext::vector that the reader's managed mesh
// (clr_Mesh.transforms) hands to the add-in: a growable list, enumerable, and convertible to an array.
using System.Collections;
using System.Collections.Generic;

namespace cliext
{
    public class vector<T> : IEnumerable<T>
    {
        private readonly List<T> items = new List<T>();

        public void push_back(T value)
        {
            items.Add(value);
        }

        public int size()
        {
            return items.Count;
        }

        public T this[int index]
        {
            get { return items[index]; }
        }

        public IEnumerator<T> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// A vector of doubles is read as the double[] the add-in walks (one transform's entries).
        /// </summary>
        public static implicit operator T[](vector<T> v)
        {
            return v.items.ToArray();
        }
    }
}
