using System;

namespace Localization
{
    /// <summary>
    /// Texts are looked up in the chosen locale first, then the default locale, then the key itself
    /// is returned.
    /// </summary>
    class Localizator
    {
        public string actual_locale = "en";
        public string default_locale = "en";
        public System.Collections.Generic.Dictionary<string, string> locale_texts = new System.Collections.Generic.Dictionary<string, string>();
        public System.Collections.Generic.Dictionary<string, string> locale_default_texts = new System.Collections.Generic.Dictionary<string, string>();

        public bool LocaleDefault_get() /*cte default locale ve třídě Locale*/
        {

            // Entries must be separated by CRLF, and the resource is named "locale_" plus the
            // locale code. A missing resource makes the split throw, and this method does not
            // catch it.
            String[] all_locale_text = System.Text.RegularExpressions.Regex.Split(LAN_802._1x_configurator.Properties.Resources.ResourceManager.GetString("locale_" + default_locale), "\r\n");
            locale_default_texts.Clear();
            foreach (string loc_item in all_locale_text)
            {
                // The text is all after the first "=", so "a=b=c" stores "b=c" under "a".
                // Lines without "=" are skipped.
                String[] loc_item_o = loc_item.Split(new char[] { '=' }, 2);
                if (loc_item_o.Length > 1)
                    locale_default_texts.Add(loc_item_o[0], loc_item_o[1]); //add to Locale.default_locale_text
            }

            return true;
        }
        /// <summary>Change locale text to chosed locale</summary>
        /// <param name="locale">Locales choices in application.</param>
        public bool LocaleChange(string locale)
        {
            String locales;

            try
            {
                locales = LAN_802._1x_configurator.Properties.Resources.ResourceManager.GetString("locale_" + locale);

                if (locale_texts == null)
                {
                    return false;
                }

                String[] all_locale_text = System.Text.RegularExpressions.Regex.Split(locales, "\r\n");
                // The texts are read aside and take the place of the old ones only when all are read.
                System.Collections.Generic.Dictionary<string, string> texts = new System.Collections.Generic.Dictionary<string, string>();
                foreach (string loc_item in all_locale_text)
                {
                    String[] loc_item_o = loc_item.Split(new char[] { '=' }, 2);
                    if (loc_item_o.Length > 1)
                        texts.Add(loc_item_o[0], loc_item_o[1]);
                }
                locale_texts = texts;
                actual_locale = locale;
                return true;
            }
            catch (Exception)
            {
                return false;
            }

        }
        /// <summary>Choose locale word or sentense to actual language </summary>
        /// <param name="name">Name of sentense from locale.</param>
        /// <param name="dopln">Values to be insert into locale sentense. Its like format{1},{2}...</param>
        public string LocaleGet(string name, String[] dopln = null)
        {
            string text_value = "";

            if (locale_texts.ContainsKey(name)) //locale text for choosed locale
                text_value = locale_texts[name];
            else
            if (locale_default_texts.ContainsKey(name)) // text from default locale
                text_value = locale_default_texts[name];
            else
                text_value = name; //text with name of key, when no text in all existing locale

            if (text_value != null)
            {
                // The placeholder {0} takes dopln[0]. A placeholder past the end of the array
                // throws FormatException.
                if (dopln != null) return string.Format(text_value, dopln);
                else return text_value;
            }
            else
                return "";
        }
    }

}
