/*
 * Holds a VinculoIEx and a RemoteEventHandler, both set once in the constructor and exposed only
 * through read-only properties.
 */
using WK.Radar.Objetos;
using WK.Remoting;


namespace FPTransf
{
	public class TransferenciaTag
	{
		private readonly VinculoIEx vinculo;
		private readonly RemoteEventHandler remoteEventHandler;
		
		public TransferenciaTag(RemoteEventHandler handler, VinculoIEx vinculo)
		{
			this.vinculo = vinculo;
			this.remoteEventHandler = handler;
		}
		
		public VinculoIEx Vinculo
		{
			get { return this.vinculo; }
		}
		
		public RemoteEventHandler RemoteEventHandler
		{
			get { return this.remoteEventHandler; }
		}
	}
}
