using System;

namespace CalsaDex
{
  /// <summary>
  /// Holds progress for one update download. All fields are public and start empty or zero, so
  /// callers must fill them in before use.
  /// </summary>
  public class cDownloadedItem
  {
     
    // constructor
    public cDownloadedItem()
    {
      // set defaults
      sDownloadFileName = String.Empty;
      sUpdateName = String.Empty;
      UpdateTotalSize = 0;
      UpdateDownloadedSize = 0;
      // Zero here marks the item as something other than an application update.
      isApplicationUpdate = 0;
    }

    public string sDownloadFileName;

    // name of update to display
    public string sUpdateName;

    // property to hold the total size of the download package
    public int UpdateTotalSize;

    // property to hold the downloaded size of the download package
    public int UpdateDownloadedSize;

    // is application download property
    public int isApplicationUpdate;
    
  }

}
