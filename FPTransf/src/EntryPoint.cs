/*
 * Starts the Windows app: creates a RadarWinApp, sets its Nome and the global Modulo, then runs it
 * with MainForm.
 */
namespace FPTransf
{
	using System;
	using WK.Radar;
	using WK.Radar.Windows;

	public class EntryPoint
	{
		/// <summary>
		/// Main entry point
		/// </summary>
		[STAThread]
		public static void Main()
		{
            WK.Radar.Windows.RadarWinApp app = new RadarWinApp();
            app.Nome = "Transferência de Empregado";
            WK.Radar.RadarInstance.Modulo = Modulo.Pessoal;
			// Nome and Modulo are assigned before Run, so they are set when MainForm starts.
			app.Run(typeof(MainForm));		
		}
	}
}
