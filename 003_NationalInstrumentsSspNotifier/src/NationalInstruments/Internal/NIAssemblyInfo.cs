// ReSharper disable RedundantUsingDirective
using System;
using System.Windows;
// ReSharper restore RedundantUsingDirective

namespace NationalInstruments.Internal
{
    internal class NIAssemblyInfo
	{
		public const string Version = "1.0.0.0";

		public const string ReadableFileVersion = "1.0.1f423";

		public const string FileVersion = "1.0.1.49575";

		public const int FileBuildYear = 2020;
	}
}
