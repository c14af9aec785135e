// Stand-in for the commercial grid control, built on WinForms' DataGridView: rows count from 1 (row 0 is the header).
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Grid
{
	public enum GridHorizontalAlignment { Left, Center, Right }

	public enum GridCellAppearance { Flat }

	/// <summary>O estilo de uma célula: texto, cor e tipo ("PushButton" é um botão).</summary>
	public class GridStyleInfo
	{
		public string Text { get; set; }
		public Color TextColor { get; set; }
		public string CellType { get; set; }
		public GridCellAppearance CellAppearance { get; set; }
		public string Description { get; set; }
	}

	public class GridCellClickEventArgs : EventArgs
	{
		public GridCellClickEventArgs(int rowIndex, int colIndex)
		{
			RowIndex = rowIndex;
			ColIndex = colIndex;
		}

		public int RowIndex { get; private set; }
		public int ColIndex { get; private set; }
	}

	public class GridCellButtonClickedEventArgs : GridCellClickEventArgs
	{
		public GridCellButtonClickedEventArgs(int rowIndex, int colIndex) : base(rowIndex, colIndex) { }
	}

	public delegate void GridCellClickEventHandler(object sender, GridCellClickEventArgs e);
	public delegate void GridCellButtonClickedEventHandler(object sender, GridCellButtonClickedEventArgs e);

	/// <summary>As linhas selecionadas da grade.</summary>
	public class GridSelections
	{
		private readonly DataGridView grid;

		public GridSelections(DataGridView grid) { this.grid = grid; }

		public void Clear() { grid.ClearSelection(); }
	}

	/// <summary>Ao contrário do DataGridView, não seleciona a primeira linha quando é criada.</summary>
	public class GridControl : DataGridView
	{
		private int atualizacoes;
		private bool criando;

		public GridControl()
		{
			Selections = new GridSelections(this);
		}

		public new event GridCellClickEventHandler CellDoubleClick;
		public event GridCellButtonClickedEventHandler CellButtonClicked;

		public GridSelections Selections { get; private set; }

		/// <summary>Suspende o desenho até o EndUpdate correspondente.</summary>
		public void BeginUpdate()
		{
			if (atualizacoes++ == 0)
				SuspendLayout();
		}

		public void EndUpdate()
		{
			if (atualizacoes > 0 && --atualizacoes == 0)
			{
				ResumeLayout();
				Invalidate();
			}
		}

		public void ScrollCellInView(int rowIndex, int colIndex)
		{
			if (rowIndex >= 1 && rowIndex <= Rows.Count && Columns.Count > 0)
				FirstDisplayedScrollingRowIndex = rowIndex - 1;
		}

		public int[] GetSelectedRows() { return SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index + 1).OrderBy(i => i).ToArray(); }

		protected override void OnHandleCreated(EventArgs e)
		{
			SemSelecionar(delegate { base.OnHandleCreated(e); });
		}

		protected override void OnBindingContextChanged(EventArgs e)
		{
			SemSelecionar(delegate { base.OnBindingContextChanged(e); });
		}

		/// <summary>O DataGridView escolhe a primeira linha ao ser criado; aqui ela fica sem seleção e sem aviso.</summary>
		private void SemSelecionar(Action acao)
		{
			bool antes = criando;
			criando = true;
			try
			{
				acao();
				ClearSelection();
			}
			finally
			{
				criando = antes;
			}
		}

		protected override void OnSelectionChanged(EventArgs e)
		{
			if (!criando)
				base.OnSelectionChanged(e);
		}

		protected override void OnCellDoubleClick(DataGridViewCellEventArgs e)
		{
			base.OnCellDoubleClick(e);
			if (CellDoubleClick != null)
				CellDoubleClick(this, new GridCellClickEventArgs(e.RowIndex + 1, e.ColumnIndex + 1));
		}

		protected override void OnCellContentClick(DataGridViewCellEventArgs e)
		{
			base.OnCellContentClick(e);
			if (e.RowIndex >= 0 && Rows[e.RowIndex].Cells[e.ColumnIndex] is DataGridViewButtonCell && CellButtonClicked != null)
				CellButtonClicked(this, new GridCellButtonClickedEventArgs(e.RowIndex + 1, e.ColumnIndex + 1));
		}
	}
}
