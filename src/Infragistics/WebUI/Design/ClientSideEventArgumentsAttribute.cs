using System;

namespace Infragistics.WebUI.Design
{
	/// <summary>
	/// The arguments that a client-side event hands to its script function, for the designer to read.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class ClientSideEventArgumentsAttribute : Attribute
	{
		string arguments;

		public ClientSideEventArgumentsAttribute(string arguments)
		{
			this.arguments = arguments;
		}

		public string Arguments
		{
			get { return arguments; }
		}
	}
}
