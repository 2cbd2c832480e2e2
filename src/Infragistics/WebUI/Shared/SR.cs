using System;
using System.Resources;

namespace Infragistics.WebUI.Shared
{
	/// <summary>
	/// Looks strings up in the resources that AssemblyRef.BaseResourceName lists, in that order.
	/// </summary>
	internal class SR
	{
		static ResourceManager[] managers;

		/// <summary>
		/// The first resource that holds the name gives the text; null when none does. A resource
		/// that is not in the assembly throws MissingManifestResourceException.
		/// </summary>
		public static string GetString(string name)
		{
			if (managers == null)
			{
				string[] baseNames = AssemblyRef.BaseResourceName.Split(';');
				ResourceManager[] list = new ResourceManager[baseNames.Length];
				for (int i=0; i<baseNames.Length; i++)
					list[i] = new ResourceManager(baseNames[i], typeof(SR).Assembly);
				managers = list;
			}

			for (int i=0; i<managers.Length; i++)
			{
				string text = managers[i].GetString(name);
				if (text != null)
					return text;
			}
			return null;
		}
	}
}
