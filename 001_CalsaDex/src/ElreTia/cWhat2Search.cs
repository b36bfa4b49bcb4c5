/*
 * Groups the settings for one search: scan options, a personal information vault, a custom
 * information vault and an exclusion list. The constructor builds and loads the exclusion list,
 * while the other three stay null until a caller assigns them through the setters. Dispose
 * releases the scan options, the personal vault and the exclusion list that it holds.
 */
using System;
using System.Diagnostics;
using System.Runtime.Versioning;

namespace ElreTia
{
    public class cWhat2Search : IDisposable
    {
        // Fields
        private cScanOptions m_ScanOptions;
        private cPersonalInformationVault m_cPersonalInformationVault;
        private cCustomInformationVault m_CustomInformationVault;
        private cExclusionList m_ExclusionList;

        // Constructors
        public cWhat2Search()
            : base()
        {
            m_ScanOptions = null;
            m_cPersonalInformationVault = null;
            m_CustomInformationVault = null;
            m_ExclusionList = null;
            // Load is called once, during construction, so ExclusionList returns a loaded list
            // unless it is replaced, and an exception from Load leaves the caller with no
            // instance.
            m_ExclusionList = new cExclusionList();
            m_ExclusionList.Load();
        }

        // Properties
        public cScanOptions ScanOptions
        {
            [DebuggerNonUserCode]
            get
            {
                var ret0 = m_ScanOptions;
                return ret0;
            }

            [DebuggerNonUserCode]
            set
            {
                m_ScanOptions = value;
            }
        }

        public cPersonalInformationVault PersonalInformationVault
        {
            [DebuggerNonUserCode]
            get
            {
                var ret0 = m_cPersonalInformationVault;
                return ret0;
            }

            [DebuggerNonUserCode]
            set
            {
                m_cPersonalInformationVault = value;
            }
        }

        public cCustomInformationVault CustomInformationVault
        {
            [DebuggerNonUserCode]
            get
            {
                var ret0 = m_CustomInformationVault;
                return ret0;
            }

            [DebuggerNonUserCode]
            set
            {
                m_CustomInformationVault = value;
            }
        }

        public cExclusionList ExclusionList
        {
            [DebuggerNonUserCode]
            get
            {
                var ret0 = m_ExclusionList;
                return ret0;
            }

            [DebuggerNonUserCode]
            set
            {
                // Assigning a new list does not dispose the one it replaces, so the caller owns
                // the old object from then on.
                m_ExclusionList = value;
            }
        }

        // Methods
        public void Dispose()
        {
            // Each member is disposed only when it is set, then nulled, so a second call to
            // Dispose skips it instead of disposing it twice.
            if (m_ScanOptions is object)
            {
                m_ScanOptions.Dispose();
                m_ScanOptions = null;
            }

            if (m_cPersonalInformationVault is object)
            {
                m_cPersonalInformationVault.Dispose();
                m_cPersonalInformationVault = null;
            }

            if (m_ExclusionList is object)
            {
                m_ExclusionList.Dispose();
                m_ExclusionList = null;
            }
        }
    }
}
