/*
 * Holds one row of a localized text table: a text column followed by thirteen language columns,
 * each trimmed as it is stored. Callers read a value either by numeric position, through the
 * indexer or GetStringDataByIndex, or by column name, through GetStringData. Both lookups map the
 * same fourteen fields and return an empty string when the position or name matches nothing.
 * Length gives the column count so callers can loop over positions 0 to 13, and ToString joins
 * every column into one line for logging.
 */
using UnityEngine;
using System;

namespace Google2u
{
    /// <summary>
    /// Marking the class serializable lets Unity serialize the public string fields along with
    /// whatever object holds the row.
    /// </summary>
    [System.Serializable] 
    public class PenguinsRow : IGoogle2uRow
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
        /// Every value argument is trimmed, so a null argument throws NullReferenceException.
        /// Surrounding whitespace from the source is dropped, so " Hola " is stored as "Hola".
        /// </summary>
        public PenguinsRow(string __ID, string __text, string __English, string __Spanish, string __French, string __Portuguese, string __Russian, string __ChineseSimplified, string __ChineseTraditional, string __Japanese, string __German, string __Italian, string __Korean, string __Thai, string __Malay)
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

        /// <summary>
        /// The fixed 14 must match the highest case in GetStringDataByIndex plus one, so adding a
        /// column means changing both places.
        /// </summary>
        public int Length
        {
            get { return 14; }
        }
        /// <summary>
        /// Gets the <see>string</see> values at the specified index.
        /// </summary>
        public string this[int i]
        {
            get
            {
                // Delegating to GetStringDataByIndex means an out-of-range position yields an
                // empty string instead of throwing, unlike an array indexer.
                return GetStringDataByIndex(i);
            }
        }

        #region "accessors"
        public string GetStringDataByIndex(int index)
        {
            // Starting from an empty string makes it the result for any index the switch does not
            // match, such as -1 or 14.
            string result = string.Empty;

            switch (index)
            {
                // Position 0 is the text column, and the languages follow in constructor parameter
                // order, so index 2 returns the Spanish value and index 13 returns the Malay
                // value.
                case 0:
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

        public string GetStringData(string colID)
        {
            // As in the index lookup, an unmatched column name falls through and returns this
            // empty string.
            string result = string.Empty;

            // Names are matched exactly and case-sensitively against the field names without their
            // leading underscore, so "English" finds the value but "english" returns an empty
            // string.
            switch (colID)
            {
                case "text":
                    result = _text.ToString(); 
                    break;
                case "English":
                    result = _English.ToString(); 
                    break;
                case "Spanish":
                    result = _Spanish.ToString(); 
                    break;
                case "French":
                    result = _French.ToString(); 
                    break;
                case "Portuguese":
                    result = _Portuguese.ToString(); 
                    break;
                case "Russian":
                    result = _Russian.ToString(); 
                    break;
                case "ChineseSimplified":
                    result = _ChineseSimplified.ToString(); 
                    break;
                case "ChineseTraditional":
                    result = _ChineseTraditional.ToString(); 
                    break;
                case "Japanese":
                    result = _Japanese.ToString(); 
                    break;
                case "German":
                    result = _German.ToString(); 
                    break;
                case "Italian":
                    result = _Italian.ToString(); 
                    break;
                case "Korean":
                    result = _Korean.ToString(); 
                    break;
                case "Thai":
                    result = _Thai.ToString(); 
                    break;
                case "Malay":
                    result = _Malay.ToString(); 
                    break;
            }
            return result;
        }

        #endregion

        public override string ToString()
        {
            // Each column is written as "{name : value} " in index order. For example, a text of
            // "hi" and English of "Hi" start the output with "{text : hi} {English : Hi} ". The
            // string always ends with a space.
            return string.Empty +
            "{text : " + _text.ToString() + "} " +
            "{English : " + _English.ToString() + "} " +
            "{Spanish : " + _Spanish.ToString() + "} " +
            "{French : " + _French.ToString() + "} " +
            "{Portuguese : " + _Portuguese.ToString() + "} " +
            "{Russian : " + _Russian.ToString() + "} " +
            "{ChineseSimplified : " + _ChineseSimplified.ToString() + "} " +
            "{ChineseTraditional : " + _ChineseTraditional.ToString() + "} " +
            "{Japanese : " + _Japanese.ToString() + "} " +
            "{German : " + _German.ToString() + "} " +
            "{Italian : " + _Italian.ToString() + "} " +
            "{Korean : " + _Korean.ToString() + "} " +
            "{Thai : " + _Thai.ToString() + "} " +
            "{Malay : " + _Malay.ToString() + "} " +
            "";
        }
    }
}
