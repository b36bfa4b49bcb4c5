using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Text;

namespace System.Windows.Forms
{
	public class cListView : ListView
	{
		private System.ComponentModel.IContainer components;

		public cListView()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			components = null;

			//Do this for flicker
			this.DoubleBuffered = true;
			// AllPaintingInWmPaint skips the separate background erase, and combined with double
			// buffering this avoids flicker when the list repaints.
			this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
			InitializeComponent();
		}
		protected override void OnPaint(PaintEventArgs e)
		{
			// This must be set before base.OnPaint so that all drawing in this call uses ClearType
			// text.
			e.Graphics.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
			base.OnPaint(e);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			//free any resources used by this class
			if (disposing)
			{
				if (components != null)
					components.Dispose();
			}
			// Always called, so the base ListView releases its handle even when disposing is
			// false.
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
