/*
 * Checks IPageElementList against a List-backed accessor, so every change made through the list
 * can be seen in accessor.Items. Each read, write, insert and removal tested here passes through
 * the accessor. IndexOf returns the first match or -1, and the enumerator reads the count again on
 * each step.
 */
using System.Collections.Generic;
using IDRSNET;
using Xunit;

namespace IDRSNET.Tests
{
    /// <summary>
    /// The accessor a caller hands to IPageElementList: a managed list.
    /// </summary>
    internal sealed class ListAccessor<T> : IObjPtrAccessor<T>
    {
        public readonly List<T> Items = new List<T>();

        public int GetCount() => Items.Count;
        public T GetAt(int iIndex) => Items[iIndex];
        public void SetAt(T value, int iIndex) => Items[iIndex] = value;
        /// <summary>
        /// InsertAt takes the index first, while SetAt takes the value first.
        /// </summary>
        public void InsertAt(int iIndex, T value) => Items.Insert(iIndex, value);
        public void RemoveAt(int iIndex) => Items.RemoveAt(iIndex);
    }

    public class PageElementListTests
    {
        [Fact]
        public void ListWorksThroughItsAccessor()
        {
            var accessor = new ListAccessor<string>();
            var list = new IPageElementList<string>(accessor);

            list.Add("a");
            list.Add("c");
            list.Insert(1, "b");
            Assert.Equal(new[] { "a", "b", "c" }, accessor.Items);
            Assert.Equal(3, list.Count);
            Assert.Equal("b", list[1]);

            list[1] = "B";
            Assert.Equal("B", accessor.Items[1]);
            bool containsC = list.Contains("c");
            Assert.True(containsC);

            var copy = new string[5];
            // CopyTo at 2 writes the three items to indices 2 to 4 and leaves 0 and 1 null.
            list.CopyTo(copy, 2);
            Assert.Equal(new[] { null, null, "a", "B", "c" }, copy);

            var seen = new List<string>();
            foreach (string s in list)
            {
                seen.Add(s);
            }
            Assert.Equal(new[] { "a", "B", "c" }, seen);

            Assert.True(list.Remove("a"));
            // After "a" is removed, the items are B and c, so index 1 is c.
            list.RemoveAt(1);
            Assert.Equal(new[] { "B" }, accessor.Items);

            list.Add("d");
            list.Clear();
            Assert.Empty(accessor.Items);
        }

        [Fact]
        public void IndexOfGivesFirstMatchAndMinusOneWhenAbsent()
        {
            var list = new IPageElementList<string>(new ListAccessor<string>());
            list.Add("x");
            list.Add("y");
            list.Add("y");

            // "y" sits at 1 and at 2, and the first match wins.
            Assert.Equal(1, list.IndexOf("y"));
            Assert.Equal(-1, list.IndexOf("z"));
            bool containsZ = list.Contains("z");
            Assert.False(containsZ);
            Assert.False(list.Remove("z"));
            Assert.Equal(3, list.Count);
        }

        [Fact]
        public void EnumeratorRereadsCountAndResetStartsOver()
        {
            var accessor = new ListAccessor<int>();
            var list = new IPageElementList<int>(accessor);
            list.Add(1);

            using IEnumerator<int> enumerator = list.GetEnumerator();
            Assert.True(enumerator.MoveNext());
            Assert.Equal(1, enumerator.Current);
            Assert.False(enumerator.MoveNext());

            // Reset goes back before the first item, and the 2 added after the Reset is still
            // seen.
            enumerator.Reset();
            list.Add(2);
            Assert.True(enumerator.MoveNext());
            Assert.Equal(1, enumerator.Current);
            Assert.True(enumerator.MoveNext());
            Assert.Equal(2, enumerator.Current);
            // An item added during enumeration still appears, so the count is read on each
            // MoveNext rather than fixed at the start.
            list.Add(3);
            Assert.True(enumerator.MoveNext());
            Assert.Equal(3, enumerator.Current);
            Assert.False(enumerator.MoveNext());
        }
    }
}
