/*
 * Holds a language's localized name and code and registers the instance in Local.langList under
 * that code.
 */
using System;
using System.Windows.Forms;


namespace com.aldaza.local
{
    public class Language
    {
        public String localizedName;
        public String code;

        public initLang curLangInit;

        public Language(String locName, String aCode, initLang langInit)
        {
            // With a null list or an empty code, the fields stay null and nothing is registered.
            if (Local.langList != null && aCode.Length > 0)
            {
                this.localizedName = locName;
                this.code = aCode;
                this.curLangInit = langInit;
                Local.langList.Add(aCode, this);
            }
        }

    }
}
