// Stand-in for the framework's remoting events: progress of a server-side job relayed to the caller.
using System;

namespace WK.Remoting
{
	public delegate void RemoteEventHandler(object sender, RemoteEventArgs e);

	[Serializable]
	public class RemoteEventArgs : EventArgs
	{
		private readonly string mensagem;
		private readonly int posicao;
		private readonly int total;
		private readonly bool terminou;

		public RemoteEventArgs(string mensagem, int posicao, int total, bool terminou)
		{
			this.mensagem = mensagem;
			this.posicao = posicao;
			this.total = total;
			this.terminou = terminou;
		}

		public string Mensagem { get { return mensagem; } }
		public int Posicao { get { return posicao; } }
		public int Total { get { return total; } }
		/// <summary>O último evento de um processo, enviado também quando ele falha.</summary>
		public bool Terminou { get { return terminou; } }
	}

	/// <summary>
	/// Recebe os eventos do processo remoto pelo handler local e os repassa a quem assina RemoteEvent.
	/// </summary>
	public class RemoteEventListener
	{
		public event RemoteEventHandler RemoteEvent;

		public RemoteEventHandler GetLocalRemoteEventHandler()
		{
			return new RemoteEventHandler(OnRemoteEvent);
		}

		private void OnRemoteEvent(object sender, RemoteEventArgs e)
		{
			RemoteEventHandler handler = RemoteEvent;
			if (handler != null)
				handler(sender, e);
		}
	}
}
