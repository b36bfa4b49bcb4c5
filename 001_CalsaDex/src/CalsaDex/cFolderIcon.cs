using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CalsaDex
{
    /// <summary>
    /// Fills the two image lists of a folder picker: each key gets one image, added once to both
    /// lists; folders share one placeholder image per folder type (the folder art is missing).
    /// </summary>
    public class cFolderIcon
    {
        public enum FolderType { Open, Closed }

        private ImageList oSmallIcons, oLargeIcons;
        private Dictionary<string, int> dIconIndex = new Dictionary<string, int>();

        public cFolderIcon(ImageList oSmall, ImageList oLarge)
        {
            oSmallIcons = oSmall;
            oLargeIcons = oLarge;
        }

        public int AddIcon(Icon oIcon, string sKey)
        {
            return AddImage(oIcon.ToBitmap(), sKey);
        }

        public int GetFolderIcon(string sPath, FolderType eType)
        {
            return dIconIndex.ContainsKey(eType.ToString()) ? dIconIndex[eType.ToString()] : AddImage(new Bitmap(16, 16), eType.ToString());
        }

        private int AddImage(Image oImage, string sKey)
        {
            if (!dIconIndex.ContainsKey(sKey))
            {
                oSmallIcons.Images.Add(oImage);
                oLargeIcons.Images.Add(oImage);
                dIconIndex[sKey] = oSmallIcons.Images.Count - 1;
            }
            return dIconIndex[sKey];
        }
    }
}
