/*
 * A link label that keeps the ordinary arrow cursor, instead of a pointing hand, while the mouse
 * is over it, and drops that override when the mouse leaves.
 */
using System;
using System.Windows.Forms;

namespace CalsaDex.UserControls
{
	public class LnkLabel : System.Windows.Forms.LinkLabel
	{
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            this.OverrideCursor = Cursors.Arrow;
        }
        
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            this.OverrideCursor = null;
        }

       
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // Set after the base call, because the base move handling can change the cursor again
            // while the pointer is over a link.
            this.OverrideCursor = Cursors.Arrow;
        }

	}
}
