using System;
using System.Data;

namespace ElreTia
{
    /// <summary>
    /// Property class for searching common Search Options.
    /// </summary>
    public class cCommonSearchOptions:IDisposable
    {        
        /// <summary>
        /// normal search field 
        /// </summary>
        cGeneralSearchOption oSearchField;   

       /// <summary>
       /// vault ragular search field
       /// </summary>
        DataTable dtblVaultSearchField;
        
        /// <summary>
        /// flag for vault serach or not
        /// </summary>
        Boolean bIsSearchOnlyVault;

        /// <summary>
        /// flag for searching all vaults or not (If false search in current vault)
        /// </summary>
        Boolean bIsSearchInAllVaults;
        /// <summary>
        /// The table and the general options are created here, so both properties are non-null
        /// until Dispose is called or they are reassigned.
        /// </summary>
        public cCommonSearchOptions()
        {
            TwZcDvTeptn5qH3Tjxaw.iGbp2iTeBD3QcQNq4oyG.KcaTdrT2pFd();
            dtblVaultSearchField = new DataTable();
            oSearchField = new cGeneralSearchOption();
        }
        /// <summary>
        /// fields for normal search   
        /// </summary>
        public cGeneralSearchOption GeneralSearchOptions
        {
            get { return oSearchField; }
            set { oSearchField = value; }
        }

        /// <summary>
        /// set bool value for vault search
        /// </summary>
        public Boolean SearchInfoFromVault
        {
            get { return bIsSearchOnlyVault; }
            set { bIsSearchOnlyVault = value; }
        }
        /// <summary>
        /// all  Vaults search option fields
        /// </summary>
        public DataTable VaultSearchOptions
        {
            get { return dtblVaultSearchField; }
            set { dtblVaultSearchField = value; }
        }

        /// <summary>
        /// set bool value for Search whole vault or not
        /// </summary>
        public Boolean SearchCompleteVault
        {
            get { return bIsSearchInAllVaults; }
            set { bIsSearchInAllVaults = value; }
        }
        /// <summary>
        /// Dispose instances.
        /// </summary>
        public void Dispose()
        {
            if (oSearchField != null)
            {
                oSearchField = null;
            }
            if (dtblVaultSearchField != null)
            {
                dtblVaultSearchField.Clear();
                dtblVaultSearchField.Dispose();
                dtblVaultSearchField = null;
            }
        }
    }    
}
