/*
 * Computes the Kölner Phonetik code of a single word, a digit string on which similar-sounding
 * German words match. Encode returns null for words containing a space or tab. Otherwise it runs
 * three steps in fixed order: GetEncoding maps each letter to a digit, alone or by its neighbours;
 * CleanDoubles collapses runs of the same digit; RemoveZeros drops every 0 except a leading one.
 * For example, "Müller" gives 605507, then 60507, then 657. The instance members only hold a word
 * list and a dictionary, and the coding itself is static.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace QuaroVio.Allgemein.Funktionen.Zeichenketten
{
    public sealed class KoelnerPhonetik
    {
        /// <summary>
        /// Liste der das Lexikon aufbauenden Wörter.
        /// </summary>
        public IList<string> WortListe { get; private set; }
        /// <summary>
        /// Created empty by both constructors.
        /// </summary>
        Dictionary<string, List<string>> interneListe;

        public KoelnerPhonetik()
        {
            this.interneListe = new Dictionary<string, List<string>>();
        }

        /// <summary>
        /// Stores the given list itself, not a copy. The parameterless constructor runs first and
        /// creates the dictionary.
        /// </summary>
        public KoelnerPhonetik(IList<string> wordListe)
            : this()
        {
            this.WortListe = wordListe;
        }

        /// <summary>
        /// An empty string gives an empty code. Line breaks and other whitespace besides space and
        /// tab are not rejected.
        /// </summary>
        public static string Encode( string wort)
        {
            if (wort.Contains(" ") || wort.Contains("\t"))
            {
                return null;
            }
            // The order of the steps matters. Doubles are collapsed before zeros are removed, so
            // codes separated by a vowel stay apart: "Koko" gives 4040, which is unchanged by
            // CleanDoubles and then becomes 44.
            return RemoveZeros(CleanDoubles(GetEncoding(wort)));
        }


        /// <summary>
        /// Nach Regeln der Kölner Phonetik kodiert.
        /// </summary>
        private static string GetEncoding(string input)
        {
            // Upper-casing lets the group tables list capitals only. H and non-letters produce no
            // digit, but they still count as neighbours in the context rules for P and C.
            char[] inputCharStream = input.ToUpperInvariant().ToCharArray();
            StringBuilder output = new StringBuilder();

            for ( int charPos = 0 ; charPos < inputCharStream.Length ; charPos++ )
            {
                char c = inputCharStream[charPos];

                if ( char.IsLetter( c ) && !c.Equals( 'H' ) )
                {
                    if ( gruppe0.Contains(c) )
                    {
                        output.Append( "0" );
                    }
                    else if ( gruppe3.Contains(c) )
                    {
                        output.Append( "3" );
                    }
                    else if ( gruppe4.Contains(c) )
                    {
                        output.Append( "4" );
                    }
                    else if ( gruppe6.Contains(c) )
                    {
                        output.Append( "6" );
                    }
                    else if ( gruppe8.Contains(c) )
                    {
                        output.Append( "8" );
                    }
                    else if ( c.Equals( 'B' ) )
                    {
                        output.Append( "1" );
                    }
                    else if ( c.Equals( 'L' ) )
                    {
                        output.Append( "5" );
                    }
                    else if ( c.Equals( 'R' ) )
                    {
                        output.Append( "7" );
                    }
                    else if ( c.Equals( 'P' ) )
                    {
                        // P codes 3 before H, and 1 otherwise, including at the end of the word.
                        if ( charPos + 1 >= inputCharStream.Length )
                        {
                            output.Append( "1" );

                            continue;
                        }

                         char follower = inputCharStream[charPos + 1];

                        if ( follower.Equals( 'H' ) )
                        {
                            output.Append( "3" );
                        }
                        else
                        {
                            output.Append( "1" );
                        }
                    }
                    else if ( c.Equals( 'X' ) )
                    {
                        // X codes 48, except after C, K or Q, where only 8 is added because the
                        // letter before it already produced a 4.
                        if ( charPos == 0 )
                        {
                            output.Append( "48" );
                        }
                        else
                        {
                            char prevChar = inputCharStream[charPos - 1];

                            if ( gruppeXFolgend.Contains(prevChar) )
                            {
                                output.Append( "8" );
                            }
                            else
                            {
                                output.Append( "48" );
                            }
                        }
                    }
                    else if ( c.Equals( 'D' ) || c.Equals( 'T' ) )
                    {
                        // D and T code 8 before C, S or Z, and 2 otherwise, including at the end
                        // of the word.
                        if ( charPos + 1 >= inputCharStream.Length )
                        {
                            output.Append( "2" );

                            continue;
                        }

                        char follower = inputCharStream[charPos + 1];

                        if ( gruppeDTVoran.Contains(follower) )
                        {
                            output.Append( "8" );
                        }
                        else
                        {
                            output.Append( "2" );
                        }
                    }
                    else if ( c.Equals( 'C' ) )
                    {
                        // An initial C codes 4 before A, H, K, L, O, Q, R, U or X, and 8 before
                        // any other character.
                        if ( charPos == 0 )
                        {
                            if ( charPos + 1 < inputCharStream.Length )
                            {
                                char follower = inputCharStream[charPos + 1];
                                
                                if ( gruppeCAnlaut.Contains(follower) )
                                {
                                    output.Append( "4" );
                                }
                                else
                                {
                                    output.Append( "8" );
                                }
                            }
                        }
                        else if ( charPos + 1 < inputCharStream.Length )
                        {
                            char follower = inputCharStream[charPos + 1];
                            char prevChar = inputCharStream[charPos - 1];

                            if ( gruppeCVoran.Contains(prevChar) )
                            {
                                output.Append( "8" );
                            }
                            else if ( gruppeCKeinAnlaut.Contains(follower) )
                            {
                                output.Append( "4" );
                            }
                            else
                            {
                                output.Append( "8" );
                            }
                        }
                    }
                }
            }

            return output.ToString();
        }

        /// <summary>
        /// Keeps the first digit of each run, so 60557 becomes 6057. lastChar starts as '\0', which
        /// no digit equals, so the first character is always kept.
        /// </summary>
        private static string CleanDoubles(string input)
        {
            StringBuilder output = new StringBuilder();
            char[] inputCharStream = input.ToCharArray();
            char lastChar = '\0';

            for ( int i = 0 ; i < inputCharStream.Length ; i++ )
            {
                char c = inputCharStream[i];

                if ( !c.Equals( lastChar ) )
                {
                    output.Append( c );
                }
                lastChar = c;
            }

            return output.ToString();
        }

        /// <summary>
        /// The first character is copied unconditionally, so a leading 0 from an initial vowel
        /// stays: "Axel" gives 0485. Every later 0 is dropped, and empty input gives an empty
        /// string.
        /// </summary>
        private static string RemoveZeros(string input)
        {
            StringBuilder output = new StringBuilder();

            if ( !String.IsNullOrEmpty( input ) )
            {
                char[] inputCharStream = input.ToCharArray();

                output.Append(inputCharStream[0]);

                for ( int i = 1 ; i < inputCharStream.Length ; i++ )
                {
                    char c = inputCharStream[i];

                    if ( !c.Equals( '0' ) )
                    {
                        output.Append( inputCharStream[i] );
                    }
                }
            }
            return output.ToString();
        }
        
        /// <summary>
        /// Letters whose digit does not depend on their neighbours. A letter found in no table and
        /// handled by no rule above, such as an accented vowel other than the umlauts, produces no
        /// digit.
        /// </summary>
        private static char[] gruppe0 = new char[] { 'A', 'E', 'I', 'J', 'O', 'U', 'Y', 'Ä', 'Ö', 'Ü' };
        private static char[] gruppe3 = new char[] { 'F', 'V', 'W' };
        private static char[] gruppe4 = new char[] { 'G', 'K', 'Q' };
        private static char[] gruppe6 = new char[] { 'M', 'N' };
        private static char[] gruppe8 = new char[] { 'S', 'Z', 'ß' };

        /// <summary>
        /// Neighbour sets for the context rules: the letter after an initial or inner C, the letter
        /// before C, the letter after D or T, and the letter before X.
        /// </summary>
        private static char[] gruppeCAnlaut = new char[] { 'A', 'H', 'K', 'L', 'O', 'Q', 'R', 'U', 'X' };
        private static char[] gruppeCKeinAnlaut = new char[] { 'A', 'H', 'K', 'O', 'Q', 'U', 'X' };
        private static char[] gruppeCVoran = new char[] { 'S', 'Z' };
        private static char[] gruppeDTVoran = new char[] { 'C', 'S', 'Z' };
        private static char[] gruppeXFolgend = new char[] { 'C', 'K', 'Q' };
    }
}
