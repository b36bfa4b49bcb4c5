using System.Collections;
using System.Collections.Generic;
using System.IO;
using ElreTia;

namespace UrlHistory
{
    internal class UrlHistoryManager
    {
        public IUrlHistoryStg2 STG;
        public UrlHistoryClass STGObject;

        /// <summary>
        /// Constructor
        /// </summary>
        public UrlHistoryManager()
        {
            this.STGObject = new UrlHistoryClass();
            // The cast queries the COM object for the interface and throws InvalidCastException if
            // the interface is unsupported.
            this.STG = (IUrlHistoryStg2)this.STGObject;
        }

        /// <summary>
        /// Adds a URL to the history list
        /// </summary>
        /// <param name="pocsUrl">The URL to add</param>
        /// <param name="pocsTitle">If a pointer to the URL title is not given the title will be deduced from the content</param>
        /// <param name="dwFlags">The flags used when adding the URL</param>
        public void AddUrl(string pocsUrl, string pocsTitle, cEnums.UrlAddFlags dwFlags)
        {
            this.STG.AddUrl(pocsUrl, pocsTitle, dwFlags);
        }
        /// <summary>
        /// Clears all history
        /// </summary>
        public void ClearHistory()
        {

            this.STG.ClearHistory();
        }
        /// <summary>
        /// Deletes one web page from the history
        /// </summary>
        /// <param name="pocsUrl">The URL of the page to delete</param>
        /// <param name="dwFlags">The flags used when deleting the URL</param>
        public void DeleteUrl( string pocsUrl, int dwFlags)
        {
            try
            {
                // Every failure is swallowed, so a URL that could not be removed looks the same to
                // callers as one that was removed.
                this.STG.DeleteUrl(pocsUrl, dwFlags);
            }
            catch
            {
            }
        }

        public void Dispose()
        {
            // STG and STGObject share one runtime wrapper. Once it is released, further calls
            // through STG throw InvalidComObjectException.
            if (System.Runtime.InteropServices.Marshal.IsComObject(this.STG)) System.Runtime.InteropServices.Marshal.ReleaseComObject(this.STG);
            this.STGObject = null;
        }

        /// <summary>
        /// Creates an enumeration of all urls
        /// </summary>
        /// <returns>A set of StatUrl objects</returns>
        public UrlEnumerator QueryUrlsNew()
        {
            return new UrlEnumerator((IEnumSTATURL)this.STG.EnumUrls);
        }

        public StatUrlData QueryUrl(string pocsUrl, cEnums.UrlQueryFlags dwFlags)
        {
            StatUrlData retVal = new StatUrlData();
            try
            {
                // Only FileNotFoundException is absorbed. It returns the default struct with a
                // null Location, which callers must check for. Other errors propagate.
                this.STG.QueryUrl(pocsUrl, dwFlags, ref retVal);
            }
            catch (FileNotFoundException){return retVal;}

            return retVal;
        }



        public class UrlEnumerator
        {
            public IEnumSTATURL myEnum;
            public int Fetched;
            public StatUrlData Stat;

            public UrlEnumerator(IEnumSTATURL enumUrl)
            {
                this.Fetched = 0;
                this.myEnum = enumUrl;
            }

            public UrlEnumerator Clone()
            {
                IEnumSTATURL copyEnum = null;
                // The copy is a separate native enumerator with its own Fetched counter, starting
                // at 0.
                this.myEnum.Clone(ref copyEnum);
                return new UrlEnumerator(copyEnum);
            }

            public void Next(IList MyList)
            {
                while (true)
                {
                    try
                    {
                        // A fresh struct is used on each pass, and Add stores a boxed copy, so
                        // later fetches do not alter items already in the list.
                        this.Stat = new StatUrlData();
                        this.myEnum.MoveNext(1, ref this.Stat, ref this.Fetched);
                        // Fetched receives how many of the one requested items arrived; 0 marks
                        // the end.
                        if (this.Fetched == 0) break;
                        MyList.Add(this.Stat);
                    }
                    catch 
                    { }
                }
                // Rewinds the enumerator so a later Next or MoveNext starts again from the first
                // entry.
                this.myEnum.Reset();
            }

            public bool MoveNext()
            {
                this.Stat = new StatUrlData();
                this.myEnum.MoveNext(1, ref this.Stat, ref this.Fetched);
                // After the end, Current holds a blank struct, not the last item fetched.
                if (this.Fetched == 0) return false;
                return true;
            }

            public void Reset()
            {
                this.myEnum.Reset();
            }

            public void SetFilter( string poszFilter, cEnums.UrlFilterFlags dwFlags)
            {
                
                this.myEnum.SetFilter(poszFilter, dwFlags);
            }

            public void Skip( int celt)
            {
                this.myEnum.Skip(celt);
            }

            public StatUrlData Current
			{
                get
                {
                    return this.Stat;
                }
			}

        }

    }
}
