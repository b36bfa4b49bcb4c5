/*
 * Button cell whose LoadImages fills the base class's normal, disabled and hot slots with delete
 * icons, and the hot slot reuses the normal icon.
 */
namespace CalsaDex
{
    using CalsaDex.Properties;

    public class DataGridViewImageButtonRemoveCell : DataGridViewImageButtonCell
    {
        public override void LoadImages()
        {
            this._buttonImageNormal = Resources.icon_delete;
            this._buttonImageDisabled = Resources.icon_delete_dis ;
            this._buttonImageHot = Resources.icon_delete;
        }
    }
}
