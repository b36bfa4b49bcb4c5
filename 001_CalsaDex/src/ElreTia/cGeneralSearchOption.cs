/*
 * Holds three search category flags plus an Everything flag and converts the categories to and
 * from a "c;s;t" string of 1 and 0 digits. The property setters keep Everything only partly in
 * step: setting it true turns on credit card and social security but turns telephone off, and
 * clearing any single category clears Everything. Update keeps Everything true only when it and
 * all three categories are already true. The constructor builds a logger from cGlobal settings,
 * which the string methods use when they catch errors.
 */
namespace ElreTia
{
    using global::System;

    public class cGeneralSearchOption : IDisposable
    {
        private bool _Everything;

        private bool _CreditCard;

        private bool _SocialSecNo;

        private bool _Telephone;

        /// <summary>
        /// Set up by CreateLogObject and used only in catch blocks; Dispose drops the reference.
        /// </summary>
        private cLogger LogObject;

        /// <summary>
        /// The fields are written directly so no setter logic runs, which leaves Everything true
        /// while every category is false; calling Update right after would clear Everything.
        /// </summary>
        public cGeneralSearchOption()
        {
            this.LogObject = new cLogger();
            this._Everything = true;
            this._CreditCard = false;
            this._SocialSecNo = false;
            this._Telephone = false;
            this.CreateLogObject();
        }

        public bool Everything
        {
            get
            {
                return this._Everything;
            }

            // Setting false leaves the categories as they were.
            set
            {
                this._Everything = value;
                if (this.Everything)
                {
                    this._CreditCard = true;
                    this._SocialSecNo = true;
                    this._Telephone = false;
                }
            }
        }

        public bool CreditCard
        {
            get
            {
                return this._CreditCard;
            }

            // Setting true never turns Everything back on; only clearing has a side effect.
            set
            {
                this._CreditCard = value;
                if (!this.CreditCard)
                {
                    this._Everything = false;
                }
            }
        }

        public bool SocialSecNo
        {
            get
            {
                return this._SocialSecNo;
            }

            set
            {
                this._SocialSecNo = value;
                if (!this.SocialSecNo)
                {
                    this._Everything = false;
                }
            }
        }

        public bool Telephone
        {
            get
            {
                return this._Telephone;
            }

            set
            {
                this._Telephone = value;
                if (!this.Telephone)
                {
                    this._Everything = false;
                }
            }
        }

        private void CreateLogObject()
        {
            this.LogObject.Logging = cGlobal.Logging;
            this.LogObject.Area = cGlobal.Area;
            this.LogObject.ClassName = "cGeneralSearchOption";
        }

        /// <summary>
        /// Goes through the Everything setter, so telephone ends up false and GetOptionString then
        /// returns "1;1;0".
        /// </summary>
        public void SelectAll()
        {
            this.Everything = true;
        }

        /// <summary>
        /// Writes the fields directly, so no setter side effects run.
        /// </summary>
        public void SelectNone()
        {
            this._CreditCard = false;
            this._SocialSecNo = false;
            this._Telephone = false;
            this._Everything = false;
        }

        /// <summary>
        /// This never turns Everything on, and because SelectAll leaves telephone false, Everything
        /// only survives if telephone was set true afterwards.
        /// </summary>
        public void Update()
        {
            if (this._Everything && (this._CreditCard && this._SocialSecNo) && this._Telephone)
            {
                this._Everything = true;
            }
            else
            {
                this._Everything = false;
            }
        }

        /// <summary>
        /// Clears everything first, so null or empty input gives all false and returns true.
        /// "1;0;1" sets credit card and telephone. Any part other than exactly "1" counts as false.
        /// Input with fewer than three parts, such as "1;1", sets the first two flags, then throws
        /// at index 2 and returns false after logging. Everything stays false after any load.
        /// </summary>
        public bool LoadOptionFromString(string sOptions)
        {
            bool result = false;

            try
            {
                this.SelectNone();
                if (!string.IsNullOrEmpty(sOptions))
                {
                    string[] sCombine = sOptions.Split(';');
                    this._CreditCard = (sCombine[0] == "1" ? true : false);
                    this._SocialSecNo = (sCombine[1] == "1" ? true : false);
                    this._Telephone = (sCombine[2] == "1" ? true : false);
                    if (null != sCombine)
                    {
                        sCombine = null;
                    }
                }

                result = true;
            }
            catch (Exception ex)
            {
                this.LogObject.WriteLog("LoadOptionFromString", ex.Message);
            }

            return result;
        }

        /// <summary>
        /// Writes credit card, social security and telephone in the order LoadOptionFromString
        /// reads them, for example "1;0;1"; Everything is not encoded.
        /// </summary>
        public string GetOptionString()
        {
            var sOptions = string.Empty;
            try
            {
                sOptions = sOptions + (this._CreditCard ? 1 : 0) + ";";
                sOptions = sOptions + (this._SocialSecNo ? 1 : 0) + ";";
                sOptions = sOptions + (this._Telephone ? 1 : 0);
            }
            catch (Exception ex)
            {
                this.LogObject.WriteLog("GetOptionString", ex.Message);
            }

            return sOptions;
        }

        /// <summary>
        /// Only drops the logger reference; nothing else is released.
        /// </summary>
        public void Dispose()
        {
            if (null != this.LogObject)
            {
                this.LogObject = null;
            }
        }
    }
}
