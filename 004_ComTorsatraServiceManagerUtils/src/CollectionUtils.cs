/*
 * Static helpers for collections: emptiness tests, first-element access, order-insensitive list
 * comparison, index search, dictionary lookup with a default, and sorting a dictionary by value.
 * The comparison helpers treat two nulls as equal and a single null as unequal before looking at
 * contents. The List, array and IReadOnlyList overloads of AreIdentical and
 * AreIdenticalWithNullCheck end in the generic IReadOnlyCollection<T> overload, which compares
 * counts and then checks membership.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Utils
{
	public static partial class CollectionUtils
	{
        public static bool IsEmptyOrContainsOnlyOneElement<T>(ICollection<T> collection)
        {
            return collection.Count == 0 || collection.Count == 1;
        }

        // ReSharper disable once InconsistentNaming
        public static T GetFirstElement<T>(this IEnumerable collection)
        {
            var enumerator = collection.GetEnumerator();
            // Unlike the generic overload, this one checks MoveNext and returns default(T) for an
            // empty sequence; the cast throws InvalidCastException when the first element is not a
            // T.
            if (enumerator.MoveNext())
            {
                return (T) enumerator.Current;
            }

            return default(T);
        }

        // ReSharper disable once InconsistentNaming
        public static T GetFirstElement<T>(this IEnumerable<T> collection)
        {
            var enumerator = collection.GetEnumerator();
            enumerator.MoveNext();

            return enumerator.Current;
        }

        // ReSharper disable once InconsistentNaming
        public static bool AllElementsEquals<T>(IEnumerable<T> collection)
		{
            // The sequence is enumerated twice, once here and once by the List copy, so a lazy
            // source runs its query twice; the first element is also compared with itself.
            T firstElement = GetFirstElement(collection);

            return new List<T>(collection).TrueForAll(item => item.Equals(firstElement));
		}

		public static bool IsEmpty<T>(this ICollection<T> collection)
		{
			return collection == null || collection.Count == 0;
		}

	    public static bool IsEmptyCollection(ICollection collection)
	    {
	        return collection == null || collection.Count == 0;
	    }

        public static ICollection<T> ConvertToTypeedCollection<T>(this ICollection<object> collection)
		{
		    ICollection<T> typedCollection = new List<T>(collection.Count);

            // The foreach casts each object to T, so an element of another type throws
            // InvalidCastException partway through.
            foreach (T item in collection)
            {
                typedCollection.Add(item);
            }

		    return typedCollection;
		}

		public static bool AreIdenticalWithNullCheck<T>(IReadOnlyList<T> collection1, IReadOnlyList<T> collection2)
		{
		    if(ReferenceEquals(collection1, collection2))
		    {
		        return true;
		    }

	        if(collection1 == null || collection2 == null)
	        {
	            return false;
	        }

		    return AreIdentical<T>(collection1, collection2);
		}

        public static int FindIndex<T>(this IList<T> list, Predicate<T> match)
        {
            for (int index = 0; index < list.Count; index++)
            {
                if (match(list[index]))
                    return index;
            }
            return -1;
        }

        public static TValue ValueOrDefault<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key)
        {
            // A missing key yields default(TValue), so the caller cannot tell a missing key from a
            // stored default.
            return dictionary.TryGetValue(key, out TValue value) ? value : default(TValue);
        }

        public static bool SequenceEqual<T>(IEnumerable<T> first, IEnumerable<T> second)
        {
            if(first == null && second == null)
            {
                return true;
            }

            if (first == null || second == null)
            {
                return false;
            }

            // This method is not an extension, so the call binds to Enumerable.SequenceEqual,
            // which compares element by element in order with default equality.
            return first.SequenceEqual(second);
        }

		public static bool AreIdentical(IList list1, IList list2)
		{
            if (list1 == null && list2 == null)
            {
                return true;
            }
            if (list1 == null || list2 == null)
            {
                return false;
            }

            if (list1.Count != list2.Count)
            {
                return false;
            }

            // ReSharper disable once LoopCanBeConverted
            // ReSharper disable once ForCanBeConvertedToForeach
            foreach (object item in list1)
            {
                // Only presence is checked and duplicates are not counted: [1, 1, 2] and [1, 2, 2]
                // have equal counts and every item of the first is in the second, so the result is
                // true.
                if(!list2.Contains(item))
                {
                    return false;
                }
            }

            return true;  
		}

		/// <summary>
		/// Compares counts and membership only, as the non-generic overload does.
		/// </summary>
		public static bool AreIdentical<T>(this IReadOnlyCollection<T> collection1, IReadOnlyCollection<T> collection2)
		{
            if (collection1 == null && collection2 == null)
            {
                return true;
            }
            if (collection1 == null || collection2 == null)
            {
                return false;
            }

            if (collection1.Count != collection2.Count)
            {
                return false;
            }

            // IReadOnlyCollection<T> has no Contains of its own, so this is Enumerable.Contains,
            // which uses the collection's ICollection<T>.Contains when it has one.
            return collection1.All(collection2.Contains);
		}

		// Lists and arrays are both IList and IReadOnlyCollection<T>; these pick the generic check.
		public static bool AreIdentical<T>(List<T> list1, List<T> list2)
		{
		    return AreIdentical((IReadOnlyCollection<T>)list1, list2);
		}

		public static bool AreIdentical<T>(T[] array1, T[] array2)
		{
		    return AreIdentical((IReadOnlyCollection<T>)array1, array2);
		}

		public static Dictionary<T,V> SortByValues<T,V>(this IDictionary<T,V> dictionary) where V : IComparable
        {
		    var list = dictionary.Select( pair => new Tuple<T,V>(pair.Key, pair.Value) ).ToList();

            // Ascending by value; List.Sort is not stable, so pairs with equal values keep no
            // guaranteed order.
            list.Sort( (tuple1, tuple2) => tuple1.Item2.CompareTo(tuple2.Item2) );

		    // The keys come from a dictionary and so are unique, so ToDictionary cannot fail on
		    // duplicates; the pairs are added in ascending value order.
		    return list.ToDictionary( tuple => tuple.Item1, tuple => tuple.Item2 );
		}        
	}
}
