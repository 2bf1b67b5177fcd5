// Stand-in of the UnityScript runtime (UnityScript.Lang), which no registry serves: the dynamic
// Array as far as the scripts in src/ use it.
using System.Collections.Generic;

namespace UnityScript.Lang
{
    public class Array
    {
        private readonly List<object> items = new List<object>();

        public int length { get { return items.Count; } }
        public object this[int index] { get { return items[index]; } }
        public void push(object value) { items.Add(value); }
        public void RemoveAt(int index) { items.RemoveAt(index); }
        public void clear() { items.Clear(); }
    }
}
