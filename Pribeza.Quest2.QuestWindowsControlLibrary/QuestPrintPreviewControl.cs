namespace Pribeza.Quest2.QuestWindowsControlLibrary
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using DevExpress.XtraPrinting;
	using DevExpress.XtraPrinting.Control;

	/// <summary>
	/// Предварительный просмотр печати: PrintControl со своей системой печати и
	/// ссылкой PrintableComponentLink, которой задают печатаемый компонент (таблицу, дерево).
	/// </summary>
	public class QuestPrintPreviewControl : System.Windows.Forms.UserControl
	{
		private DevExpress.XtraPrinting.Control.PrintControl printControl;
		private DevExpress.XtraPrinting.PrintingSystem printingSystem;
		private DevExpress.XtraPrinting.PrintableComponentLink printableComponentLink;
		private System.ComponentModel.IContainer components;

		public QuestPrintPreviewControl()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.printControl = new DevExpress.XtraPrinting.Control.PrintControl();
			this.printingSystem = new DevExpress.XtraPrinting.PrintingSystem(this.components);
			this.printableComponentLink = new DevExpress.XtraPrinting.PrintableComponentLink(this.components);
			this.SuspendLayout();
			// 
			// printingSystem
			// 
			this.printingSystem.Links.AddRange(new object[] {
																this.printableComponentLink});
			// 
			// printControl
			// 
			this.printControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.printControl.Location = new System.Drawing.Point(0, 0);
			this.printControl.Name = "printControl";
			this.printControl.PrintingSystem = this.printingSystem;
			this.printControl.Size = new System.Drawing.Size(400, 300);
			this.printControl.TabIndex = 0;
			// 
			// QuestPrintPreviewControl
			// 
			this.Controls.Add(this.printControl);
			this.Name = "QuestPrintPreviewControl";
			this.Size = new System.Drawing.Size(400, 300);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Окно просмотра и его система печати
		/// </summary>
		public PrintControl PrintControl
		{
			get
			{
				return printControl;
			}
		}

		/// <summary>
		/// Ссылка, которая строит документ из печатаемого компонента
		/// </summary>
		public PrintableComponentLink PrintableComponentLink
		{
			get
			{
				return printableComponentLink;
			}
		}
	}
}
