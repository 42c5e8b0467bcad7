/*
 * Moves an item one node up or down in a LinkedList<T>, or inserts after an item, each acting on
 * the first node holding that value as found by Find; the CanMove checks report false for a
 * missing item or one already at that end.
 */
using System.Collections.Generic;

using Com.Torsatra.ServiceManager.General;

namespace Com.Torsatra.ServiceManager.Utils
{
	public static class LinkedListExtensions
	{
		public static bool CanMoveUp<T>(this LinkedList<T> items, T item)
		{
			var node = items.Find(item);
			return CanMoveUp(node);
		}

		public static bool CanMoveDown<T>(this LinkedList<T> items, T item)
		{
			var node = items.Find(item);
			return CanMoveDown(node);
		}

		private static bool CanMoveUp<T>(LinkedListNode<T> node)
		{
			// none-null node with non-null prev
			return node != null && node.Previous != null;
		}

		private static bool CanMoveDown<T>(LinkedListNode<T> node)
		{
			// none-null node with non-null next
			return node != null && node.Next != null;
		}

		public static void MoveUp<T>(this LinkedList<T> items, T item)
		{
			LinkedListNode<T> node = items.Find(item);
			if (!CanMoveUp(node))
			{
				throw new TorsatraException("Can't move item up");
			}

			items.AddBefore(node.Previous, node.Value);
			// The value is re-added as a new node before its predecessor and the old node is
			// removed, so any held reference to the old node becomes detached.
			items.Remove(node);
		}

		public static void MoveDown<T>(this LinkedList<T> items, T item)
		{
			LinkedListNode<T> node = items.Find(item);
			if (!CanMoveDown(node))
			{
				throw new TorsatraException("Can't move item down");
			}

			items.AddAfter(node.Next, node.Value);
			items.Remove(node);
		}

		public static void Insert<T>(this LinkedList<T> items, T prevItem, T newItem)
		{
			LinkedListNode<T> node = items.Find(prevItem);
			if (node != null)
			{
				items.AddAfter(node, newItem);
			}
			else
			{
				// When prevItem is not found, the new item goes to the end.
				items.AddLast(newItem);
			}
		}
	}
}
