/*
 * Grid button cell that shows add icons by default and can swap in another set of three images.
 * The constructor loads the add icons from resources into private fields, and LoadImages copies
 * those fields into the base cell's normal, disabled and hot image slots. DeleteState is a plain
 * flag that LoadImages clears and LoadOtherImages sets.
 */
namespace CalsaDex
{
    using CalsaDex.Properties;
    using System.Drawing;

    public class DataGridViewImageButtonAddCell : DataGridViewImageButtonCell
    {
        private Bitmap imgNormalAdd;
        private Bitmap imgDisabledAdd;
        private Bitmap imgHotAdd;
        private bool bDeleteState;

        public override void LoadImages()
        {
            this._buttonImageNormal = this.imgNormalAdd;
            this._buttonImageDisabled = this.imgDisabledAdd;
            this._buttonImageHot = this.imgHotAdd;
            this.bDeleteState = false;
        }
	
        /// <summary>
        /// Stores the three bitmaps and applies them through LoadImages. DeleteState has to be set
        /// after that call, because LoadImages resets it to false.
        /// </summary>
        public void LoadOtherImages(Bitmap imgNormal, Bitmap imgDisabled, Bitmap imgHot)
        {
            this.imgNormalAdd = imgNormal;
            this.imgDisabledAdd = imgDisabled;
            this.imgHotAdd = imgHot;
            this.LoadImages();
            this.bDeleteState = true;
        }

        public DataGridViewImageButtonAddCell()
        {
            this.imgNormalAdd = Resources.icon_add;
            this.imgDisabledAdd = Resources.icon_add_dis;
            this.imgHotAdd = Resources.icon_add;
            this.bDeleteState = false;
        }

        public bool DeleteState
        {
            get
            {
                return this.bDeleteState;
            }
            set
            {
                this.bDeleteState = value;
            }
        }
    }
}
