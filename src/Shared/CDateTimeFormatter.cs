#region Imports
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
#endregion

namespace Shared
{
    /// <summary>
    /// Date Time Formatting utility that formats any string to be a valid
    /// date time or date string
    /// </summary>
    public class CDateTimeFormatter
    {
        /// <summary>
        /// Which date pattern used to transfer date values from client to server
        /// </summary>
        public enum ELocalDatePattern
        { 
            /// <summary>
            /// Local system default pattern for short date notation
            /// </summary>
            SHORT_DATE_PATTERN = 0,
            /// <summary>
            /// Local system default pattern for long date notation
            /// </summary>
            LONG_DATE_PATTERN = 1
        }

        #region Private to Enumeration Declaration
        /// <summary>
        /// Progress through an hours, minutes, seconds, fraction sequence; each numeric time token
        /// takes the slot after the current state.
        /// </summary>
        private enum ETimeTokens
        {
            Nothing_Found = 0,
            Hours_Found = 1,
            Minitues_Found = 2,
            Seconds_Found = 3,
            MilliSeconds_Found = 4
        }
        /// <summary>
        /// Progress through a day, month, year sequence for numbers between date separators; after
        /// Year_Found the next small number starts a new day.
        /// </summary>
        private enum EDateTokens
        {
            Nothing_Found = 0,
            Day_Found = 1,
            Month_Found = 2,
            Year_Found = 3
        }
        #endregion

        #region Static variables declaration
        /// <summary>
        /// Only the keys are used, as lookup sets; words are upper-cased before Contains so the
        /// lookups match the upper-case entries.
        /// </summary>
        static SortedList oListDateSeperators;
        static SortedList oListTimeSeperators;
        static SortedList oListMonthNames;
        static SortedList oListDayNames;
        #endregion

        #region Static Constructor
        /// <summary>
        /// SortedList.Add throws on a duplicate key, so each array must hold distinct entries; MAY
        /// appears once because the full name and the abbreviation are the same.
        /// </summary>
        static CDateTimeFormatter()
        {
            string[] sAllowedDateSeperators = { "/", ".", "-", ",", "#" };   // Other seperators will be treated as normal text
            string[] sAllowedTimeSeperators = { ":" };   // Other seperators will be treated as normal text
            string[] sMonthNames = { 
                                    "JANUARY", "JAN", 
                                    "FEBRUARY", "FEB", 
                                    "MARCH", "MAR", 
                                    "APRIL", "APR",
                                    "MAY",
                                    "JUNE", "JUN",
                                    "JULY", "JUL",
                                    "AUGEST", "AUG",
                                    "SEPTEMBER", "SEP",
                                    "OCTOBER", "OCT",
                                    "NOVEMBER", "NOV",
                                    "DECEMBER", "DEC"};
            string[] sWeekDayNames = { 
                                    "SUNDAY", "SUN", 
                                    "MONDAY", "MON", 
                                    "TUESDAY", "TUE", 
                                    "WEDNESDAY", "WED", 
                                    "THURSDAY", "THU", 
                                    "FRIDAY", "FRI",
                                    "SATURDAY", "SAT"
                                     };

            oListDateSeperators = new SortedList();
            oListTimeSeperators = new SortedList();
            oListMonthNames = new SortedList();
            oListDayNames = new SortedList();

            foreach (string sValue in sAllowedDateSeperators)
                oListDateSeperators.Add(sValue, null);

            foreach (string sValue in sAllowedTimeSeperators)
                oListTimeSeperators.Add(sValue, null);

            foreach (string sValue in sMonthNames)
                oListMonthNames.Add(sValue, null);

            foreach (string sValue in sWeekDayNames)
                oListDayNames.Add(sValue, null);
        }
        #endregion

        #region private members to parse a date
        /// <summary>
        /// Pads each run of letters with a space on both sides so the split in ParseFormat sees
        /// letters and digits as separate tokens.
        /// </summary>
        private string MatchProcessor(Match voMatch)
        {
            return " " + voMatch.Value + " ";
        }

        /// <summary>
        /// Digits and letters are both word characters, so without this '10Jan99' would reach the
        /// split as one token; with it, it becomes '10 Jan 99'.
        /// </summary>
        private string SeperateWordsFromNumbers(string vsSourceString)
        {
            // The range A-z spans ASCII 65 to 122, so the six punctuation characters between Z and
            // a, the underscore among them, are padded as well.
            Regex oRegEx = new Regex("[A-z]+");

            MatchEvaluator meEvaluator = new MatchEvaluator(MatchProcessor);
            return oRegEx.Replace(vsSourceString, meEvaluator);
        }
        #endregion

        #region Global Variables
        /// <summary>
        /// The '/' and ':' here are placeholders: formatting writes oOutCulture's separators in
        /// their place, while the server-date parsing methods use a fresh en-US culture whose
        /// separators are '/' and ':'. The pattern has no seconds, so values written through it
        /// lose seconds and milliseconds.
        /// </summary>
        private string sServerDateTimeFormat = "yyyy/MM/dd HH:mm";
        /// <summary>
        /// Output culture: always en-US with the configured separators, so month and day names are
        /// written in English.
        /// </summary>
        private CultureInfo oOutCulture = null;
        /// <summary>
        /// Captured once in the constructor; later changes to the thread culture do not reach the
        /// lenient parses or the overloads that use it.
        /// </summary>
        private CultureInfo oCurrentCulture = null;
        /// <summary>
        /// Local pattern used both to parse and to write local date strings; set from the current
        /// culture by LocalDatePattern or directly by LocalDatePatternString.
        /// </summary>
        private string     sLocalDatePattern=string.Empty;
        /// <summary>
        /// false: local strings must match sLocalDatePattern exactly, and the public Format
        /// overloads parse in en-US. true: local strings are parsed leniently with oCurrentCulture,
        /// and those overloads parse in oCurrentCulture. UserDefinedLocalPattern stores the
        /// inverse.
        /// </summary>
        private bool       bUseAllLocalFormats=false;
        #endregion

        #region public methods
        /// <summary>
        /// Parses the format string and determines the date time format
        /// which is used to format the date string
        /// </summary>
        /// <param name="vsDateString">Date string whose format to be determined</param>
        /// <param name="rsFormatCreated">Ref parameter that returns the format string</param>
        /// <param name="rsDateStringCorrected">Ref parameter that returns
        /// the corrected date time string in the returned format</param>
        /// <returns></returns>
        public bool ParseFormat(string vsDateString, ref string rsFormatCreated, ref string rsDateStringCorrected)
        {
            string sPreviousToken = null;
            ETimeTokens eTimeTokens = ETimeTokens.Nothing_Found;
            EDateTokens eDateTokens = EDateTokens.Nothing_Found;

            // Each match is one separator run: non-word characters or underscores with any
            // surrounding spaces, or spaces alone.
            Regex oRegEx = new Regex(" *\\W+ *| *_+ *|[ ]+");
            // This runs before the try, so a null input throws to the caller.
            vsDateString = SeperateWordsFromNumbers(vsDateString);

            Match oDateMatch = null;
            Match oPrevMatch = null;

            rsFormatCreated = rsDateStringCorrected = string.Empty;
            sPreviousToken = string.Empty;
            try
            {
                // Matches are walked alongside the split tokens: when a token is handled,
                // oDateMatch is the separator after it and oPrevMatch the one before it.
                oDateMatch = oRegEx.Match(vsDateString);
                string[] sTokensArray = oRegEx.Split(vsDateString);

                foreach (string sToken in sTokensArray)
                {
                    ValidateDateTimeToken(sToken, sPreviousToken, oDateMatch, oPrevMatch,
                            ref eTimeTokens, ref eDateTokens, ref rsFormatCreated, ref rsDateStringCorrected);

                    sPreviousToken = sToken;
                    if (oDateMatch != null)
                    {
                        // After the last separator NextMatch returns an unsuccessful match with an
                        // empty value. It is passed once, for the final token, which then gets a
                        // space appended, and after that no match is followed.
                        if (oDateMatch.Success)
                        {
                            oPrevMatch = oDateMatch;
                            oDateMatch = oDateMatch.NextMatch();
                        }
                        else
                        {
                            oPrevMatch = oDateMatch;
                            oDateMatch = null;
                        }
                    }
                }

                return true;
            }
            catch  
            {
                // Any exception in the walk discards the partial results instead of returning a
                // half-built format.
                rsFormatCreated = rsDateStringCorrected = string.Empty;
                return false;
            }
        }

