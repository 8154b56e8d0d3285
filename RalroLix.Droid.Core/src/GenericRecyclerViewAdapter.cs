namespace RalroLix.Droid.Core
{
    using System;
    using System.Collections.Generic;

    using Android.Content;
    using Android.Views;

    using Android.Support.V7.Widget;
    using Android.Support.V7.Widget.Helper;
    using RalroLix.Mobile.Core.Platform;
    using RalroLix.Droid.Core.Platform;
    using Android.OS;
    using RalroLix.Mobile.Foundation.Settings;
    using RALROLIX;

    /// <summary>
    /// Used for Strongly typed RecyclerViews.
    /// <see cref="RalroLix.Droid.Core.GenericRecyclerViewAdapter{T}"/>
    /// </summary>
    public class GenericRecyclerViewAdapter<T> : RecyclerView.Adapter
    {
        List<T> mList;
        Context mContext;
        IOnViewHolderClick mListener;
        Func<View, ViewGroup, T, View> _GetView;
        Func<View, View> _Inflate;
        Action<GenericViewHolder, T> _BindView;

        public List<T> Items
        {
            get { return mList; }
            set
            {
                // The old list is emptied in place, so every other reference to it sees no items;
                // assigning the same list back keeps its items.
                if (mList != null && !ReferenceEquals(mList, value))
                {
                    mList.Clear();
                    mList = null;
                }

                mList = value;

                // Rebinds every visible row, since no finer change notice is given.
                NotifyDataSetChanged();
            }
        }

        /// <summary>
        /// This constructor is being used when we do not want to bind <see cref="Android.Views.View.IOnClickListener">IOnClickListener</see> 
        /// to an item in the <see cref="RalroLix.Droid.Core.GenericRecyclerViewAdapter{T}.Items">Items</see> collection.
        /// </summary>
        public GenericRecyclerViewAdapter(Context context) : this(context, null)
        {
        }

        /// <summary>
        /// This constructor is being used when we want to bind <see cref="RalroLix.Droid.Core.IOnViewHolderClick">IOnViewHolderClick</see>
        /// to a specific item in the Items collection.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="listener"></param>
        public GenericRecyclerViewAdapter(Context context, IOnViewHolderClick listener)
        {
            mContext = context;
            mListener = listener;
        }

        /// <summary>
        /// This constructor is being used when we want to bind <see cref="RalroLix.Droid.Core.IOnViewHolderClick">IOnViewHolderClick</see>
        /// to a specific item in the <see cref="RalroLix.Droid.Core.GenericRecyclerViewAdapter{T}.Items">Items</see> collection.
        /// You can use the first constructor when you dont want to bind any <see cref="RalroLix.Droid.Core.IOnViewHolderClick">IOnViewHolderClick</see>
        /// to any of the Items.
        /// </summary>
        /// <param name="items"></param>
        /// <param name="inflate"></param>
        /// <param name="bindView"></param>
        /// <param name="listener"></param>
        public GenericRecyclerViewAdapter(List<T> items, Func<View, View> inflate, Action<GenericViewHolder, T> bindView, IOnViewHolderClick listener)
        {
            // The list is kept by reference, so edits made through it show only after a notify
            // call.
            mList = items;
            _BindView = bindView;
            _Inflate = inflate;
            mListener = listener;
        }

        /// <summary>
        /// A null list counts as zero rows rather than throwing.
        /// </summary>
        public override int ItemCount { get { return mList?.Count ?? 0; } }

        public override long GetItemId(int position)
        {
            // The position is the id, so ids move with items when the list changes.
            return position;
        }

        /// <summary>
        /// A shortcut to get a specific item based on its indexer.
        /// Equal to <see cref="RalroLix.Droid.Core.GenericRecyclerViewAdapter{T}.mList"/>[position]
        /// </summary>
        /// <param name="position"></param>
        /// <returns>a specific item of type <see cref="RalroLix.Droid.Core.GenericRecyclerViewAdapter{T}.mList"/></returns>
        public T this[int position]
        {
            get { return mList[position]; }
        }

        /// <summary>
        /// This method is being called whenever the RecyclerView needs a new view holder
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="viewType"></param>
        /// <returns>a new <see cref="RalroLix.Droid.Core.GenericViewHolder" /></returns>
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // Only the four-argument constructor sets _Inflate and _BindView; with the other
            // constructors, creating or binding a row fails on a null delegate.
            return new GenericViewHolder(_Inflate(parent), mListener);
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var genericHolder = holder as GenericViewHolder;
            // This is always a GenericViewHolder, because OnCreateViewHolder only creates that
            // type.
            _BindView(genericHolder, this[position]);
        }

        public void SetClickListener(IOnViewHolderClick listener)
        {
            // Holders get the listener when they are created, so rows that already exist keep the
            // old one.
            mListener = listener;
        }
    }
}
