// Stand-in of Android.Widget.Spinner and ArrayAdapter<T>: the spinner shows its adapter's rows with the first one selected; a tap on a row (the host's "item") selects it.
using System.Collections.Generic;
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
	public partial class Spinner : AdapterView<ISpinnerAdapter>
	{
		public Spinner(Context context) : base(context) { }
		public Spinner(Context context, IAttributeSet attrs) : base(context, attrs) { }

		public override ISpinnerAdapter Adapter
		{
			get => base.Adapter;
			set
			{
				base.Adapter = value;
				SetSelection(value != null && value.Count > 0 ? 0 : -1);
			}
		}

		public override bool PerformItemClick(View view, int position, long id)
		{
			SetSelection(position);
			return true;
		}
	}

	public partial class ArrayAdapter<T> : BaseAdapter, ISpinnerAdapter
	{
		readonly Context context;
		readonly IList<T> objects;

		/// <summary>The rows are text views (the layout of Android's simple spinner item).</summary>
		public ArrayAdapter(Context context, int resource, IList<T> objects)
		{
			this.context = context;
			this.objects = objects;
		}

		public override int Count => objects.Count;
		public override Java.Lang.Object GetItem(int position) => new Java.Lang.String(objects[position]?.ToString());
		public override long GetItemId(int position) => position;

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			var view = convertView as TextView ?? new TextView(context);
			view.Text = objects[position]?.ToString();
			return view;
		}
	}
}

namespace Android
{
	public sealed partial class Resource
	{
		public sealed partial class Layout
		{
			public const int SimpleSpinnerItem = 17367048;
		}
	}
}
