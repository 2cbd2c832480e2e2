/*
 * Holds version and build strings as compile-time constants; Version repeats MajorMinor, Build and
 * Revision joined by dots, so editing one part means editing Version too.
 */
using System;

namespace Infragistics.WebUI.Shared
{
	
	public class AssemblyVersion
	{
		public const string CompanyName = "Infragistics Inc.";
        public const string EndCopyrightYear = "2006";
		public const string MajorMinor = "6.2";
		public const string Build = "20062";
		public const string Revision = "34";
		public const string Version = "6.2.20062.34";

        public const string ToolBoxBitmapFolder = "ToolboxBitmaps.CLR2.";

        public const string Configuration = "Trial";

	}
}
