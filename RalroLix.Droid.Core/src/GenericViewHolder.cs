// The row holder of GenericRecyclerViewAdapter: finds the row's views and reports taps with the row's position.
using Android.Support.V7.Widget;
using Android.Views;

namespace RalroLix.Droid.Core
{
	public class GenericViewHolder : RecyclerView.ViewHolder
	{
		public GenericViewHolder(View itemView, IOnViewHolderClick listener) : base(itemView)
		{
			itemView.Click += (sender, e) => listener?.OnClick(itemView, AdapterPosition);
		}

		public T FindViewById<T>(int id) where T : View
		{
			return ItemView.FindViewById<T>(id);
		}
	}
}
