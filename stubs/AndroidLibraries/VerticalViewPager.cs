// Stand-in of the vertical ViewPager binding (Com.Ryanharter.Viewpager): the support pager's paging, with the binding's PageSelected arguments (P0) and a page transformer told each page's offset from the current one.
using System;
using System.Linq;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Com.Ryanharter.Viewpager
{
	public partial class ViewPager : Android.Support.V4.View.ViewPager
	{
		IPageTransformer transformer;

		public ViewPager(Context context) : this(context, null) { }

		public ViewPager(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			base.PageSelected += (s, e) =>
			{
				Transform();
				PageSelected?.Invoke(this, new PageSelectedEventArgs(e.Position));
			};
		}

		protected ViewPager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

		public new event EventHandler<PageSelectedEventArgs> PageSelected;

		public void SetPageTransformer(bool reverseDrawingOrder, IPageTransformer transformer)
		{
			this.transformer = transformer;
			Transform();
		}

		public override void AddView(View child, int index, ViewGroup.LayoutParams @params)
		{
			base.AddView(child, index, @params);
			Transform();
		}

		/// <summary>Each page made so far (they are made in page order) hears its position relative to the current page: 0 current, -1 above, 1 below.</summary>
		void Transform()
		{
			var pages = Children.ToList();
			for (int i = 0; transformer != null && i < pages.Count; i++)
				transformer.TransformPage(pages[i], i - CurrentItem);
		}

		public partial interface IPageTransformer : IJavaObject
		{
			void TransformPage(View page, float position);
		}

		public new partial class PageSelectedEventArgs : EventArgs
		{
			public PageSelectedEventArgs(int p0) { P0 = p0; }
			public int P0 { get; }
		}
	}
}
