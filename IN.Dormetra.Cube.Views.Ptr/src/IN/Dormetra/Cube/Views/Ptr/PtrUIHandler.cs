/*
 * Exposes a second Java interface with five callbacks, each receiving the PtrFrameLayout, so C#
 * code can implement it and be called from Java. The Register attributes bind each member to its
 * Java method name and JNI signature. Calls from Java are routed through IPtrUIHandlerInvoker.
 * Four callbacks take only the layout; the position callback also passes a flag, a byte and an
 * indicator.
 */
using System;
using Android.Views;
using Java.Interop;
using Android.Runtime;

namespace IN.Dormetra.Cube.Views.Ptr {
	// Metadata.xml XPath interface reference: path="/api/package[@name='in.dormetra.cube.views.ptr']/interface[@name='PtrUIHandler']"
	[Register ("in/dormetra/cube/views/ptr/PtrUIHandler", "", "IN.Dormetra.Cube.Views.Ptr.IPtrUIHandlerInvoker")]
	public interface IPtrUIHandler : IJavaObject, IDisposable, IJavaPeerable {

		/// <summary>
		/// In the JNI signature, Z is a Java boolean and B a signed 8-bit Java byte. So p2 arrives
		/// as sbyte, ranging from -128 to 127, and p3 is the PtrIndicator from the indicator
		/// subpackage.
		/// </summary>
		[Register ("onUIPositionChange", "(Lin/dormetra/cube/views/ptr/PtrFrameLayout;ZBLin/dormetra/cube/views/ptr/indicator/PtrIndicator;)V", "GetOnUIPositionChange_Lin_dormetra_cube_views_ptr_PtrFrameLayout_ZBLin_dormetra_cube_views_ptr_indicator_PtrIndicator_Handler:IN.Dormetra.Cube.Views.Ptr.IPtrUIHandlerInvoker, UltraPullToRefreshBindings")]
		void OnUIPositionChange (PtrFrameLayout p0, bool p1, sbyte p2, IN.Dormetra.Cube.Views.Ptr.Indicator.PtrIndicator p3);

		/// <summary>
		/// This method has the same (PtrFrameLayout)V shape as the callbacks below; only the Java
		/// name and the connector getter differ.
		/// </summary>
		[Register ("onUIRefreshBegin", "(Lin/dormetra/cube/views/ptr/PtrFrameLayout;)V", "GetOnUIRefreshBegin_Lin_dormetra_cube_views_ptr_PtrFrameLayout_Handler:IN.Dormetra.Cube.Views.Ptr.IPtrUIHandlerInvoker, UltraPullToRefreshBindings")]
		void OnUIRefreshBegin (PtrFrameLayout p0);

		[Register ("onUIRefreshComplete", "(Lin/dormetra/cube/views/ptr/PtrFrameLayout;)V", "GetOnUIRefreshComplete_Lin_dormetra_cube_views_ptr_PtrFrameLayout_Handler:IN.Dormetra.Cube.Views.Ptr.IPtrUIHandlerInvoker, UltraPullToRefreshBindings")]
		void OnUIRefreshComplete (PtrFrameLayout p0);

		[Register ("onUIRefreshPrepare", "(Lin/dormetra/cube/views/ptr/PtrFrameLayout;)V", "GetOnUIRefreshPrepare_Lin_dormetra_cube_views_ptr_PtrFrameLayout_Handler:IN.Dormetra.Cube.Views.Ptr.IPtrUIHandlerInvoker, UltraPullToRefreshBindings")]
		void OnUIRefreshPrepare (PtrFrameLayout p0);

		/// <summary>
		/// The connector must match a getter name on IPtrUIHandlerInvoker, or calls from Java
		/// cannot be bound to this method.
		/// </summary>
		[Register ("onUIReset", "(Lin/dormetra/cube/views/ptr/PtrFrameLayout;)V", "GetOnUIReset_Lin_dormetra_cube_views_ptr_PtrFrameLayout_Handler:IN.Dormetra.Cube.Views.Ptr.IPtrUIHandlerInvoker, UltraPullToRefreshBindings")]
		void OnUIReset (PtrFrameLayout p0);

	}
}
