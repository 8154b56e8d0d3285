/*
 * Declares a Java interface for C# code, so a .NET object can be passed where Java expects it. The
 * Register attributes tie the type and each method to its Java name and JNI signature. Calls that
 * start in Java reach these methods through IPtrHandlerInvoker.
 */
using System;
using Android.Views;
using Java.Interop;
using Android.Runtime;

namespace IN.Dormetra.Cube.Views.Ptr {
	// Metadata.xml XPath interface reference: path="/api/package[@name='in.dormetra.cube.views.ptr']/interface[@name='PtrHandler']"
	[Register ("in/dormetra/cube/views/ptr/PtrHandler", "", "IN.Dormetra.Cube.Views.Ptr.IPtrHandlerInvoker")]
	public interface IPtrHandler : IJavaObject, IDisposable, IJavaPeerable {

		/// <summary>
		/// The JNI signature takes a PtrFrameLayout and two android.view.View arguments and ends in
		/// Z, a Java boolean, which arrives here as the bool result.
		/// </summary>
		[Register ("checkCanDoRefresh", "(Lin/dormetra/cube/views/ptr/PtrFrameLayout;Landroid/view/View;Landroid/view/View;)Z", "GetCheckCanDoRefresh_Lin_dormetra_cube_views_ptr_PtrFrameLayout_Landroid_view_View_Landroid_view_View_Handler:IN.Dormetra.Cube.Views.Ptr.IPtrHandlerInvoker, UltraPullToRefreshBindings")]
		bool CheckCanDoRefresh (PtrFrameLayout p0, View p1, View p2);

		/// <summary>
		/// V in the signature means void; the connector string names a handler getter on
		/// IPtrHandlerInvoker in the UltraPullToRefreshBindings assembly.
		/// </summary>
		[Register ("onRefreshBegin", "(Lin/dormetra/cube/views/ptr/PtrFrameLayout;)V", "GetOnRefreshBegin_Lin_dormetra_cube_views_ptr_PtrFrameLayout_Handler:IN.Dormetra.Cube.Views.Ptr.IPtrHandlerInvoker, UltraPullToRefreshBindings")]
		void OnRefreshBegin (PtrFrameLayout p0);

	}
}