        /// <summary>
        /// Classifies one token, appends its format specifier and its normalised text, then appends
        /// the separator that follows it. The sequence states carry over between calls through the
        /// ref parameters. Always returns true; failures reach ParseFormat as exceptions.
        /// </summary>
        bool ValidateDateTimeToken(string vsToken, string vsPreviousToken, Match voCurrentMatch,
            Match voPrevMatch, ref ETimeTokens reTimeTokens, ref EDateTokens reDateTokens,
            ref string rsFormatBeingConstructed, ref string rsDateStringCorrected)
        {
            
            bool bIsTokenNumeric = false;
            // Both flags start true, so when both neighbouring separators are blank, e.g. between
            // spaces, a number is read as a date part.
            bool bDateSeperatorFound = true;
            bool bTimeSeperatorFound = true;
            bool bMatchExists = false;
            int  nTokenNumber = 0;

            string sCurDateSeperator = string.Empty;
            string sPrevDateSeperator = string.Empty;
            string sSeperator = string.Empty;

            // Int32.TryParse accepts surrounding white space. A digit run too long for Int32 fails
            // here and falls to the text branch, where it is copied into the format as literal
            // text.
            bIsTokenNumeric = Int32.TryParse(vsToken, out nTokenNumber);

            if (voCurrentMatch != null)
            {
                bMatchExists = true;
                if (voCurrentMatch.Value != string.Empty)
                {
                    // A whitespace-only run and an exhausted match with an empty value both count
                    // as a blank separator, stored as ' ' but compared as empty. Only the first
                    // non-blank character of a run is kept, so ', ' is recorded as ','.
                    if (voCurrentMatch.Value.Trim() == string.Empty)
                        sSeperator = " ";
                    else
                        sSeperator = voCurrentMatch.Value.Trim().Substring(0, 1);
                }
                else
                    sSeperator = " ";
                sCurDateSeperator = sSeperator.Trim();
            }
            if (voPrevMatch != null)
            {
                if (voPrevMatch.Value != string.Empty)
                {
                    if (voPrevMatch.Value.Trim() == string.Empty)
                        sPrevDateSeperator = " ";
                    else
                        sPrevDateSeperator = voPrevMatch.Value.Trim().Substring(0, 1);
                }
                else
                    sPrevDateSeperator = string.Empty;                
            }
            // The separator before the token decides its class; the one after is used only when
            // the one before is blank, as for the first token.
            if (sPrevDateSeperator.Trim() != string.Empty)
            {
                bDateSeperatorFound = oListDateSeperators.Contains(sPrevDateSeperator.Trim());
                bTimeSeperatorFound = oListTimeSeperators.Contains(sPrevDateSeperator.Trim());
            }
            else if (sCurDateSeperator != string.Empty)
            {
                bDateSeperatorFound = oListDateSeperators.Contains(sCurDateSeperator);
                bTimeSeperatorFound = oListTimeSeperators.Contains(sCurDateSeperator);
            }
                

            if (bDateSeperatorFound)
            {
                // A date separator after a non-date one starts a new date group, so the day,
                // month, year sequence restarts.
                if (!oListDateSeperators.Contains(sPrevDateSeperator) &&
                    oListDateSeperators.Contains(sCurDateSeperator))
                    reDateTokens = EDateTokens.Nothing_Found;                
            }
            else if (bTimeSeperatorFound)
            {
                // Likewise the first time separator after a non-time one restarts the hours,
                // minutes, seconds sequence.
                if (!oListTimeSeperators.Contains(sPrevDateSeperator))
                    reTimeTokens = ETimeTokens.Nothing_Found;
                
            }
                
            vsToken = vsToken.Trim();
            // Empty tokens, from a leading separator or adjacent runs, add nothing themselves; the
            // separator after them is still appended below.
            if (vsToken == string.Empty)
            {
                if (bDateSeperatorFound)
                {
                    // ignore if a token is ofund between seperators
                }
                else if (bTimeSeperatorFound)
                {
                    // ignore if a empty token is ofund between time seperators
                }
                // ignore empty tokens
            }
            else
            {
                if (bIsTokenNumeric)
                {
                    // A '+' or '-' counts as an offset sign only when the date sequence is empty
                    // or finished and the sign comes first or follows a space. So the '-' in
                    // '99-05' stays a date separator, since it directly follows the year.
                    if ( (reDateTokens ==  EDateTokens.Nothing_Found || reDateTokens == EDateTokens.Year_Found)  && 
                        ( sPrevDateSeperator == "+" || sPrevDateSeperator == "-") && (vsPreviousToken == string.Empty || voPrevMatch.Value.Substring(0, 1) == " ")  )
                    {
                        /*
                        The args are Time zone adjust "+ or -" or year.
                         * If a match is found for token is "+ or -" with no preceding token or prev match is space */

                        // treat as time zone change
                        rsFormatBeingConstructed = rsFormatBeingConstructed.Substring(0, rsFormatBeingConstructed.Length - 1); // Remove the last space which we padded during the prev match.
                        // The character dropped from both outputs is the separator appended after
                        // the previous token, which the full sign match then replaces. The offset
                        // keeps two digits: '5' becomes '05' and '0530' becomes '05', so offset
                        // minutes are lost.
                        if (vsToken.Length < 2)
                            rsDateStringCorrected = rsDateStringCorrected.Substring(0, rsDateStringCorrected.Length - 1) + voPrevMatch.Value + "0" + vsToken;   // Remove the last space which we padded during the prev match.
                        else if (vsToken.Length == 2)
                            rsDateStringCorrected = rsDateStringCorrected.Substring(0, rsDateStringCorrected.Length - 1) + voPrevMatch.Value + vsToken;   // Remove the last space which we padded during the prev match.
                        else
                            rsDateStringCorrected = rsDateStringCorrected.Substring(0, rsDateStringCorrected.Length - 1) + voPrevMatch.Value + vsToken.Substring(0, 2); 

                        rsFormatBeingConstructed += " zz"; // The time zone offset is preceded by a space in the format.
                        // Both sequences restart after an offset.
                        reDateTokens = EDateTokens.Nothing_Found;
                        reTimeTokens = ETimeTokens.Nothing_Found;
                    }
                    else if (bDateSeperatorFound)
                    {   // Date seperator is used as delimiter

                        // Any date-separated number ends a time group.
                        reTimeTokens = ETimeTokens.Nothing_Found;

                        /*
                         * With date separators,
                         tokens get high priority to be interpreted as Year, Month and Day
                         * A token of 3 or more digits is treated as a year
                         * what ever is left tries to find the Day and Month in a sequence
                         * 
                         * The tokens that exceedes the limits for a valid Day (>31) will be treated as year.
                         * */
                        if (vsToken.Length < 3)
                        {
                            // Interpret this token as Day or Month or Year

                            // Use the format as per the length towards the Month, day and year
                            
                            // A number up to 12 can be a day, a month or a year
                            if (nTokenNumber <= 12)
                            {
                                // Numbers up to 12 fill day, then month, then year, so '5-3-99' is
                                // read day first as 'd-M-yy'. A single digit gets a one-letter
                                // specifier and two digits get two letters.
                                switch (reDateTokens)
                                {
                                    case EDateTokens.Nothing_Found:
                                    case EDateTokens.Year_Found:
                                        // The day of month form can be single char or double char, therefore consider that as d, dd or dd 
                                        rsFormatBeingConstructed += "d" + (vsToken.Length > 1 ? "d":string.Empty);
                                        reDateTokens = EDateTokens.Day_Found;
                                        break;
                                    case EDateTokens.Day_Found:
                                        // The Month of year form can be single char or double char, therefore consider that as M, MM or MM 
                                        rsFormatBeingConstructed += "M" + (vsToken.Length > 1 ? "M" : string.Empty);
                                        reDateTokens = EDateTokens.Month_Found;
                                        break;
                                    default:
                                        // The year form can be single char or double char, therefore consider that as y, yy or yy 
                                        rsFormatBeingConstructed += "y" + (vsToken.Length > 1 ? "y" : string.Empty);
                                        reDateTokens = EDateTokens.Year_Found;
                                        break;
                                }


                            }
                            else if( nTokenNumber <= 31)
                            {
                                // We need to use either the day or the year form
                                switch (reDateTokens)
                                {
                                    // A value from 13 to 31 cannot be a month: it starts a day
                                    // when no day is pending, otherwise it is taken as a two-digit
                                    // year.
                                    case EDateTokens.Nothing_Found:
                                    case EDateTokens.Year_Found:
                                        // The day of month form can be single char or double char, therefore consider that as d, dd or dd 
                                        rsFormatBeingConstructed += "d" + (vsToken.Length > 1 ? "d" : string.Empty);
                                        reDateTokens = EDateTokens.Day_Found;
                                        break;
                                    default:
                                        // The year form can be single char or double char, therefore consider that as y, yy or yy 
                                        rsFormatBeingConstructed += "y" + (vsToken.Length > 1 ? "y" : string.Empty);
                                        reDateTokens = EDateTokens.Year_Found;
                                        break;
                                }
                            }
                            else
                            {
                                // explicitly state year
								rsFormatBeingConstructed += "y" + (vsToken.Length > 1 ? "y" : string.Empty);
                                // Two-digit values above 31 can only be a year.
                                reDateTokens = EDateTokens.Year_Found;
                            }


                            if (vsToken.Length > 2)
                            {
                                rsDateStringCorrected += vsToken.Substring(0, 2);  // Take off only 2 becuase of the repetative characters d, dd or y, yy
                            }
                            else
                                rsDateStringCorrected += vsToken;
                        }
                        else // If the seperator is Date, interpret the token as year
                        {
                            // Interpret this token as a year as the length of digits is >=3
                            // Add zero padding for a 3 digit year
                            if (vsToken.Length < 3)
                                rsFormatBeingConstructed += "yyyy";
                            else if(vsToken.Length > 3)
                                rsFormatBeingConstructed += "yyyy";
                            else
                                rsFormatBeingConstructed += "yyyy";

                            // Three digits are zero-padded to four ('999' to '0999'); more than
                            // four keep the last four ('12345' to '2345'), so the text fits yyyy.
                            if (vsToken.Length < 4)
                                rsDateStringCorrected += "0" + vsToken;
                            else if (vsToken.Length > 4)
                                rsDateStringCorrected += vsToken.Substring(vsToken.Length - 4);
                            else
                                rsDateStringCorrected += vsToken;

                            reDateTokens = EDateTokens.Year_Found;
                        }


                    }
                    else // the case where the match does not exist, expecting time tokens
                    {
                        // A time-separated number clears the date state, so a date group after the
                        // time starts again at day.
                        reDateTokens = EDateTokens.Nothing_Found;

                        // Up to 24 the number takes the next slot in hours, minutes, seconds.
                        // After seconds, further numbers become fraction digits; after a fraction
                        // the sequence restarts at hours.
                        if (nTokenNumber <= 24)
                        {
                            // Interpret this token as Hours
                            switch (reTimeTokens)
                            {
                                case ETimeTokens.Nothing_Found:
                                case ETimeTokens.MilliSeconds_Found:
                                    if (vsToken.Length < 2)
                                        rsDateStringCorrected += "0";
                                    // 0 to 12 gets the 12-hour hh, 13 to 24 the 24-hour HH. Single
                                    // digits are zero-padded and longer runs keep their last two
                                    // digits, e.g. '007' becomes '07'.
                                    if (nTokenNumber <= 12)
                                        rsFormatBeingConstructed += "hh";
                                    else
                                        rsFormatBeingConstructed += "HH";
                                    reTimeTokens = ETimeTokens.Hours_Found;
                                    if (vsToken.Length > 2)
                                    {
                                        rsDateStringCorrected += vsToken.Substring(vsToken.Length - 2);
                                    }
                                    else
                                        rsDateStringCorrected += vsToken;

                                    break;
                                case ETimeTokens.Hours_Found:
                                    if (vsToken.Length < 2)
                                        rsDateStringCorrected += "0";
                                    rsFormatBeingConstructed += "mm";
                                    reTimeTokens = ETimeTokens.Minitues_Found;
                                    if (vsToken.Length > 2)
                                    {
                                        rsDateStringCorrected += vsToken.Substring(vsToken.Length - 2);
                                    }
                                    else
                                        rsDateStringCorrected += vsToken;
                                    break;
                                case ETimeTokens.Minitues_Found:
                                    if (vsToken.Length < 2)
                                        rsDateStringCorrected += "0";
                                    rsFormatBeingConstructed += "ss";
                                    reTimeTokens = ETimeTokens.Seconds_Found;
                                    if (vsToken.Length > 2)
                                    {
                                        rsDateStringCorrected += vsToken.Substring(vsToken.Length - 2);
                                    }
                                    else
                                        rsDateStringCorrected += vsToken;
                                    break;
                                default:
                                    // After seconds, every digit becomes one f and the digits are
                                    // copied unpadded.
                                    for (int i = 0; i < vsToken.Length; i++)
                                        rsFormatBeingConstructed += "f";
                                    rsDateStringCorrected += vsToken;
                                    reTimeTokens = ETimeTokens.MilliSeconds_Found;
                                    break;

                            }
                        }
                        else if (nTokenNumber <= 60)
                        {
                            // 25 to 60 cannot be an hour, so it is taken as minutes, or as seconds
                            // when minutes are already set; '45:10' thus becomes 'mm:ss'.
                            switch (reTimeTokens)
                            {
                                case ETimeTokens.Nothing_Found:
                                case ETimeTokens.Hours_Found:
                                case ETimeTokens.MilliSeconds_Found:
                                    if (vsToken.Length < 2)
                                        rsDateStringCorrected += "0";
                                    rsFormatBeingConstructed += "mm";
                                    reTimeTokens = ETimeTokens.Minitues_Found;
                                    if (vsToken.Length > 2)
                                    {
                                        rsDateStringCorrected += vsToken.Substring(vsToken.Length - 2);
                                    }
                                    else
                                        rsDateStringCorrected += vsToken;
                                    break;
                                case ETimeTokens.Minitues_Found:
                                    if (vsToken.Length < 2)
                                        rsDateStringCorrected += "0";
                                    rsFormatBeingConstructed += "ss";
                                    reTimeTokens = ETimeTokens.Seconds_Found;
                                    if (vsToken.Length > 2)
                                    {
                                        rsDateStringCorrected += vsToken.Substring(vsToken.Length - 2);
                                    }
                                    else
                                        rsDateStringCorrected += vsToken;
                                    break;
                                default:
                                    for (int i = 0; i < vsToken.Length; i++)
                                        rsFormatBeingConstructed += "f";
                                    rsDateStringCorrected += vsToken;
                                    reTimeTokens = ETimeTokens.MilliSeconds_Found;
                                    break;

                            }
                        }
                        else
                        {
                            // Interpret this token as milliseconds
                            if (nTokenNumber > 1000) // Other wise it will corrupt the miliseconds or consider it non existing
                            {
                                // Above 1000 only the last three digits are kept, behind a leading
                                // zero, so '12345' becomes '0345' under 'ffff'.
                                rsFormatBeingConstructed += "ffff";
                                rsDateStringCorrected += "0" + vsToken.Substring(vsToken.Length - 3);
                            }
                            else
                            {  // For values upto 1000 miliseconds, consider the given numbers as miliseconds
                                // 61 to 1000 keep every digit, one f per digit.
                                for (int i = 0; i < vsToken.Length; i++)
                                    rsFormatBeingConstructed += "f";
                                rsDateStringCorrected += vsToken;
                            }
                            reTimeTokens = ETimeTokens.MilliSeconds_Found;
                        }
                    }
                }
                else
                {
                    // Both states are saved and cleared: AM/PM and recognised names reset the
                    // sequences, while unrecognised words restore them so literal text does not
                    // break a date or time group.
                    EDateTokens eDateTmp = reDateTokens;
                    ETimeTokens eTimeTmp = reTimeTokens;
                    reDateTokens = EDateTokens.Nothing_Found;
                    reTimeTokens = ETimeTokens.Nothing_Found;
                        
                    // This section takes in to account only valid week names and validates the month names
                    if (vsToken.ToUpper() == "AM" || vsToken.ToUpper() == "PM")
                    {
                        rsFormatBeingConstructed += "tt";
                    }
                    else if (vsToken.ToUpper() == "A" || vsToken.ToUpper() == "P")
                    {
                        rsFormatBeingConstructed += "t";
                    }
                    else
                    {
                        string sTokenToUse = string.Empty;

                        // Only the first three letters are looked up, so any word starting with a
                        // month or day abbreviation matches; a word longer than three letters gets
                        // the full-name specifier.
                        if (vsToken.Length > 3)
                            sTokenToUse = vsToken.Substring(0, 3);
                        else
                            sTokenToUse = vsToken;

                        if (oListMonthNames.Contains(sTokenToUse.ToUpper()))
                        {
                            if (vsToken.Length > 3)
                                rsFormatBeingConstructed += "MMMM";
                            else
                                rsFormatBeingConstructed += "MMM";

                            // Month_Found sends the next number up to 12 to the year slot.
                            reDateTokens = EDateTokens.Month_Found;
                        }
                        else if (oListDayNames.Contains(sTokenToUse.ToUpper()))
                        {
                            if (vsToken.Length > 3)
                                rsFormatBeingConstructed += "dddd";
                            else
                                rsFormatBeingConstructed += "ddd";

                            // A day name sets the date state only when a date separator follows
                            // it; otherwise both sequences stay cleared.
                            if (bDateSeperatorFound && sCurDateSeperator != string.Empty && oListDateSeperators.Contains(sCurDateSeperator))
                                reDateTokens = EDateTokens.Day_Found;
                        }
                        else
                        {
                            reDateTokens = eDateTmp;
                            reTimeTokens = eTimeTmp;
                            
                            // Unrecognised text is copied into the format unquoted, so any format
                            // letters in it act as specifiers when the format is parsed.
                            rsFormatBeingConstructed += vsToken;
                        }
                    }

                    // Week name, Month name are given explicitly d or dd will be added by the date seperator call due to the following default seperator
                    rsDateStringCorrected += vsToken;
                }
            }

            // The separator is appended to both outputs after every token, empty ones included, so
            // the format and the corrected string stay aligned character for character.
            if (bMatchExists)
            {
                rsDateStringCorrected += sSeperator;
                rsFormatBeingConstructed += sSeperator;
            }
            
            return true;
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Set date time and time separators in addition to the format
        /// </summary>
        /// <param name="vcDateSeperator"></param>
        /// <param name="vcTimeSeperator"></param>
        public CDateTimeFormatter(char vcDateSeperator, char vcTimeSeperator)
        {
            oCurrentCulture = CultureInfo.CurrentCulture;
            oOutCulture = new CultureInfo("en-US");

            oOutCulture.DateTimeFormat.DateSeparator = vcDateSeperator.ToString().Trim();
            oOutCulture.DateTimeFormat.TimeSeparator = vcTimeSeperator.ToString().Trim();
            
            // Set the local date pattern with enum value SHORT_DATE_PATTERN
            this.LocalDatePattern = ELocalDatePattern.SHORT_DATE_PATTERN;
            bUseAllLocalFormats = false;
        }
        
        /// <summary>
        /// Default constructor
        /// </summary>
        public CDateTimeFormatter()
        {
            oCurrentCulture = CultureInfo.CurrentCulture;
            oOutCulture = new CultureInfo("en-US");

            oOutCulture.DateTimeFormat.DateSeparator = "/";
            oOutCulture.DateTimeFormat.TimeSeparator = ":";
            
            // Set the local date pattern with enum value SHORT_DATE_PATTERN
            this.LocalDatePattern = ELocalDatePattern.SHORT_DATE_PATTERN;
            bUseAllLocalFormats = false;
        }
        #endregion

        #region Public properties
        /// <summary>
        /// Set the local date time pattern
        /// </summary>
        public ELocalDatePattern LocalDatePattern
        { 
            set
            {
                // Reads CultureInfo.CurrentCulture at the time of the set, not oCurrentCulture;
                // after a culture change the property must be set again. The result is read
                // through LocalDatePatternString.
                DateTimeFormatInfo oDateTimeFormatInfo = CultureInfo.CurrentCulture.DateTimeFormat;
                sLocalDatePattern = value == ELocalDatePattern.SHORT_DATE_PATTERN ? oDateTimeFormatInfo.ShortDatePattern : oDateTimeFormatInfo.LongDatePattern;
            }
        }
        /// <summary>
        /// If this property is set then the local date pattern along culture info should not
        /// be used. In stead the original input format will be considered for the parsing and formating
        /// </summary>
        public bool UserDefinedLocalPattern
        {
            // Stored inverted: true selects exact parsing with sLocalDatePattern, false the
            // lenient oCurrentCulture path.
            set { bUseAllLocalFormats = !value; }
        }

        /// <summary>
        /// Write only property to set a new date seperator
        /// </summary>
        public Char DateSeperator { set { oOutCulture.DateTimeFormat.DateSeparator = value.ToString().Trim(); } }

        /// <summary>
        /// Write only property to set a new time seperator
        /// </summary>
        public Char TimeSeperator { set { oOutCulture.DateTimeFormat.TimeSeparator = value.ToString().Trim(); } }

        /// <summary>
        /// Get/Set the server date time format
        /// </summary>
        public string ServerDateTimeFormat
        {
            get { return sServerDateTimeFormat;}
            // A blank value is ignored and the previous format kept; a null value throws from
            // Trim.
            set { if (value.Trim() == string.Empty) return; sServerDateTimeFormat = value; }
        }

        /// <summary>
        /// Get/Set the local date time format
        /// </summary>
        public string LocalDatePatternString
        {
            get { return sLocalDatePattern; }
            set { sLocalDatePattern = value.Trim(); }
        }
        #endregion
        
        #region private member functions
        /// <summary>
        /// Entry point for local strings. Without bUseAllLocalFormats the string must match
        /// sLocalDatePattern exactly in the current culture and is then rewritten with
        /// vsTargetFormat; with it, the string is parsed leniently with oCurrentCulture.
        /// rdtmDateFormatted is set only on success.
        /// </summary>
        private bool Format(string vsDateToBeFormatted, ref string rsDateFormatted, ref DateTime rdtmDateFormatted, string vsTargetFormat, ref string rsErr)
        {
            bool bSuccess = false;
            DateTime dtmOutDate = DateTime.Now;

            if (!bUseAllLocalFormats)
            {
                // The string the inner call renders with sLocalDatePattern is overwritten below.
                // The inner blank check therefore applies to sLocalDatePattern, not
                // vsTargetFormat, and DateTime.ToString treats an empty or null target format as
                // the general 'G' pattern.
                bSuccess = this.Format(vsDateToBeFormatted, CultureInfo.CurrentCulture, sLocalDatePattern, ref rsDateFormatted, ref dtmOutDate, sLocalDatePattern, ref rsErr);
                if (bSuccess)
                {
                    rdtmDateFormatted = dtmOutDate;
                    rsDateFormatted = dtmOutDate.ToString(vsTargetFormat, oOutCulture.DateTimeFormat);
                }
                return bSuccess;
            }
            else
            {
                // Trim runs before the try, so a null argument throws to the caller.
                vsDateToBeFormatted = vsDateToBeFormatted.Trim();
                vsTargetFormat = vsTargetFormat.Trim();
                rsErr = string.Empty;

                if (vsDateToBeFormatted == string.Empty)
                {
                    rsErr = WMsg.MsgManager.GetMessage("M_5589");
                    return false;
                }
                else if (vsTargetFormat == string.Empty)
                {
                    rsErr = WMsg.MsgManager.GetMessage("M_7005");
                    return false;
                }

                try
                {
                    // Lenient parse with oCurrentCulture; no pattern is enforced.
                    bSuccess = DateTime.TryParse(vsDateToBeFormatted, oCurrentCulture.DateTimeFormat, DateTimeStyles.AllowWhiteSpaces, out dtmOutDate);
                    if (!bSuccess)
                    {
                        rsErr = WMsg.MsgManager.GetMessage("M_6303");
                        return false;
                    }
                    rdtmDateFormatted = dtmOutDate;
                    rsDateFormatted = dtmOutDate.ToString(vsTargetFormat, oOutCulture.DateTimeFormat);

                    return true;
                }
                catch (Exception exp)
                {
                    rsErr = WMsg.MsgManager.GetMessage("M_5795") + exp.Message;
                    return false;
                }
            }

        }

        /// <summary>
        /// Exact parse against one pattern in oSourceCulture, then rendering with vsTargetFormat in
        /// oOutCulture. Inputs are trimmed, the source pattern is not. Error keys: M_5589 blank
        /// date, M_7005 blank target format, M_6303 no match, M_5795 plus the exception text for
        /// anything thrown inside the try.
        /// </summary>
        private bool Format(string vsDateToBeFormatted, CultureInfo oSourceCulture, string vsFormatToBeSupported , ref string rsDateFormatted, ref DateTime rdtmDateFormatted, string vsTargetFormat, ref string rsErr)
        {
            bool bSuccess = false;
            // The initial value is never read: TryParseExact overwrites it and the ref output is
            // set only on success.
            DateTime dtmOutDate = DateTime.Now;

            // Trim runs outside the try, so a null date or target format throws to the caller.
            vsDateToBeFormatted = vsDateToBeFormatted.Trim();
            vsTargetFormat = vsTargetFormat.Trim();
            rsErr = string.Empty;

            if (vsDateToBeFormatted == string.Empty)
            {
                rsErr = WMsg.MsgManager.GetMessage("M_5589");
                return false;
            }
            else if (vsTargetFormat == string.Empty)
            {
                rsErr = WMsg.MsgManager.GetMessage("M_7005");
                return false;
            }

            try
            {
                // AllowWhiteSpaces tolerates extra white space around and inside the input.
                bSuccess = DateTime.TryParseExact(vsDateToBeFormatted, vsFormatToBeSupported, oSourceCulture.DateTimeFormat, DateTimeStyles.AllowWhiteSpaces, out dtmOutDate);
                if (!bSuccess)
                {
                    rsErr = WMsg.MsgManager.GetMessage("M_6303");
                    return false;
                }
                rdtmDateFormatted = dtmOutDate;
                rsDateFormatted = dtmOutDate.ToString(vsTargetFormat, oOutCulture.DateTimeFormat);

                return true;
            }
            catch (Exception exp)
            {
                rsErr = WMsg.MsgManager.GetMessage("M_5795") + exp.Message;
                return false;
            }
        }
        /// <summary>
        /// Same as the single-pattern overload, but the input may match any of the given patterns.
        /// </summary>
        private bool Format(string vsDateToBeFormatted, CultureInfo oSourceCulture, string[] vsFormatsAnyToBeSupported, ref string rsDateFormatted, ref DateTime rdtmDateFormatted, string vsTargetFormat, ref string rsErr)
        {
            bool bSuccess = false;
            DateTime dtmOutDate = DateTime.Now;

            vsDateToBeFormatted = vsDateToBeFormatted.Trim();
            vsTargetFormat = vsTargetFormat.Trim();
            rsErr = string.Empty;

            if (vsDateToBeFormatted == string.Empty)
            {
                rsErr = WMsg.MsgManager.GetMessage("M_5589");
                return false;
            }
            else if (vsTargetFormat == string.Empty)
            {
                rsErr = WMsg.MsgManager.GetMessage("M_7005");
                return false;
            }

            try
            {
                bSuccess = DateTime.TryParseExact(vsDateToBeFormatted, vsFormatsAnyToBeSupported, oSourceCulture.DateTimeFormat, DateTimeStyles.AllowWhiteSpaces, out dtmOutDate);
                if (!bSuccess)
                {
                    rsErr = WMsg.MsgManager.GetMessage("M_6303");
                    return false;
                }
                rdtmDateFormatted = dtmOutDate;
                rsDateFormatted = dtmOutDate.ToString(vsTargetFormat, oOutCulture.DateTimeFormat);

                return true;
            }
            catch (Exception exp)
            {
                rsErr = WMsg.MsgManager.GetMessage("M_5795") + exp.Message;
                return false;
            }
        }
        #endregion

        #region public member functions
        /// <summary>
        /// Converts a given date time object to the specified format
        /// </summary>
        /// <param name="vdtmDate">Date object to be formatted</param>
        /// <param name="vsTargetFormat">Format specifier, Format refere to Culture docs</param>
        /// <param name="rsDateFormatted">Ref param to return the formatted date</param>
        /// <param name="rsErr">Ref param to return a valid error</param>
        /// <returns>true if successfull, false if not</returns>
        public bool Format(DateTime vdtmDate, string vsTargetFormat, ref string rsDateFormatted, ref string rsErr)
        {
            try
            {
                rsErr = string.Empty;
                rsDateFormatted = vdtmDate.ToString(vsTargetFormat, oOutCulture.DateTimeFormat);
                return true;
            }
            catch (Exception exp)
            {
                rsErr = WMsg.MsgManager.GetMessage("M_5795") + exp.Message;
                rsDateFormatted = string.Empty;
                return false;
            }
        }

        /// <summary>
        /// Converts a string date into a valid date time object
        /// </summary>
        /// <param name="vsDateToBeFormatted">Date string whose format to be determined</param>
        /// <param name="vsSourceFormat">Format specifier, Format refere to Culture docs</param>
        /// <param name="rdtmDateFormatted">Ref param to return the formatted date time object</param>
        /// <returns> true if successfull, false if not</returns>
        public bool FormatStrict(string vsDateToBeFormatted, string vsSourceFormat, ref DateTime rdtmDateFormatted, ref string rsErr)
        {
            string sDateFormatted = string.Empty;
            CultureInfo oInCulture = null;
            oInCulture = new CultureInfo("en-US");
            if (vsSourceFormat == string.Empty)
            {
                rsErr = WMsg.MsgManager.GetMessage("M_6933");
                return false;
            }

            oInCulture = new CultureInfo("en-US");
            oInCulture.DateTimeFormat.SetAllDateTimePatterns(new string[] { vsSourceFormat }, 'd');
            return Format(vsDateToBeFormatted, oInCulture, vsSourceFormat, ref sDateFormatted, ref rdtmDateFormatted, vsSourceFormat, ref rsErr);
        }

        /// <summary>
        /// Converts a string date into a valid date time object
        /// </summary>
        /// <param name="vsDateToBeFormatted">Date string whose format to be determined</param>
        /// <param name="vsSourceFormats">Format specifier array</param>
        /// <param name="rdtmDateFormatted">Ref param to return the formatted date time object</param>
        /// <returns></returns>
        public bool FormatStrict(string vsDateToBeFormatted, string[] vsSourceFormats, ref DateTime rdtmDateFormatted, ref string rsErr)
        {
            string sDateFormatted = string.Empty;
            CultureInfo oInCulture = new CultureInfo("en-US");

            // Must come before SetAllDateTimePatterns, which throws on a zero-length array, and
            // before vsSourceFormats[0] is read.
            if (vsSourceFormats == null || vsSourceFormats.Length == 0)
            {
                rsErr = WMsg.MsgManager.GetMessage("M_6934");
                return false;
            }

            oInCulture = new CultureInfo("en-US");
            oInCulture.DateTimeFormat.SetAllDateTimePatterns(vsSourceFormats, 'd');
            // The first pattern also serves as the output format, so it must not be blank, even
            // though the rendered string is discarded.
            return Format(vsDateToBeFormatted, oInCulture, vsSourceFormats, ref sDateFormatted, ref rdtmDateFormatted, vsSourceFormats[0], ref rsErr);
        }

        /// <summary>
        /// Formats a string date and converts as per the format into string
        /// </summary>
        /// <param name="vsDateToBeFormatted">Date string whose format to be determined</param>
        /// <param name="vsSourceFormat">Format specifier, Format refere to Culture docs</param>
        /// <param name="rsDateFormatted">Ref param to return the formatted date</param>
        /// <param name="vsTargetFormat"> specifier, Format refere to Culture docs</param>
        /// <param name="rsErr">Ref param to return a valid error</param>
        /// <returns> true if successfull, false if not</returns>
        public bool FormatStrict(string vsDateToBeFormatted, string vsSourceFormat, ref string rsDateFormatted,string vsTargetFormat, ref string rsErr)
        {
            DateTime dtmOutDate = DateTime.Now;
            CultureInfo oInCulture = null;
            oInCulture = new CultureInfo("en-US");
            if (vsSourceFormat == string.Empty)
            {
                rsErr = WMsg.MsgManager.GetMessage("M_6933");
                return false;
            }

            oInCulture = new CultureInfo("en-US");
            oInCulture.DateTimeFormat.SetAllDateTimePatterns(new string[] { vsSourceFormat }, 'd');
            return Format(vsDateToBeFormatted, oInCulture, vsSourceFormat, ref  rsDateFormatted, ref dtmOutDate, vsTargetFormat, ref rsErr);
        }

        /// <summary>
        /// Formats a string date and converts as per the format into string
        /// </summary>
        /// <param name="vsDateToBeFormatted">Date string whose format to be determined</param>
        /// <param name="vsSourceFormats">Format specifier array</param>
        /// <param name="rsDateFormatted">Ref param to return the formatted date</param>
        /// <param name="vsTargetFormat"> specifier, Format refere to Culture docs</param>
        /// <param name="rsErr">Ref param to return a valid error</param>
        /// <returns></returns>
        public bool FormatStrict(string vsDateToBeFormatted, string[] vsSourceFormats, ref string rsDateFormatted, string vsTargetFormat, ref string rsErr)
        {
            DateTime dtmOutDate = DateTime.Now;
            CultureInfo oInCulture = new CultureInfo("en-US");

            if (vsSourceFormats == null || vsSourceFormats.Length == 0)
            {
                rsErr = WMsg.MsgManager.GetMessage("M_6934");
                return false;
            }

            oInCulture = new CultureInfo("en-US");
            oInCulture.DateTimeFormat.SetAllDateTimePatterns(vsSourceFormats, 'd');
            return Format(vsDateToBeFormatted, oInCulture, vsSourceFormats, ref rsDateFormatted, ref dtmOutDate, vsTargetFormat, ref rsErr);
        }

        /// <summary>
        /// Formats a string date and converts as per the format into string
        /// </summary>
        /// <param name="vsDateToBeFormatted">Date string whose format to be determined</param>
        /// <param name="vsSourceFormat">Format specifier, Format refere to Culture docs</param>
        /// <param name="rsDateFormatted">Ref param to return the formatted date</param>
        /// <param name="vsTargetFormat"> specifier, Format refere to Culture docs</param>
        /// <param name="rsErr">Ref param to return a valid error</param>
        /// <returns>true if successfull, false if not</returns>
        public bool Format(string vsDateToBeFormatted, string vsSourceFormat, ref string rsDateFormatted, string vsTargetFormat, ref string rsErr)
        {
            DateTime dtmOutDate = DateTime.Now;
            if (vsSourceFormat == string.Empty)
            {
                rsErr = WMsg.MsgManager.GetMessage("M_6933");
                return false;
            }

            CultureInfo oInCulture = null;
            if (!bUseAllLocalFormats)
            {
                oInCulture = new CultureInfo("en-US");
                oInCulture.DateTimeFormat.SetAllDateTimePatterns(new string[] { vsSourceFormat }, 'd');
            }
            else
            {
                oInCulture = oCurrentCulture;
            }
            return Format(vsDateToBeFormatted, oInCulture, vsSourceFormat, ref  rsDateFormatted, ref dtmOutDate, vsTargetFormat, ref rsErr);
        }

        /// <summary>
        /// Formats a string date and converts as per the format into string
        /// </summary>
        /// <param name="vsDateToBeFormatted">Date string whose format to be determined</param>
        /// <param name="vsSourceFormats">Format specifier array</param>
        /// <param name="rsDateFormatted">Ref param to return the formatted date</param>
        /// <param name="vsTargetFormat"> specifier, Format refere to Culture docs</param>
        /// <param name="rsErr">Ref param to return a valid error</param>
        /// <returns></returns>
        public bool Format(string vsDateToBeFormatted, string[] vsSourceFormats, ref string rsDateFormatted, string vsTargetFormat, ref string rsErr)
        {
            DateTime dtmOutDate = DateTime.Now;
            if (vsSourceFormats == null || vsSourceFormats.Length == 0)
            {
                rsErr = WMsg.MsgManager.GetMessage("M_6934");
                return false;
            }

            CultureInfo oInCulture = null;
            if (!bUseAllLocalFormats)
            {
                oInCulture = new CultureInfo("en-US");
                oInCulture.DateTimeFormat.SetAllDateTimePatterns(vsSourceFormats, 'd');
            }
            else
            {
                oInCulture = oCurrentCulture;
            }

            return Format(vsDateToBeFormatted, oInCulture, vsSourceFormats, ref  rsDateFormatted, ref dtmOutDate, vsTargetFormat, ref rsErr);
        }
        
        /// <summary>
        /// Formats and converts a string date into a date time object
        /// </summary>
        /// <param name="vsDateToBeFormatted">Date string whose format to be determined</param>
        /// <param name="vsSourceFormat">Format specifier, Format refere to Culture docs</param>
        /// <param name="rdtmDateFormatted">Ref param to return the formatted date time object</param>
        /// <param name="rsErr">Ref param to return a valid error</param>
        /// <returns>true if successfull, false if not</returns>
        public bool Format(string vsDateToBeFormatted, string vsSourceFormat, ref DateTime rdtmDateFormatted, ref string rsErr)
        {
            string sDateFormatted = string.Empty;
            DateTime dtmOutDate = DateTime.Now;
            if (vsSourceFormat == string.Empty)
            {
                rsErr =WMsg.MsgManager.GetMessage("M_6933");
                return false;
            }

            CultureInfo oInCulture = null;
            if (!bUseAllLocalFormats)
            {
                oInCulture = new CultureInfo("en-US");
                oInCulture.DateTimeFormat.SetAllDateTimePatterns(new string[] { vsSourceFormat }, 'd');
            }
            else
            {
                oInCulture = oCurrentCulture;
            }

            // The source format doubles as the output format; the string is discarded and only the
            // DateTime is returned.
            return Format(vsDateToBeFormatted, oInCulture, vsSourceFormat, ref sDateFormatted, ref rdtmDateFormatted, vsSourceFormat, ref rsErr);
        }

        /// <summary>
        /// Formats and converts a string date into a date time object
        /// </summary>
        /// <param name="vsDateToBeFormatted">Date string whose format to be determined</param>
        /// <param name="vsSourceFormats">Format specifier</param>
        /// <param name="rdtmDateFormatted">Ref param to return the formatted date time object</param>
        /// <param name="rsErr">Ref param to return a valid error</param>
        /// <returns></returns>
        public bool Format(string vsDateToBeFormatted, string[] vsSourceFormats, ref DateTime rdtmDateFormatted, ref string rsErr)
        {
            string sDateFormatted = string.Empty;
            if (vsSourceFormats == null || vsSourceFormats.Length == 0)
            {
                rsErr = WMsg.MsgManager.GetMessage("M_6934");
                return false;
            }

            CultureInfo oInCulture = null;
            if (!bUseAllLocalFormats)
            {
                oInCulture = new CultureInfo("en-US");
                oInCulture.DateTimeFormat.SetAllDateTimePatterns(vsSourceFormats, 'd');
            }
            else
            {
                oInCulture = oCurrentCulture;
            }

            return Format(vsDateToBeFormatted, oInCulture, vsSourceFormats, ref sDateFormatted, ref rdtmDateFormatted, vsSourceFormats[0], ref rsErr);
        }
       
        /// <summary>
        /// Formats a local date (Must be a valid CultureInfo based Short Date) to be sent to the 
        /// server in the set compatible server format
        /// </summary>
        /// <param name="vdtmLocalDate">Valid Local system date</param>
        /// <param name="rsCompatibleServerDate">Ref param to return the server compatible date string</param>
        /// <param name="rsErr">Ref param to string indicating a valid error</param>
        /// <returns></returns>
        public bool FormatLocalDateToServerDate(DateTime vdtmLocalDate, ref string rsCompatibleServerDate, ref string rsErr)
        {
            return this.Format(vdtmLocalDate, sServerDateTimeFormat, ref rsCompatibleServerDate, ref rsErr);
        }

        /// <summary>
        /// Converts the Local system Date string to a string formatted as per the format given
        /// </summary>
        /// <param name="vsLocalDate">string local date time string</param>
        /// <param name="rsFormattedDate">Ref param to return the out formatted date string</param>
        /// <param name="vsFormat">Format of the string date specified as per culture docs</param>
        /// <param name="rsErr"></param>
        /// <returns></returns>
        public bool FormatLocalDate(string vsLocalDate, ref string rsFormattedDate, string vsFormat, ref string rsErr)
        {
            DateTime dtmDate = DateTime.Now;
            // Goes through the local-string Format, so UserDefinedLocalPattern decides between
            // exact and lenient parsing.
            return this.Format(vsLocalDate, ref rsFormattedDate, ref dtmDate, vsFormat, ref rsErr);
        }

        /// <summary>
        /// Converts a local system date string to a valid Date Time object
        /// </summary>
        /// <param name="vsLocalDate">string local date time string</param>
        /// <param name="rdtmLocalDate">Ref param to return the  formatted date object</param>
        /// <param name="rsErr">Error if any</param>
        /// <returns></returns>
        public bool FormatLocalDate(string vsLocalDate, ref DateTime rdtmLocalDate, ref string rsErr)
        {
            string sDateFormatted = string.Empty;
            // With bUseAllLocalFormats set, a blank sLocalDatePattern makes this fail with M_7005,
            // because the pattern is used as the output format.
            return this.Format(vsLocalDate, ref sDateFormatted, ref rdtmLocalDate, sLocalDatePattern, ref rsErr);
        }

        /// <summary>
        /// Converts a Local system date string to a server compatible date format
        /// </summary>
        /// <param name="vsLocalDate">string local date time string</param>
        /// <param name="rsCompatibleServerDate">Ref param to return the server compatible data string</param>
        /// <param name="rsErr">Error if any</param>
        /// <returns></returns>
        public bool FormatLocalDateToServerDate(string vsLocalDate, ref string rsCompatibleServerDate, ref string rsErr)
        {
            return this.FormatLocalDate(vsLocalDate, ref rsCompatibleServerDate, sServerDateTimeFormat, ref rsErr);            
        }

        /// <summary>
        /// Converts a local system date time string into server compatible date time object
        /// </summary>
        /// <param name="vsLocalDate">string local date time string</param>
        /// <param name="rdtmCompatibleServerDate">Ref param to return the server compatible date time object</param>
        /// <param name="rsErr">Error if any</param>
        /// <returns></returns>
        public bool FormatLocalDateToServerDate(string vsLocalDate, ref DateTime rdtmCompatibleServerDate, ref string rsErr)
        {
            // Only parses the local string; the server format plays no part in the returned
            // DateTime.
            return this.FormatLocalDate(vsLocalDate, ref rdtmCompatibleServerDate, ref rsErr);           
        }

        /// <summary>
        /// Converts a server compatible date string to a date string formatted as per the system Local date format
        /// </summary>
        /// <param name="vsServerDate">string server compatible date time string</param>
        /// <param name="rsCompatibleLocalDate">Ref param to return the local system date string</param>
        /// <param name="rsErr">Error if any</param>
        /// <returns></returns>
        public bool FormatServerDateToLocalDate(string vsServerDate, ref string rsCompatibleLocalDate, ref string rsErr)
        {
            DateTime dtmLocal = DateTime.Now;
            CultureInfo oInCulture = new CultureInfo("en-US");
            oInCulture.DateTimeFormat.SetAllDateTimePatterns(new string[] { sServerDateTimeFormat }, 'd');
            // Parsed against sServerDateTimeFormat with en-US defaults, then written with the
            // local pattern through oOutCulture, so names come out in English and '/' and ':'
            // become the configured separators.
            return Format(vsServerDate, oInCulture, sServerDateTimeFormat, ref rsCompatibleLocalDate, ref dtmLocal, this.LocalDatePatternString, ref rsErr);
        }

        /// <summary>
        /// Converts a server compatible date string to a formatted date string
        /// </summary>
        /// <param name="vsServerDate">string server compatible date time string</param>
        /// <param name="rsFormattedDate">Ref param to return the formatted date time string</param>
        /// <param name="vsFormat">Format of the string date specified as per culture docs</param>
        /// <param name="rsErr">Error if any</param>
        /// <returns></returns>
        public bool FormatServerDate(string vsServerDate, ref string rsFormattedDate, string vsFormat, ref string rsErr)
        {
            DateTime dtmLocal = DateTime.Now;
            CultureInfo oInCulture = new CultureInfo("en-US");
            oInCulture.DateTimeFormat.SetAllDateTimePatterns(new string[] { sServerDateTimeFormat }, 'd');
            return Format(vsServerDate, oInCulture, sServerDateTimeFormat, ref rsFormattedDate, ref dtmLocal, vsFormat, ref rsErr);
        }

        /// <summary>
        /// Converts a server compatible date time string into a local date time object
        /// </summary>
        /// <param name="vsServerDate"></param>
        /// <param name="rdtmCompatibleLocalDate"></param>
        /// <param name="rsErr"></param>
        /// <returns></returns>
        public bool FormatServerDateToLocalDate(string vsServerDate, ref DateTime rdtmCompatibleLocalDate, ref string rsErr)
        {
            string sOut = string.Empty;
            CultureInfo oInCulture = new CultureInfo("en-US"); 
            oInCulture.DateTimeFormat.SetAllDateTimePatterns(new string[] { sServerDateTimeFormat }, 'd');
            // The output string is discarded; only the parsed DateTime is returned.
            return Format(vsServerDate, oInCulture,sServerDateTimeFormat, ref sOut, ref rdtmCompatibleLocalDate, sServerDateTimeFormat, ref rsErr);
        }
        
        /// <summary>
        /// Converts a server date time object into a local date string
        /// </summary>
        /// <param name="vdtmServerDate"></param>
        /// <param name="rsCompatibleLocalDate"></param>
        /// <param name="rsErr"></param>
        /// <returns></returns>
        public bool FormatServerDateToLocalDate(DateTime vdtmServerDate, ref string rsCompatibleLocalDate, ref string rsErr)
        {
            return this.Format(vdtmServerDate, sLocalDatePattern, ref rsCompatibleLocalDate, ref rsErr);
        }

        /// <summary>
        /// Make a date to have the begining of the date by explicitly making time to 0 hr, 0 min and 0 sec and 0 msec
        /// </summary>
        /// <param name="vdtmDateValue">DateTime value to be converted to start of the date</param>
        /// <returns>DateTime value that has the start of the day time</returns>
        public DateTime MakeStartOfTheDay(DateTime vdtmDateValue)
        {
            // The constructor yields DateTimeKind.Unspecified whatever the input's Kind.
            return new DateTime(vdtmDateValue.Year, vdtmDateValue.Month, vdtmDateValue.Day, 0, 0, 0, 0);
        }

        /// <summary>
        /// Make a date to have the end of the date by explicitly making time to 23:59:59:999 msec
        /// </summary>
        /// <param name="vdtmDateValue">DateTime value to be converted to end of the date time</param>
        /// <returns>DateTime value that has the end of the day time</returns>
        public DateTime MakeEndOfTheDay(DateTime vdtmDateValue)
        {
            // The bound is 23:59:59.999; sub-millisecond ticks after it within the same day still
            // compare greater. The Kind is Unspecified, as for the start of the day.
            return new DateTime(vdtmDateValue.Year, vdtmDateValue.Month, vdtmDateValue.Day, 23, 59, 59, 999);
        }

        /// <summary>
        /// Converts a server date to it's begining where time set to 0 hrs, 0 mins, 0 secs and 0 msec
        /// </summary>
        /// <param name="vsServerDate">string server compatible date time string</param>
        /// <param name="rsServerDateUpdated">Ref param to return the updated server date string</param>
        /// <param name="rsErr">Error if any</param>
        /// <returns> true if sucessfull false if not</returns>
        public bool MakeServerDateStartOfTheDay(string vsServerDate, ref string rsServerDateUpdated, ref string rsErr)
        {
            bool bSuccess;
            DateTime dtmLocalDateOutput = DateTime.Now;

            bSuccess = this.FormatServerDateToLocalDate(vsServerDate, ref dtmLocalDateOutput, ref rsErr);
            if (bSuccess)
            {
                // Round trip through the server format: with the default pattern an input of 08:15
                // comes back as 00:00 on the same day.
                bSuccess = this.FormatLocalDateToServerDate(MakeStartOfTheDay(dtmLocalDateOutput), ref rsServerDateUpdated, ref rsErr);
            }

            return bSuccess;
        }

        /// <summary>
        /// Converts a sserver date to it's begining where time set to 0 hrs, 0 mins, 0 secs and 0 msec
        /// </summary>
        /// <param name="vsServerDate">string server compatible date time string</param>
        /// <param name="rdtmServerDateUpdated">Ref param to return the updated date object</param>
        /// <param name="rsErr">Error if any</param>
        /// <returns> true if sucessfull false if not</returns>
        public bool MakeServerDateStartOfTheDay(string vsServerDate, ref DateTime rdtmServerDateUpdated, ref string rsErr)
        {
            bool bSuccess;
            DateTime dtmLocalDateOutput = DateTime.Now;

            bSuccess = this.FormatServerDateToLocalDate(vsServerDate, ref dtmLocalDateOutput, ref rsErr);
            if (bSuccess)
            {
                rdtmServerDateUpdated = MakeStartOfTheDay(dtmLocalDateOutput);
            }

            return bSuccess;            
        }

        /// <summary>
        /// Converts a sserver date to it's end where time set to 23 hrs, 59 mins, 59 secs and 999 msec
        /// </summary>
        /// <param name="vsServerDate">string server compatible date time string</param>
        /// <param name="rsServerDateUpdated">Ref param to return the updated date string</param>
        /// <param name="rsErr">Error if any</param>
        /// <returns> true if sucessfull false if not</returns>
        public bool MakeServerDateEndOfTheDay(string vsServerDate, ref string rsServerDateUpdated, ref string rsErr)
        {
            bool bSuccess;
            DateTime dtmLocalDateOutput = DateTime.Now;

            bSuccess = this.FormatServerDateToLocalDate(vsServerDate, ref dtmLocalDateOutput, ref rsErr);
            if (bSuccess)
            {
                // With the default server pattern the result reads 23:59; the 59 seconds and 999
                // milliseconds are not written.
                bSuccess = this.FormatLocalDateToServerDate(MakeEndOfTheDay(dtmLocalDateOutput), ref rsServerDateUpdated, ref rsErr);
            }

            return bSuccess;
        }

        /// <summary>
        /// Converts a server date to it's end where time set to 23 hrs, 59 mins, 59 secs and 999 msec
        /// </summary>
        /// <param name="vsServerDate">string server compatible date time string</param>
        /// <param name="rdtmServerDateUpdated">Ref param to return the updated date object</param>
        /// <param name="rsErr">Error if any</param>
        /// <returns> true if sucessfull false if not</returns>
        public bool MakeServerDateEndOfTheDay(string vsServerDate, ref DateTime rdtmServerDateUpdated, ref string rsErr)
        {
            bool bSuccess;
            DateTime dtmLocalDateOutput = DateTime.Now;

            bSuccess = this.FormatServerDateToLocalDate(vsServerDate, ref dtmLocalDateOutput, ref rsErr);
            if (bSuccess)
            {
                rdtmServerDateUpdated = MakeEndOfTheDay(dtmLocalDateOutput);
            }

            return bSuccess;            
        }

        /// <summary>
        /// Converts a local system date time string to it's begining where time set to 0 hrs, 0 mins, 0 secs and 0 msec
        /// </summary>
        /// <param name="vsLocalDate">string local date time string</param>
        /// <param name="rsLocalDateUpdated">Ref param to return the updated local date string</param>
        /// <param name="rsErr">Error if any</param>
        /// <returns>true if successfull , false if failed</returns>
        public bool MakeLocalDateStartOfTheDay(string vsLocalDate, ref string rsLocalDateUpdated, ref string rsErr)
        {
            bool bSuccess;
            DateTime dtmLocalDateOutput = DateTime.Now;

            bSuccess = this.FormatLocalDate(vsLocalDate, ref dtmLocalDateOutput, ref rsErr);
            if (bSuccess)
            {
                // If sLocalDatePattern has no time fields, the returned string shows only the date
                // and the time reset makes no visible difference.
                bSuccess = Format(MakeStartOfTheDay(dtmLocalDateOutput), sLocalDatePattern, ref rsLocalDateUpdated, ref rsErr);
            }

            return bSuccess;
        }

        /// <summary>
        /// Converts a local system date time string to it's begining where time set to 0 hrs, 0 mins, 0 secs and 0 msec
        /// </summary>
        /// <param name="vsLocalDate">string local system date time string to be converted to start of the date time by setting time to 0hr 0mini 0sec and 0msec</param>
        /// <param name="rdtmLocalDateUpdated">Ref param to return the updated date object</param>
        /// <param name="rsErr">Error if any</param>
        /// <returns>true if successfull , false if failed</returns>
        public bool MakeLocalDateStartOfTheDay(string vsLocalDate, ref DateTime rdtmLocalDateUpdated, ref string rsErr)
        {
            bool bSuccess;
            DateTime dtmLocalDateOutput = DateTime.Now;

            bSuccess = this.FormatLocalDate(vsLocalDate, ref dtmLocalDateOutput, ref rsErr);
            if (bSuccess)
            {
                rdtmLocalDateUpdated = MakeStartOfTheDay(dtmLocalDateOutput);
            }

            return bSuccess;
        }

        /// <summary>
        /// Converts a local system date time string to it's end where time set to 23 hrs, 59 mins, 59 secs and 999 msec
        /// </summary>
        /// <param name="vsLocalDate">string local date time string</param>
        /// <param name="rsLocalDateUpdated">Ref param to return the updated date string</param>
        /// <param name="rsErr">Error if any</param>
        /// <returns>true if successfull , false if failed</returns>
        public bool MakeLocalDateEndOfTheDay(string vsLocalDate, ref string rsLocalDateUpdated, ref string rsErr)
        {
            bool bSuccess;
            DateTime dtmLocalDateOutput = DateTime.Now;

            bSuccess = this.FormatLocalDate(vsLocalDate, ref dtmLocalDateOutput, ref rsErr);
            if (bSuccess)
            {
                // As with the start-of-day string overload, the new time shows only if
                // sLocalDatePattern has time fields.
                bSuccess = Format(MakeEndOfTheDay(dtmLocalDateOutput), sLocalDatePattern, ref rsLocalDateUpdated, ref rsErr);
            }

            return bSuccess;
        }

        /// <summary>
        /// Converts a local system date time string to it's end where time set to 23 hrs, 59 mins, 59 secs and 999 msec
        /// </summary>
        /// <param name="vsLocalDate">string local date time string</param>
        /// <param name="rdtmLocalDateUpdated">Ref param to return the updated date object</param>
        /// <param name="rsErr">Error if any</param>
        /// <returns>true if successfull , false if failed</returns>
        public bool MakeLocalDateEndOfTheDay(string vsLocalDate, ref DateTime rdtmLocalDateUpdated, ref string rsErr)
        {
            bool bSuccess;
            DateTime dtmLocalDateOutput = DateTime.Now;

            bSuccess = this.FormatLocalDate(vsLocalDate, ref dtmLocalDateOutput, ref rsErr);
            if (bSuccess)
            {
                rdtmLocalDateUpdated = MakeEndOfTheDay(dtmLocalDateOutput);
            }

            return bSuccess;
            
        }

        /// <summary>
        /// Converts a server compatible date string into a valid date time object
        /// </summary>
        /// <param name="vsServerDate">string server compatible date time string</param>
        /// <param name="rdtmServerDateTime">Ref param to return the date time object</param>
        /// <param name="rsErr">Error if any</param>
        /// <returns></returns>
        public bool DateTimeObjectFromServerDateString(string vsServerDate, ref DateTime rdtmServerDateTime, ref string rsErr)
        {
            return this.Format(vsServerDate, sServerDateTimeFormat, ref rdtmServerDateTime, ref rsErr);
        }

        /// <summary>
        /// Converts a given valid Local system date string into a valid date time object
        /// </summary>
        /// <param name="vsLocalDate">string valid system local date time string</param>
        /// <param name="rdtmLocalDateTime">Ref param to return date time</param>
        /// <param name="rsErr">Error if any</param>
        /// <returns></returns>
        public bool DateTimeObjectFromLocalDateString(string vsLocalDate, ref DateTime rdtmLocalDateTime, ref string rsErr)
        {
            return this.FormatLocalDate(vsLocalDate, ref rdtmLocalDateTime, ref rsErr);      
        }

        /// <summary>
        /// Forcefully parse a date and format it as per the knowledge available from the past to formal valid date time object
        /// </summary>
        /// <param name="vsUnknownDateString">string valid date time string but not formated correctly. e.g. missing zero padded, with a different seperator but not more than two seperators</param>
        /// <param name="rdtmDateParsed">Ref param to return the parsed date</param>
        /// <returns>true if successfull , false if failed</returns>
        public bool ForceFormat(string vsUnknownDateString, ref DateTime rdtmDateParsed, ref string rsErr)
        {
            bool bSuccess = false;
            string sFormat = string.Empty;
            string sParsedDate = string.Empty;
			rsErr = string.Empty;
		
            // On failure TryParse sets rdtmDateParsed to DateTime.MinValue, and it stays so unless
            // the inferred parse succeeds.
            bSuccess = DateTime.TryParse(vsUnknownDateString, oCurrentCulture.DateTimeFormat, DateTimeStyles.AllowWhiteSpaces, out rdtmDateParsed);
            if (!bSuccess)
            {
                bSuccess = this.ParseFormat(vsUnknownDateString, ref sFormat, ref sParsedDate);
                if (bSuccess)
                    bSuccess = this.Format(sParsedDate.Trim(), sFormat.Trim(), ref rdtmDateParsed, ref rsErr);
                else
                {
                    rsErr = WMsg.MsgManager.GetMessage("M_6247");
                }
            }
            return bSuccess;
            
        }

        /// <summary>
        /// Forcefully parse a date and format it as per the knowledge available from the past to formal valid date time object
        /// </summary>
        /// <param name="vsUnknownDateTimeString">string valid date time string but not formated correctly. e.g. missing zero padded, with a different seperator but not more than two seperators</param>
        /// <param name="rsFormattedDateTimeString">Ref param to return the formatted date string</param>
        /// <param name="vsTargetFormat">Format specification </param>
        /// <param name="rsErr">Error if any</param>
        /// <returns>true if successfull , false if failed</returns>
        public bool ForceFormat(string vsUnknownDateTimeString, ref string rsFormattedDateTimeString, string vsTargetFormat, ref string rsErr)
        {
            bool bSuccess = false;
            DateTime dtmDateParsed = DateTime.Now;

            bSuccess = ForceFormat(vsUnknownDateTimeString, ref  dtmDateParsed, ref rsErr);
            if (bSuccess)
            {
                bSuccess = this.Format(dtmDateParsed, vsTargetFormat, ref rsFormattedDateTimeString, ref rsErr);
            }
            return bSuccess;
        }
        /// <summary>
        /// Forcefully parse a date and format it as per the knowledge available from the past to formal valid date time object
        /// </summary>
        /// <param name="vsUnknownDateString">string valid date time string but not formated correctly. e.g. missing zero padded, with a different seperator but not more than two seperators</param>
        /// <param name="rsLocalDate">Ref param to return the formatted date string</param>
        /// <param name="rsErr">Error if any</param>
        /// <returns>true if successfull , false if failed</returns>
        public bool ForceFormatToLocalDate(string vsUnknownDateString, ref string rsLocalDate, ref string rsErr)
        {
            bool bSuccess = false;
            DateTime dtmDateParsed = DateTime.Now;

            bSuccess = ForceFormat(vsUnknownDateString, ref  dtmDateParsed, ref rsErr);
            if (bSuccess)
            {
                // Written with the local pattern through oOutCulture, so names are English and
                // separators are the configured ones.
                bSuccess = this.Format(dtmDateParsed, this.LocalDatePatternString, ref rsLocalDate, ref rsErr);
            }
            return bSuccess;
        }

        /// <summary>
        /// Forcefully parse a date and format it as per the knowledge available from the past to formal valid date time object
        /// </summary>
        /// <param name="vsUnknownDateString">string valid date time string but not formated correctly. e.g. missing zero padded, with a different seperator but not more than two seperators</param>
        /// <param name="rsServerDate">Ref param to return the formatted date string</param>
        /// <param name="rsErr">Error if any</param>
        /// <returns>true if successfull , false if failed</returns>
        public bool ForceFormatToServerDate(string vsUnknownDateString, ref string rsServerDate, ref string rsErr)
        {
            bool bSuccess = false;
            DateTime dtmDateParsed = DateTime.Now;

            bSuccess = ForceFormat(vsUnknownDateString, ref  dtmDateParsed, ref rsErr);
            if (bSuccess)
            {
                bSuccess = this.Format(dtmDateParsed, this.ServerDateTimeFormat, ref rsServerDate, ref rsErr);
            }
            return bSuccess;
        }

        #endregion
    }
}
