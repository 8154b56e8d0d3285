/*
 * Loads an image into an ImageView through Picasso from one of three sources: a public S3 URL
 * derived from a key, a local file path, or an app resource id. Each method builds the same
 * request chain (optional placeholder, Fit to the view, CenterInside, optional rounded oval
 * transformation) and then hands it to Picasso with Into, which returns before the image arrives.
 * A null view makes a call do nothing, and exceptions thrown while building the request are logged
 * rather than propagated.
 */
using System;
using System.Net.Http;
using System.Runtime.CompilerServices;
using Android.Content;
using Android.Graphics;
using Android.Util;
using RalroLix.Droid.Core;
using Android.Widget;
using Square.Picasso;

namespace RalroLix.Droid.Core
{
	public static class RemoteImageHelper
	{
		/// <summary>
		/// The completion callback runs right after the request is handed to Picasso, so it may run
		/// before the image has loaded.
		/// </summary>
		public static async void Display(
			Context context,
			string awsKey,
			ImageView view,
			int placeHolderImage = -1,
			Action<ImageView> completionBlock = null,
			bool transform = true, 
			bool fullscreen = false)
		{
			try
			{
				if (view == null)
					return;

				// Oval shape with a 1dp light-gray border; it is built on each call even when
				// transform is false.
				var rounded = new ImageViews.Rounded.RoundedTransformationBuilder()
				.BorderColor(Color.LightGray)
				.BorderWidthDp(1)
				.CornerRadiusDp(20)
				.Oval(true)
				.Build();

				// The key becomes a public URL through AmazonS3Helper, and Picasso loads that URL.
				var url = AmazonS3Helper.GetAWSPublicImageUrl(awsKey);
				var requestCreator = Picasso.With(context)
					.Load(url);
				
				// -1 is the "no placeholder" sentinel, so -1 can never be used as a placeholder
				// resource.
				if (placeHolderImage != -1)
				{
					requestCreator = requestCreator.Placeholder(placeHolderImage);
				}

				// Fit waits until the view has been measured, then scales the image to the view's
				// bounds.
				requestCreator = requestCreator.Fit();

				 // Only this method honors fullscreen; the other two always apply CenterInside and
				 // ignore the flag.
				 if (fullscreen)
				{
					requestCreator = requestCreator.CenterInside();
				}

				if (transform)
				{
					requestCreator = requestCreator.Transform(rounded);
				}

				requestCreator.Into(view);

				if (completionBlock != null)
				{
					completionBlock(view);
				}
			}
			catch (Exception ex)
			{
				// Catches only failures while building the request; load errors happen later
				// inside Picasso and never reach this catch.
				Logger.LogException(ex);
			}
		}

		public static async void DisplayFromPath(
			Context context,
			string path,
			ImageView view,
			int placeHolderImage = -1,
			Action<ImageView> completionBlock = null,
			bool transform = true, 
			bool fullscreen = false)
		{
			try
			{
				if (view == null)
					return;

				var rounded = new ImageViews.Rounded.RoundedTransformationBuilder()
				.BorderColor(Color.LightGray)
				.BorderWidthDp(1)
				.CornerRadiusDp(20)
				.Oval(true)
				.Build();

				// The path is wrapped as a Java file for Picasso; whether the file exists is not
				// checked here.
				var file = new Java.IO.File (path);
				var requestCreator = Picasso.With(context)						
					.Load(file);
				
				if (placeHolderImage != -1)
					requestCreator = requestCreator.Placeholder(placeHolderImage);
						
				requestCreator = requestCreator.Fit();
				requestCreator = requestCreator.CenterInside();

				if (transform)
					requestCreator = requestCreator.Transform(rounded);

				requestCreator.Into(view);

				if (completionBlock != null)
					completionBlock(view);
			}
			catch (Exception ex)
			{
				Logger.LogException(ex);
			}
		}

		public static async void DisplayFromResource(
			Context context,
			int resource,
			ImageView view,
			int placeHolderImage = -1,
			Action<ImageView> completionBlock = null,
			bool transform = true, 
			bool fullscreen = false)
		{
			try
			{
				if (view == null)
					return;

				// Unlike the other two helpers, this one uses a 3dp white border instead of 1dp
				// light gray.
				var rounded = new ImageViews.Rounded.RoundedTransformationBuilder()
				.BorderColor(Color.White)
				.BorderWidthDp(3)
				.CornerRadiusDp(20)
				.Oval(true)
				.Build();

				// Loads an Android resource id directly, so no URL or file path is involved.
				var requestCreator = Picasso.With(context)						
					.Load(resource);

				if (placeHolderImage != -1)
					requestCreator = requestCreator.Placeholder(placeHolderImage);

				requestCreator = requestCreator.Fit();
				requestCreator = requestCreator.CenterInside();

				if (transform)
					requestCreator = requestCreator.Transform(rounded);

				requestCreator.Into(view);

				if (completionBlock != null)
					completionBlock(view);
			}
			catch (Exception ex)
			{
				Logger.LogException(ex);
			}
		}
	}	
}
