/*
 * Static helpers shared by the viewer for loading bitmaps, checking paths and listing images. The
 * bitmap loaders return null instead of throwing for the exceptions they catch. getImageFileList
 * keeps top-level files whose extension passes isExtention and orders them by the sort condition
 * read from the settings.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Reflection;
using System.Windows;
using System.Windows.Media.Imaging;
using beautiful_flower.system;

namespace beautiful_flower.module
{
	static class Module_
	{
		/// <summary>
		/// Without OnLoad caching, decoding may happen after EndInit, so load errors can appear
		/// later rather than here.
		/// </summary>
		public static BitmapImage getBitmap(string path)
		{
			try
			{
				BitmapImage bitmap = new BitmapImage();

				bitmap.BeginInit();

				bitmap.UriSource = new Uri(path, UriKind.Relative);

				bitmap.EndInit();
	
				return bitmap;
			}
			catch(ArgumentException)
			{
				return null;
			}
		}

		public static BitmapImage getBitmap_for_unlock(string path)
		{
			try
			{
				BitmapImage bitmap = new BitmapImage();

				bitmap.BeginInit();

				// OnLoad decodes the whole image during EndInit, so the file is not held open once
				// this returns.
				bitmap.CacheOption = BitmapCacheOption.OnLoad;

				bitmap.UriSource = new Uri(path, UriKind.RelativeOrAbsolute);

				bitmap.EndInit();

				return bitmap;
			}
			// An unknown format gives NotSupportedException and damaged data FileFormatException.
			catch(Exception e) when (e is ArgumentException || e is NotSupportedException || e is FileFormatException)
			{
				return null;
			}

		}

		/// <summary>
		/// DecodePixelWidth 150 decodes at width 150, and WPF scales the height to keep the aspect
		/// ratio. This saves memory for thumbnails.
		/// </summary>
		public static BitmapImage getThumbnail(string path)
		{
			try
			{
				BitmapImage bitmap = new BitmapImage();

				bitmap.BeginInit();

				bitmap.CacheOption = BitmapCacheOption.OnLoad;
				bitmap.UriSource = new Uri(path, UriKind.RelativeOrAbsolute);
				bitmap.DecodePixelWidth = 150;

				bitmap.EndInit();
	
				return bitmap;
			}
			catch(DirectoryNotFoundException)
			{
				// On DirectoryNotFoundException, the same load is retried without OnLoad caching,
				// so decoding is no longer done during EndInit.
				BitmapImage bitmap = new BitmapImage();
				bitmap.BeginInit();
				bitmap.UriSource = new Uri(path, UriKind.RelativeOrAbsolute);
				bitmap.DecodePixelWidth = 150;
				bitmap.EndInit();
				return bitmap;
			}
			catch(Exception e) when (e is ArgumentException || e is NotSupportedException || e is FileFormatException)
			{
				return null;
			}

		}

		/// <summary>
		/// Same as getThumbnail but decoded at width 400.
		/// </summary>
		public static BitmapImage getLargeThumbnail(string path)
		{
			try
			{
				BitmapImage bitmap = new BitmapImage();

				bitmap.BeginInit();

				bitmap.CacheOption = BitmapCacheOption.OnLoad;
				bitmap.UriSource = new Uri(path, UriKind.RelativeOrAbsolute);
				bitmap.DecodePixelWidth = 400;

				bitmap.EndInit();
	
				return bitmap;
			}
			catch(DirectoryNotFoundException)
			{
				BitmapImage bitmap = new BitmapImage();
				bitmap.BeginInit();
				bitmap.UriSource = new Uri(path, UriKind.RelativeOrAbsolute);
				bitmap.DecodePixelWidth = 400;
				bitmap.EndInit();
				return bitmap;
			}
			catch(Exception e) when (e is ArgumentException || e is NotSupportedException || e is FileFormatException)
			{
				return null;
			}

		}

		public static bool isFile(string path)
		{
			if(path == null || path == "")return false;

			return File.Exists(path);
		}

		public static bool isDir(string path)
		{
			if(Directory.Exists(path))
			{
				return true;
			}
			else
			{
				return false;
			}
		}


		/// <summary>
		/// Matching is case-insensitive through ToLower, so ".JPG" passes. A path without an
		/// extension yields "", which is not listed.
		/// </summary>
		public static bool isExtention(string path)
		{
			List<string> extention_list = new List<string>();

			extention_list.Add(".png");
			extention_list.Add(".jpg");
			extention_list.Add(".jpeg");
			extention_list.Add(".gif");
			extention_list.Add(".tif");
			extention_list.Add(".bmp");
			extention_list.Add(".ico");

			string extention = Path.GetExtension(path);

			if(extention_list.Contains(extention.ToLower()))
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// A missing folder yields an empty list. Conditions 1 to 3 sort by creation, write or
		/// access time, newest first, before filtering. Filtering keeps that order. Condition 0
		/// sorts names afterwards with the default string comparer. Any other value keeps the order
		/// returned by Directory.GetFiles.
		/// </summary>
		public static List<string> getImageFileList(string dirpath)
		{
			List<string> path_list = new List<string>();

			if(!isDir(dirpath))return path_list;

			string[] files = Directory.GetFiles(dirpath, "*", SearchOption.TopDirectoryOnly);

			int condition = new ConfigManager().getSortCondition();

			switch(condition)
			{
				case 1:
				{
					Array.Sort(files, CompareCreationTime);
					break;
				}
				case 2:
				{
					Array.Sort(files, CompareLastWriteTime);
					break;
				}
				case 3:
				{
					Array.Sort(files, CompareLastAccessTime);
					break;
				}	
			}

			foreach(string file in files)
			{
				if(Module_.isExtention(file))
				{
					path_list.Add(file);
				}
			}

			if(condition == 0)
			{
				path_list.Sort();
			}

			return path_list;
		}

		private static int CompareLastWriteTime(string fileX, string fileY)
		{
			// Compares Y to X to get descending order. For example, if X was written after Y, the
			// result is negative and X comes first.
			return File.GetLastWriteTime(fileY).CompareTo(File.GetLastWriteTime(fileX));
		}

		private static int CompareCreationTime(string fileX, string fileY)
		{
			return File.GetCreationTime(fileY).CompareTo(File.GetCreationTime(fileX));
		}

		private static int CompareLastAccessTime(string fileX, string fileY)
		{
			return File.GetLastAccessTime(fileY).CompareTo(File.GetLastAccessTime(fileX));
		}

		public static string getRootDirPath()
		{
			return Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
		}

		public static Size getDisplaySize()
		{
			return new Size(SystemParameters.FullPrimaryScreenWidth, SystemParameters.FullPrimaryScreenHeight);
		}

		public static void setLastAccessTime(string path)
		{
			// Updating the access time changes the order under sort condition 3.
			File.SetLastAccessTime(path, DateTime.Now);
		}
	}
}
