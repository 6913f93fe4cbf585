using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace Pribeza.Quest2.WorkStation.Control
{
	/// <summary>
	/// Настройки SpinPopupContainerEdit: к настройкам PopupContainerEdit добавлено событие Spin
	/// </summary>
	public class RepositoryItemSpinPopupContainerEdit : RepositoryItemPopupContainerEdit
	{
		public event SpinEventHandler Spin;

		internal void RaiseSpin(object sender, SpinEventArgs e)
		{
			if (Spin != null)
				Spin(sender, e);
		}
	}

	/// <summary>
	/// PopupContainerEdit, который листает значения клавишами вверх/вниз (Spin)
	/// и колесом мыши (SpinMouseWheel), не открывая выпадающее окно.
	/// </summary>
	public class SpinPopupContainerEdit : PopupContainerEdit
	{
		/// <summary>
		/// клавиша вверх/вниз
		/// </summary>
		public event SpinEventHandler Spin;

		/// <summary>
		/// колесо мыши
		/// </summary>
		public event MouseEventHandler SpinMouseWheel;

		public SpinPopupContainerEdit()
		{
		}

		protected override RepositoryItem CreateRepositoryItem()
		{
			return new RepositoryItemSpinPopupContainerEdit();
		}

		public new RepositoryItemSpinPopupContainerEdit Properties
		{
			get
			{
				return (RepositoryItemSpinPopupContainerEdit)base.Properties;
			}
		}

		protected virtual void OnSpin(SpinEventArgs e)
		{
			if (Spin != null)
				Spin(this, e);
			else
				Properties.RaiseSpin(this, e);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (!e.Alt && !IsPopupOpen && !Properties.ReadOnly && (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down))
			{
				OnSpin(new SpinEventArgs(e.KeyCode == Keys.Up));
				e.Handled = true;
				return;
			}
			base.OnKeyDown(e);
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			if (!IsPopupOpen && !Properties.ReadOnly && SpinMouseWheel != null)
				SpinMouseWheel(this, e);
		}
	}
}
