/*
 * Holds one row of a localisation table: a _text column plus the same entry in thirteen languages,
 * each trimmed when the row is built. GetStringDataByIndex reads one column by number: 0 is _text,
 * and 1 to 13 are the languages in the order the fields are declared.
 */
namespace Google2u
{
    [System.Serializable]
    public class GameRow : IGoogle2uRow
    {
        public string _text;
        public string _English;
        public string _Spanish;
        public string _French;
        public string _Portuguese;
        public string _Russian;
        public string _ChineseSimplified;
        public string _ChineseTraditional;
        public string _Japanese;
        public string _German;
        public string _Italian;
        public string _Korean;
        public string _Thai;
        public string _Malay;

        /// <summary>
        /// Each argument is trimmed of leading and trailing white space before it is stored. Trim
        /// on a null argument throws, so every column must hold a string, even if it is empty.
        /// </summary>
        public GameRow(string __ID, string __text, string __English, string __Spanish, string __French, string __Portuguese, string __Russian, string __ChineseSimplified, string __ChineseTraditional, string __Japanese, string __German, string __Italian, string __Korean, string __Thai, string __Malay)
        {
            _text = __text.Trim();
            _English = __English.Trim();
            _Spanish = __Spanish.Trim();
            _French = __French.Trim();
            _Portuguese = __Portuguese.Trim();
            _Russian = __Russian.Trim();
            _ChineseSimplified = __ChineseSimplified.Trim();
            _ChineseTraditional = __ChineseTraditional.Trim();
            _Japanese = __Japanese.Trim();
            _German = __German.Trim();
            _Italian = __Italian.Trim();
            _Korean = __Korean.Trim();
            _Thai = __Thai.Trim();
            _Malay = __Malay.Trim();
        }

        #region "accessors"
        /// <summary>
        /// Maps 0 to _text, 1 to _English and on through 13 to _Malay, following the field order.
        /// For example, index 9 returns the German column. Any other index, whether negative or
        /// above 13, matches no case and gives an empty string.
        /// </summary>
        public string GetStringDataByIndex(int index)
        {
            // Stays empty when no case matches the index.
            string result = string.Empty;

            switch (index)
            {
                case 0:
                    // ToString on a string returns that same string, so each case returns the
                    // stored field as it is.
                    result = _text.ToString();
                    break;
                case 1:
                    result = _English.ToString();
                    break;
                case 2:
                    result = _Spanish.ToString();
                    break;
                case 3:
                    result = _French.ToString();
                    break;
                case 4:
                    result = _Portuguese.ToString();
                    break;
                case 5:
                    result = _Russian.ToString();
                    break;
                case 6:
                    result = _ChineseSimplified.ToString();
                    break;
                case 7:
                    result = _ChineseTraditional.ToString();
                    break;
                case 8:
                    result = _Japanese.ToString();
                    break;
                case 9:
                    result = _German.ToString();
                    break;
                case 10:
                    result = _Italian.ToString();
                    break;
                case 11:
                    result = _Korean.ToString();
                    break;
                case 12:
                    result = _Thai.ToString();
                    break;
                case 13:
                    result = _Malay.ToString();
                    break;
            }

            return result;
        }

        #endregion
    }
}
