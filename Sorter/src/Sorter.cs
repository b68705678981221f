/*
 * Stores strings as ListItem objects split on '*', 'x' and 'X', then sorts them with a comparer
 * that works segment by segment. Within a segment, the shorter string sorts first and equal
 * lengths fall back to string CompareTo, so digit-only segments order numerically.
 */
using System;
using System.Collections;

namespace Sorter
{
	public class Sorter
	{
		public ArrayList itemArray = new ArrayList();
		public Sorter()
		{
		}

		public void addItems(string theItem)
		{
			ListItem li;
			li = new ListItem();
			li.Text = theItem;
			itemArray.Add(li);
			li = null;
		}

		public void sortItems()
		{
			itemArray.Sort(new IdimCmp());
		}

		public class IdimCmp : IComparer
		{
			int IComparer.Compare(object x, object y)
			{
				int sortedResult = 0;

				try
				{
					ListItem itemX = (ListItem)x;
					ListItem itemY = (ListItem)y;
					int degree;

					// degree is the smaller segment count, and segments beyond it are never
					// compared, so "2x3" and "2x3x4" compare equal.
					if (itemX.Levels <= itemY.Levels)
					{
						degree = itemX.Levels;
					}
					else
					{
						degree = itemY.Levels;
					}

					for (int i = 0; i < degree; i++)
					{
						// Example: "10x2" against "9x20" returns 1 at the first segment, since
						// "10" is longer than "9".
						if (itemX.TextArray[i].Length < itemY.TextArray[i].Length)
						{
							sortedResult = -1;
							break;
						}
						else if(itemX.TextArray[i].Length > itemY.TextArray[i].Length)
						{
							sortedResult = 1;
							break;
						}

						sortedResult = itemX.TextArray[i].CompareTo(itemY.TextArray[i]);
						if (sortedResult != 0)
							break;
					}
				}
				catch (Exception)
				{
				}
				// If a cast or access throws, the value reached before the throw is returned.
				return sortedResult;
			}
		}
	}

	public class ListItem
	{
		private string _Text;
		private string [] _TextArray;
		private int _Levels;

		private char[] separator = new Char[] {'*','x','X'};

		public ListItem()
		{
		}

		public int Levels
		{
			get {return _Levels;}
			set {_Levels = value;}
		}

		public string [] TextArray
		{
			get {return _TextArray;}
			set {_TextArray = value;}
		}

		public string Text
		{
			get {return _Text;}
			set
			{
				_Text = value;
				_TextArray = _Text.Split(separator);
				// Levels is the segment count, so "3*4x5" gives three.
				_Levels =_TextArray.GetUpperBound(0) + 1;
			}
		}
	}
}
