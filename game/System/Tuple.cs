/*
 * Provides immutable one-, two- and three-item tuple classes in the System namespace. Each stores
 * its items in private fields set only by the constructor and exposes them through read-only
 * properties. The public Equals and GetHashCode overrides and the explicit IComparable.CompareTo
 * each forward to a private overload that takes a non-generic comparer, and each passes the
 * object-typed default comparer. Comparison is lexicographic, item by item; equality requires the
 * other object to be the same closed tuple type with every item equal; hashes fold item hashes by
 * multiplying by 31.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace System
{
    /// <summary>
    /// Only Item1 takes part in ordering, equality and hashing, so two instances holding equal
    /// items are interchangeable as dictionary keys.
    /// </summary>
    [Serializable]
    public class Tuple<T1> : IComparable
    {
        private T1 item1;
        public Tuple(T1 item1)
        {
            this.item1 = item1;
        }

        public T1 Item1
        {
            get { return this.item1; }
        }

        /// <summary>
        /// Implemented explicitly, so it is reached only through an IComparable reference, for
        /// example when a sort falls back to the non-generic comparison.
        /// </summary>
        int IComparable.CompareTo(Object obj)
        {
            return this.CompareTo(obj, Comparer<Object>.Default);
        }

        private int CompareTo(Object other, IComparer comparer)
        {
            // The as cast succeeds only for this exact closed type or a subclass; a Tuple<long>
            // passed to a Tuple<int> is not a match and throws below.
            Tuple<T1> objTuple = other as Tuple<T1>;
            if (objTuple == null)
            {
                // A null argument sorts before any tuple, so this instance compares as greater.
                if (other == null) return 1;
                throw new ArgumentException("other");
            }
            return comparer.Compare(this.item1, objTuple.item1);
        }

        public override bool Equals(Object obj)
        {
            return this.Equals(obj, EqualityComparer<Object>.Default);
        }

        private bool Equals(Object other, IEqualityComparer comparer)
        {
            // Unlike CompareTo, a null or foreign object is not an error here; it simply yields
            // false.
            Tuple<T1> objTuple = other as Tuple<T1>;
            if (objTuple == null)
            {
                return false;
            }
            return comparer.Equals(this.item1, objTuple.item1);
        }

        public override int GetHashCode()
        {
            return this.GetHashCode(EqualityComparer<Object>.Default);
        }

        private int GetHashCode(IEqualityComparer comparer)
        {
            // The default comparer hashes a null item to 0, so a tuple holding null still produces
            // a hash instead of throwing.
            return comparer.GetHashCode(this.item1);
        }

        public override string ToString()
        {
            // String.Format prints a null item as an empty string, so a tuple of null renders as
            // ().
            return string.Format("({0})", this.item1);
        }
    }


    [Serializable]
    public class Tuple<T1, T2> : IComparable
    {
        private T1 item1;
        private T2 item2;
        public Tuple(T1 item1, T2 item2)
        {
            this.item1 = item1;
            this.item2 = item2;
        }

        public T1 Item1
        {
            get { return this.item1; }
        }
        public T2 Item2
        {
            get { return this.item2; }
        }

        int IComparable.CompareTo(Object obj)
        {
            return this.CompareTo(obj, Comparer<Object>.Default);
        }

        private int CompareTo(Object other, IComparer comparer)
        {
            Tuple<T1, T2> objTuple = other as Tuple<T1, T2>;
            if (objTuple == null)
            {
                if (other == null) return 1;
                throw new ArgumentException("other");
            }
            // Item2 decides only when Item1 ties: (1, 9) orders before (2, 0) because the first
            // comparison already returns a negative value.
            int c = comparer.Compare(this.item1, objTuple.item1);
            if (c != 0) return c;
            return comparer.Compare(this.item2, objTuple.item2);
        }

        public override bool Equals(Object obj)
        {
            return this.Equals(obj, EqualityComparer<Object>.Default);
        }

        private bool Equals(Object other, IEqualityComparer comparer)
        {
            Tuple<T1, T2> objTuple = other as Tuple<T1, T2>;
            if (objTuple == null)
            {
                return false;
            }
            return comparer.Equals(this.item1, objTuple.item1) && comparer.Equals(this.item2, objTuple.item2);
        }

        public override int GetHashCode()
        {
            return this.GetHashCode(EqualityComparer<Object>.Default);
        }

        private int GetHashCode(IEqualityComparer comparer)
        {
            int h = comparer.GetHashCode(this.item1);
            // (h << 5) - h equals h * 31; with item hashes 1 and 2 the result is 1 * 31 + 2 = 33,
            // and large values wrap around in the default unchecked context.
            h = (h << 5) - h + comparer.GetHashCode(this.item2);
            return h;
        }

        public override string ToString()
        {
            return string.Format("({0}, {1})", this.item1, this.item2);
        }
    }

    [Serializable]
    public class Tuple<T1, T2, T3> : IComparable
    {
        private T1 item1;
        private T2 item2;
        private T3 item3;
        public Tuple(T1 item1, T2 item2, T3 item3)
        {
            this.item1 = item1;
            this.item2 = item2;
            this.item3 = item3;
        }

        public T1 Item1
        {
            get { return this.item1; }
        }
        public T2 Item2
        {
            get { return this.item2; }
        }
        public T3 Item3
        {
            get { return this.item3; }
        }

        int IComparable.CompareTo(Object obj)
        {
            return this.CompareTo(obj, Comparer<Object>.Default);
        }

        private int CompareTo(Object other, IComparer comparer)
        {
            Tuple<T1, T2, T3> objTuple = other as Tuple<T1, T2, T3>;
            if (objTuple == null)
            {
                if (other == null) return 1;
                throw new ArgumentException("other");
            }
            int c = comparer.Compare(this.item1, objTuple.item1);
            if (c != 0) return c;
            c = comparer.Compare(this.item2, objTuple.item2);
            if (c != 0) return c;
            return comparer.Compare(this.item3, objTuple.item3);
        }

        public override bool Equals(Object obj)
        {
            return this.Equals(obj, EqualityComparer<Object>.Default);
        }

        private bool Equals(Object other, IEqualityComparer comparer)
        {
            Tuple<T1, T2, T3> objTuple = other as Tuple<T1, T2, T3>;
            if (objTuple == null)
            {
                return false;
            }
            // The && chain stops at the first unequal item, so later items are not compared.
            return comparer.Equals(this.item1, objTuple.item1) && comparer.Equals(this.item2, objTuple.item2) && comparer.Equals(this.item3, objTuple.item3);
        }

        public override int GetHashCode()
        {
            return this.GetHashCode(EqualityComparer<Object>.Default);
        }

        private int GetHashCode(IEqualityComparer comparer)
        {
            int h = comparer.GetHashCode(this.item1);
            h = (h << 5) - h + comparer.GetHashCode(this.item2);
            // Same fold extended one step: item hashes 1, 2 and 3 give 33 * 31 + 3 = 1026.
            h = (h << 5) - h + comparer.GetHashCode(this.item3);
            return h;
        }

        public override string ToString()
        {
            return string.Format("({0}, {1}, {2})", this.item1, this.item2, this.item3);
        }
    }
}
