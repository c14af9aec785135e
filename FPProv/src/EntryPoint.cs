using System;
using WK.Radar;
using WK.Radar.Windows;

namespace FPProv
{
	public sealed class EntryPoint
	{
		/// <summary>
		/// Ponto de entrada principal da aplicação.
		/// </summary>
		[STAThread]
		public static void Main()
		{
				RadarWinApp winApp = new RadarWinApp();
				
				winApp.Titulo = "Provisões";
				winApp.Nome = "Provisões";

				// The module has to be set before Run so the shell starts in the provisions
				// context.
				RadarInstance.Modulo = Modulo.frpProv;

				winApp.Run(typeof (MainForm) );
		}
	}
}
