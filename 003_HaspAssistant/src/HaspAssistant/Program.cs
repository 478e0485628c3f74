using System;
using System.Windows.Forms;

namespace HaspAssistant
{
	/// <summary>
	/// Starts the licence activation window.
	/// </summary>
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.Run(new LicenseActivation.ActivationForm());
		}
	}
}
