/*
 * Carries the settings for one provision-calculation save. It holds a required remote event
 * handler and the keep-altered-values flag, plus a settable calculation record. The save handler
 * reads it back from the event's Tag.
 */
using System;
using WK.Remoting;
using WK.Radar.Folha.Objetos;

namespace FPCalcProv
{
	internal class CalculoProvisaoTag
	{
		private RemoteEventHandler remoteEventHandler;
		private CalculoProvisao calculoProvisao;
		private bool manterValores;
		
		public CalculoProvisao CalculoProvisao
		{
			get { return calculoProvisao; }
			set { calculoProvisao = value; }
		}
		
		/// <summary>
		/// Rejects a null handler, because the save handler subscribes it to the calculation's
		/// event listener without checking.
		/// </summary>
		public CalculoProvisaoTag(RemoteEventHandler remoteEventHandler, bool manterValores)
		{
			if (remoteEventHandler == null)
			{
				throw new ArgumentNullException("remoteEventHandler");
			}

			this.remoteEventHandler = remoteEventHandler;
			this.manterValores = manterValores;
		}
		
		public RemoteEventHandler RemoteEventHandler
		{
			get { return remoteEventHandler; }
		}

		public bool ManterValores
		{
			get { return manterValores; }
		}
	}
}
