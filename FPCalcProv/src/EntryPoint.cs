/*
 * Starts the Radar Windows application for the payroll module and opens MainForm as its main
 * window.
 */
using System;
using WK.Radar.Windows;
using WK.Radar;

namespace FPCalcProv
{
	public sealed class EntryPoint
	{
		[STAThread]
		public static void Main()
		{
			RadarWinApp winApp = new RadarWinApp();
			winApp.Titulo = "Cálculo de Provisões";
			winApp.Nome = "Cálculo de Provisões";
			RadarInstance.Modulo = Modulo.Folha;
			winApp.Run(typeof(MainForm));
		}
	}
}
