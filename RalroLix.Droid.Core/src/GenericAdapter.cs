using System;
using System.Collections.Generic;
using Android.Views;
using Android.Widget;

namespace RalroLix.Droid.Core
{
	/// <summary>
	/// A list adapter over Items whose rows are made by createView (given the view to recycle, null for a new row)
	/// and filled by bindView.
	/// </summary>
	public class GenericAdapter<T> : BaseAdapter<T>
	{
		readonly Func<View, View> createView;
		readonly Func<View, ViewGroup, T, View> bindView;

		public List<T> Items { get; set; }

		public GenericAdapter(List<T> items, Func<View, View> createView, Func<View, ViewGroup, T, View> bindView)
		{
			Items = items;
			this.createView = createView;
			this.bindView = bindView;
		}

		public override T this[int position] => Items[position];

		public override int Count => Items?.Count ?? 0;

		public override long GetItemId(int position)
		{
			return position;
		}

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			return bindView(convertView ?? createView(convertView), parent, Items[position]);
		}
	}
}
