/*
 * Reordering helpers for IList<T> that move an item one place up or down, insert after an item and
 * find its neighbours, locating items through a private IndexOf that throws TorsatraException for
 * an empty list or a missing item. GroupConsecutive splits integers into runs.
 */
using System.Collections.Generic;
using System.Linq;

using Com.Torsatra.ServiceManager.General;

// ReSharper disable once CheckNamespace
namespace Com.Torsatra.ServiceManager.Utils
{
	public static class IListExtensions
	{
		public static void MoveUp<T>(this IList<T> list, T item)
		{
			CheckList(list);

			T prev = list.PrevItem(item);
			list.Remove(item);
			int index = IndexOf(list, prev);
			// Remove shortens the list first, so prev's new index is where item belongs: [a, b, c]
			// with c gives prev b, then [a, b], then insert at 1 to give [a, c, b].
			list.Insert(index, item);
		}

		public static void MoveDown<T>(this IList<T> list, T item)
		{
			CheckList(list);

			T next = list.NextItem(item);
			list.Remove(item);
			// [a, b, c] with a gives next b, then [b, c], then a goes after b: [b, a, c].
			Insert(list, next, item);
		}

		public static bool IsFirst<T>(this IList<T> list, T item)
		{
			CheckListForNull(list);

			return object.Equals(list.First(), item);
		}

		public static bool IsLast<T>(this IList<T> list, T item)
		{
			CheckListForNull(list);

			return object.Equals(list.Last(), item);
		}

		public static void Insert<T>(this IList<T> list, T item, T nextItem)
		{
			int index = IndexOf(list, item);
			list.Insert(index + 1, nextItem);
		}

		public static T PrevItem<T>(this IList<T> list, T item)
		{
			int index = IndexOf(list, item);
			if (index == 0)
			{
				throw new TorsatraException("Cant get prev item for the first item in list");
			}

			return list[index - 1];
		}

		public static T NextItem<T>(this IList<T> list, T item)
		{
			int index = IndexOf(list, item);
			if (index == list.Count - 1)
			{
				throw new TorsatraException("Cant get next item for the last item in list");
			}

			return list[index + 1];
		}

		private static void CheckListForNull<T>(IList<T> list)
		{
			if (list == null)
			{
				throw new System.ArgumentNullException("list");
			}
		}

		private static void CheckList<T>(IList<T> list)
		{
			CheckListForNull(list);
			if(!list.Any())
			{
				throw new TorsatraException("list cant be empty");
			}
		}

		private static int IndexOf<T>(IList<T> list, T item)
		{
			CheckList(list);

			int index = list.IndexOf(item);
			if (index < 0)
			{
				throw new TorsatraException("Cant find item in list");
			}

			return index;
		}

        public static IEnumerable<IEnumerable<int>> GroupConsecutive(this IEnumerable<int> list)
        {
            var temp = new List<int>();
            foreach (var i in list)
            {
                // A value at most one above the last in the run stays in it, so [1, 2, 3, 5, 6, 9]
                // yields [1, 2, 3], [5, 6], [9]; an empty input yields one empty group.
                if (temp.Count == 0 || i - temp.Last() <= 1)
                {
                    temp.Add(i);
                }
                else
                {
                    yield return temp;
                    // A new list is started after each yield, so a group already returned is not
                    // changed later.
                    temp = new List<int>() {i};
                }
            }
            yield return temp;
        }
	}
}
