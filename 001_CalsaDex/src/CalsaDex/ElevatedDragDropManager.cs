namespace CalsaDex
{
    using System;
    using System.Windows.Forms;

    public class ElevatedDragDropArgs : EventArgs
    {
        public IntPtr HWnd { get; set; }
        public string[] Files { get; set; }
    }

    /// <summary>
    /// Raises ElevatedDragDrop for files dropped on the windows registered with EnableDragDrop.
    /// </summary>
    public class ElevatedDragDropManager
    {
        public static readonly ElevatedDragDropManager Instance = new ElevatedDragDropManager();

        public event EventHandler<ElevatedDragDropArgs> ElevatedDragDrop;

        public void EnableDragDrop(IntPtr hWnd)
        {
            Control control = Control.FromHandle(hWnd);
            control.AllowDrop = true;
            control.DragEnter += (s, e) => e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
            control.DragDrop += (s, e) =>
            {
                string[] files = e.Data.GetData(DataFormats.FileDrop) as string[];
                if (files != null && ElevatedDragDrop != null)
                    ElevatedDragDrop(this, new ElevatedDragDropArgs { HWnd = hWnd, Files = files });
            };
        }
    }
}
